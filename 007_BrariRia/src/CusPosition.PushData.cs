/*
 * Routes each incoming message, by its type, into the position control's shared state. That state
 * covers caches of positions, investors, funds, logins, instruments and exchange status, the
 * visibility and captions of the dock panel's close buttons, and the stop-loss/take-profit engine.
 * Position responses refresh the position cache and, when a held volume shrinks, trim the matching
 * profit/loss conditions. Order responses settle or resend the closing orders recorded in
 * _CancelProfitList, and depth pushes move trailing stops, test each condition against the quote
 * and send close orders when one fires. The profit/loss config push loads conditions from XML and
 * only then requests position data, so positions are reconciled against the freshly loaded list.
 * Exceptions are caught and, when CallBack is set, logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using BralezaIPlugIn;
using LorsaTra.Trade;
using LorsaTra;
using LorsaTra.Module.Config;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using System.Collections.Concurrent;
using DevExpress.XtraGrid.Views.Base;
using LorsaTra.Trade.KNMessage;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;

namespace BrariRia
{
    public partial class CusPosition : UserControl, IPlate
    {
        /// <summary>
        /// Each case casts obj to the payload type it expects for that message id. A payload of
        /// another type makes the cast throw, and the catch at the end logs it. Cases that return
        /// instead of break end the call the same way, because nothing runs after the switch.
        /// Control.Invoke runs its delegate on the control's thread and blocks the caller until it
        /// finishes. An exception inside such a delegate comes back through Invoke and also reaches
        /// this catch.
        /// </summary>
        public void PushData(KNApiEnumMsgType MsgID, object obj)
        {
            try
            {
                // Message ids with no case here fall through the switch and are ignored.
                switch (MsgID)
                {
                    case KNApiEnumMsgType.KNApiEnumMsgType_QueryInvestorPosition_Rsp:
                        {
                            // The payload is an object array holding the position at index 0 and
                            // the summary at index 1. The summary is not used further in this case
                            // except as part of the whole array that gets buffered below.
                            object[] e = obj as object[];
                            CThostFtdcInvestorPositionField position = (CThostFtdcInvestorPositionField)e[0];
                            KNSTPositionSummary summary = (KNSTPositionSummary)e[1];
                            // A position without a user id is dropped before anything else
                            // happens: it is not buffered, not logged and not tracked in
                            // allPositions.
                            if (position.UserID == "")
                            {
                                return;
                            }
                            System.Console.WriteLine("push----" + position.InstrumentID + " voluem" + position.TotalVolume);
                            // The key joins user, instrument, the direction string and the hedge
                            // string with no separator. DataBufferApi and allPositions both use
                            // this same key, so each holds one entry per
                            // user/instrument/direction/hedge combination, and a newer report
                            // replaces the older one.
                            string key = position.UserID + position.InstrumentID + position.Direction.ToString().get_BuyOrSell() + position.HedgeFlag.ToString().get_HedgeFlag();
                            // The whole payload array (position plus summary) is stored, not only
                            // the position. The lock serialises writers on DataBufferApi, and the
                            // update-or-add pattern makes a repeat key overwrite the old payload
                            // instead of throwing on Add.
                            lock (DataBufferApi)
                            {
                                if (DataBufferApi.ContainsKey(key))
                                {
                                    DataBufferApi[key] = obj;
                                }
                                else
                                {
                                    DataBufferApi.Add(key, obj);
                                }
                            }
                            if (CallBack != null)
                            {
                                // This only builds the debug log line. The "可平量" value is
                                // the sum of AvailableVolumeToday and AvailableVolumeLast.
                                string content = "持仓：<合约=" + position.InstrumentID + "><方向=" + position.Direction.ToString() + "><总持仓=" + position.TotalVolume + "><今持仓=" + position.TodayVolume + "><可平量=" + (position.AvailableVolumeToday + position.AvailableVolumeLast) +
                                    "><持仓盈亏=" + position.PositionProfitByDate + "><保证金=" + position.Margin + "><持仓均价=" + position.AvgPrice + "><开仓均价=" + position.OpenAvgPrice +
                                    "><最新价=" + position.LastPrice + ">";
                                CallBack.KNLogsWrite(LorsaTra.LogEnum.KN_LOG_DEBUG, CallBack.GetExchangeTime(), position.UserID, content);
                            }

                            // Only keys that were earlier stored with a nonzero volume are present
                            // here. The comparison below therefore always has a previous volume to
                            // measure the new report against.
                            if (allPositions.ContainsKey(key))
                            {
                                int prevVolume = allPositions[key].TotalVolume;
                                int curVolume = position.TotalVolume;
                                // Convert HedgeFlag string to single char code as used by algorithm
                                string combHedgeFlag = "";
                                // The hedge name is turned into the same single-character code
                                // that ProfitCondition.HedgeFlag holds, so the condition filter
                                // below and the position event can compare against it. Any name
                                // other than the three listed leaves combHedgeFlag empty.
                                switch (position.HedgeFlag.ToString())
                                {
                                    case "Speculation": combHedgeFlag = "1"; break;
                                    case "Arbitrage": combHedgeFlag = "2"; break;
                                    case "Hedge": combHedgeFlag = "3"; break;
                                }
                                // Only a drop in volume trims conditions. For example, previous 10
                                // and current 6 give a quantity of 4, which is passed to
                                // RemoveTrigger together with the direction spelled "Buy" or
                                // "Sell".
                                if (prevVolume > curVolume)
                                {
                                    int quantity = prevVolume - curVolume;
                                    string direction = position.Direction == TThostFtdcDirectionType.THOST_FTDC_D_Buy ? "Buy" : "Sell";
                                    // RemoveTrigger's return value decides whether any trimming
                                    // follows. A result of zero skips the whole block, including
                                    // the IsStart reset.
                                    int cVolume = RemoveTrigger(position.UserID, position.InstrumentID, direction, position.HedgeFlag.ToString(), quantity);
                                    if (cVolume != 0)
                                    {
                                        List<ProfitCondition> cps = ProfitLossconfig.IGs;
                                        // cpCount adds up the Volume of every condition for this
                                        // user, instrument, direction and hedge code whose loss or
                                        // profit price lies outside a tiny band around zero,
                                        // meaning a price has actually been set. Conditions with
                                        // both prices at zero add nothing.
                                        int cpCount = cps.Where(i => i.UserID == position.UserID && i.InstrumentID == position.InstrumentID && i.Direction == direction && i.HedgeFlag == combHedgeFlag && (i.LossPrice <= -0.000001 || i.LossPrice >= 0.0000001 || i.ProfitPrice <= -0.00000001 || i.ProfitPrice >= 0.000001)).Sum(i => i.Volume);
                                        // pPosition is how much the returned volume goes beyond
                                        // the position that is not covered by conditions. Example:
                                        // cVolume 4, prevVolume 10, cpCount 8 give 4 - (10 - 8) =
                                        // 2, so RemoveProfit gets 2. With cpCount 5 the result is
                                        // -1 and nothing is removed.
                                        int pPosition = cVolume - (prevVolume - cpCount);
                                        if (pPosition > 0)
                                        {
                                            RemoveProfit(pPosition, position.UserID, position.InstrumentID, direction, position.HedgeFlag.ToString());
                                            UpdateNearProfitLoss(position.UserID, position.InstrumentID, direction, combHedgeFlag);
                                        }
                                        // IsStart is cleared before the event further down, so the
                                        // event raised in this same call receives false after a
                                        // trigger removal.
                                        IsStart = false;
                                    }
                                }

                                // The event fires on any change in volume, up or down. Because
                                // Invoke is synchronous, the handler has finished before IsStart
                                // is set back to true. Later changes therefore report true until
                                // another trigger removal clears it again.
                                if (prevVolume != curVolume)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        if (evt_PositionsDoingg != null) evt_PositionsDoingg(position.UserID, position.InstrumentID, curVolume, position.Direction.ToString(), combHedgeFlag, IsStart);
                                    }));
                                    IsStart = true;
                                }
                                // A position that drops to zero leaves allPositions. Its next
                                // nonzero report is then treated as new by the else branch: it is
                                // added without raising the event or trimming any condition.
                                if (position.TotalVolume == 0)
                                {
                                    allPositions.Remove(key);
                                }
                                else
                                {
                                    allPositions[key] = position;
                                }
                            }
                            else
                            {
                                // The first report for a key is stored only when its volume is
                                // nonzero. No event is raised and no condition is touched for it.
                                if (position.TotalVolume != 0)
                                {
                                    allPositions.Add(key, position);
                                }
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_QueryInvestor_Rsp:
                        {
                            // Investors is keyed by InvestorID and the latest record wins. Its key
                            // set is what the profit/loss config push uses to drop conditions
                            // whose user is not a known investor.
                            CThostFtdcInvestorField Investor = (CThostFtdcInvestorField)obj;
                            lock (Investors)
                            {
                                if (Investors.ContainsKey(Investor.InvestorID))
                                {
                                    Investors[Investor.InvestorID] = Investor;
                                }
                                else
                                {
                                    Investors.Add(Investor.InvestorID, Investor);
                                }
                            }
                            // nullInvertorKeys holds, per investor id, the row keys that are still
                            // waiting for a name. They are taken out and the entry removed while
                            // the lock is held. The grid updates then run outside the lock, so
                            // each waiting key gets the name only once.
                            List<string> pKeys = new List<string>();
                            lock (nullInvertorKeys)
                            {
                                if (nullInvertorKeys.ContainsKey(Investor.InvestorID))
                                {
                                    pKeys = nullInvertorKeys[Investor.InvestorID];
                                    nullInvertorKeys.Remove(Investor.InvestorID);
                                }
                            }
                            foreach (string pKey in pKeys)
                            {
                                PushTypeData(Investor.InvestorName, pKey, "AccountName");
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_QueryAccount_Rsp:
                        {
                            // FundInfos is keyed by the account id inside the trading-account
                            // field. A repeat report for the same account replaces the stored one.
                            lock (FundInfos)
                            {
                                CThostFtdcTradingAccountDetailFundField pFund = (CThostFtdcTradingAccountDetailFundField)obj;
                                if (FundInfos.ContainsKey(pFund.TradingAccountField.AccountID))
                                {
                                    FundInfos[pFund.TradingAccountField.AccountID] = pFund;
                                }
                                else
                                {
                                    FundInfos.Add(pFund.TradingAccountField.AccountID, pFund);
                                }
                            }
                            break;
                        }

                    case KNApiEnumMsgType.KNApiEnumMsgType_QueryMonitorRight_Rsp:
                        {
                            MonitorRightRsp monitorRightRsp = (MonitorRightRsp)obj;
                            this.Invoke(new Action(() =>
                            {
                                // Each item is visible only when every bit of the
                                // TRADE_STATION_CLOSE_POSITION value is set in the right mask,
                                // meaning (right & flag) == flag. All nine menu and header items
                                // below use that same flag, so they all show or hide together.
                                chb_CloseOut_All.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                Chb_CloseOut_Account.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                chb_CloseOut_Selected.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                miCloseUser.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                miCloseSelected.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                miCloseAll.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                miLossProfit.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                miBackHand.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                                menuLine3.Visible = (monitorRightRsp.right & (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) == (int)RightTypeCode.TRADE_STATION_CLOSE_POSITION;
                            }));
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_QueryLogin_Rsp:
                        {
                            // LoginInfo is keyed by UserID. Its SessionID and FrontID are later
                            // joined with order references to build the order keys that order
                            // responses are matched against.
                            CThostFtdcRspUserLoginField login = (CThostFtdcRspUserLoginField)obj;
                            lock (LoginInfo)
                            {
                                if (LoginInfo.ContainsKey(login.UserID))
                                {
                                    LoginInfo[login.UserID] = login;
                                }
                                else
                                {
                                    LoginInfo.Add(login.UserID, login);
                                }
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_QueryLoginUsers_Rsp:
                        {
                            // With an as-cast, a payload of any other type sets Matchup to null
                            // instead of throwing.
                            Matchup = obj as Dictionary<string, string>;

                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_ExternalSource_Push:
                        {
                            lock (objLock)
                            {
                                ExternalSource = (obj as DataTable).Copy();  // 如果 obj == null 会报错
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_PositonColumnSet_Push:
                        {
                            // Payloads that are not a DockPanel are ignored. The panel is kept in
                            // dockPanel, which the shortcut-key case later writes its tab text to.
                            if (obj is DockPanel)
                            {

                                dockPanel = obj as DockPanel;

                                // The lock on MenuControl is held while Invoke waits for the UI
                                // thread to finish laying out the buttons.
                                lock (MenuControl)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        System.Drawing.Font ButtonsFont = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "True");
                                        //全市场清仓
                                        chb_CloseOut_All.Caption = "清仓 [全部]";
                                        chb_CloseOut_All.Appearance.Font = ButtonsFont;
                                        chb_CloseOut_All.Appearance.ForeColor = Color.Blue;
                                        chb_CloseOut_All.Tag = "CloseAll";
                                        // Visibility comes from the monitor-right dictionary's
                                        // entry for the close-position right when that entry
                                        // exists, and from RequestClose() otherwise.
                                        // RequestMonitorRight() is called twice for each button.
                                        chb_CloseOut_All.Visible = CallBack.RequestMonitorRight().ContainsKey((int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) ? CallBack.RequestMonitorRight()[(int)RightTypeCode.TRADE_STATION_CLOSE_POSITION] : CallBack.RequestClose();
                                        // The Contains check keeps a repeated push from adding the
                                        // same header button to the panel a second time.
                                        if (!dockPanel.CustomHeaderButtons.Contains(chb_CloseOut_All)) dockPanel.CustomHeaderButtons.Add(chb_CloseOut_All);
                                        // The account button's caption names the focused row's
                                        // account id and name. With no rows or no focused row it
                                        // falls back to the placeholder caption.
                                        if (gridView.RowCount > 0 && gridView.FocusedRowHandle >= 0)
                                        {
                                            string AccountID = gridView.GetFocusedRowCellValue("AccountID").ToString();
                                            string AccountName = gridView.GetFocusedRowCellValue("AccountName").ToString();
                                            Chb_CloseOut_Account.Caption = "清仓 [" + AccountID + "-" + AccountName + "]";
                                        }
                                        else
                                        {
                                            Chb_CloseOut_Account.Caption = "清仓 [无]";
                                        }
                                        Chb_CloseOut_Account.Appearance.Font = ButtonsFont;
                                        Chb_CloseOut_Account.Appearance.ForeColor = Color.Blue;
                                        Chb_CloseOut_Account.Tag = "CloseUser";
                                        Chb_CloseOut_Account.Visible = CallBack.RequestMonitorRight().ContainsKey((int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) ? CallBack.RequestMonitorRight()[(int)RightTypeCode.TRADE_STATION_CLOSE_POSITION] : CallBack.RequestClose();
                                        if (!dockPanel.CustomHeaderButtons.Contains(Chb_CloseOut_Account)) dockPanel.CustomHeaderButtons.Add(Chb_CloseOut_Account);
                                        chb_CloseOut_Selected.Caption = "平选中";
                                        chb_CloseOut_Selected.Appearance.Font = ButtonsFont;
                                        chb_CloseOut_Selected.Appearance.ForeColor = Color.Blue;
                                        chb_CloseOut_Selected.Tag = "CloseSelected";
                                        chb_CloseOut_Selected.Visible = CallBack.RequestMonitorRight().ContainsKey((int)RightTypeCode.TRADE_STATION_CLOSE_POSITION) ? CallBack.RequestMonitorRight()[(int)RightTypeCode.TRADE_STATION_CLOSE_POSITION] : CallBack.RequestClose();
                                        if (!dockPanel.CustomHeaderButtons.Contains(chb_CloseOut_Selected)) dockPanel.CustomHeaderButtons.Add(chb_CloseOut_Selected);
                                        // Any earlier subscription of the click handler is
                                        // removed first, so a repeat push leaves a single one.
                                        dockPanel.CustomButtonClick -= new DevExpress.XtraBars.Docking2010.ButtonEventHandler(dp_CustomButtonClick);
                                        dockPanel.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(dp_CustomButtonClick);
                                    }));
                                }
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_PositonColumnGet_Push:
                        {
                            if (obj is DockPanel)
                            {
                                dockPanel = obj as DockPanel;
                                // The tab text gets the Hook_Position value as a suffix in
                                // brackets only when tradeParam is set and Hook_Position is not
                                // empty. Otherwise it is just Description.
                                if (tradeParam != null && tradeParam.Hook_Position != "")
                                {
                                    dockPanel.TabText = Description + "（" + tradeParam.Hook_Position + "）";
                                }
                                else
                                {
                                    dockPanel.TabText = Description;
                                }
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_ShortCutKey_Push:
                        {
                            // A copy of the pushed parameters is kept, so later changes to the
                            // caller's object do not reach this control. The column-get case also
                            // reads this field.
                            tradeParam = (obj as TradeParam).Copy();
                            this.Invoke(new Action(() =>
                            {
                                // The back-hand menu item shows only when RapidOpposite is "0" and
                                // the main account's LoginProduct is 1. Any other combination
                                // hides it.
                                if (tradeParam.RapidOpposite == "0" && CallBack.GetMainAccountInfos().LoginProduct == 1)
                                {
                                    miBackHand.Visible = true;
                                }
                                else
                                {
                                    miBackHand.Visible = false;
                                }

                                // This writes to dockPanel, which is set by a column push. If no
                                // such push has arrived yet, the null access throws, the exception
                                // comes back through Invoke, and the catch logs it.
                                if (tradeParam.Hook_Position != "")
                                {
                                    dockPanel.TabText = Description + "（" + tradeParam.Hook_Position + "）";
                                }
                                else
                                {
                                    dockPanel.TabText = Description;
                                }
                            }));
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_SubProfitLoss_Push:
                        {
                            // The config is copied on the calling thread and then swapped into
                            // _LpConfig on the UI thread. The lock is taken on the new object.
                            LossProfitConfigs lpConfig = (obj as LossProfitConfigs).Copy();
                            this.Invoke(new Action(() =>
                            {
                                _LpConfig = lpConfig;
                                lock (_LpConfig)
                                {
                                    for (int i = 0; i < gridView.RowCount; i++)
                                    {
                                        string instrument = gridView.GetRowCellValue(i, "InstrumentID").ToString();
                                        string direction = gridView.GetRowCellValue(i, "Direction").ToString();
                                        // The lookup key is the instrument followed by '0' for Buy
                                        // rows and '1' for all others. For example, instrument X
                                        // on a Buy row gives "X0". Rows whose lookup yields null
                                        // keep their current Loss and Profit cells.
                                        char dir = direction == "Buy" ? '0' : '1';
                                        string key = instrument + dir;
                                        LossProfitConfig lp = _LpConfig[key];
                                        if (lp != null)
                                        {
                                            int lossPrice = lp.Loss;
                                            int profitPrice = lp.Profit;
                                            gridView.SetRowCellValue(i, "Loss", lossPrice.ToString());
                                            gridView.SetRowCellValue(i, "Profit", profitPrice.ToString());
                                        }
                                    }
                                }
                            }));
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_OrderResponse_Push:
                        {
                            CThostFtdcOrderDetailField order = (CThostFtdcOrderDetailField)obj;
                            string tempSession = order.OrderField.SessionID.ToString();
                            string tempFont = order.OrderField.FrontID.ToString();
                            // Convert.ToInt32 parses the order reference, dropping surrounding
                            // whitespace and leading zeros. This lets the key match keys that were
                            // built from integer return codes. Example: session 5, front 1 and
                            // reference "  12" give orderCode "5112".
                            string tempRef = Convert.ToInt32(order.OrderField.OrderRef).ToString();
                            string orderCode = tempSession + tempFont + tempRef;

                            // Each pending condition can track two orders: OrderKey for the Close
                            // leg and OrderKeyToday for the CloseToday leg. Both are checked
                            // against this response.
                            lock (_CancelProfitList)
                            {

                                List<ProfitCondition> tcs = new List<ProfitCondition>();
                                foreach (ProfitCondition ps in _CancelProfitList)
                                {
                                    if (ps.OrderKey == orderCode)
                                    {
                                        // A status string of "100", AllTraded or Canceled ends
                                        // tracking of this leg. Any other status only records the
                                        // exchange's order id and exchange for the leg.
                                        if (order.OrderField.OrderStatus.ToString() == "100"
                                            || order.OrderField.OrderStatus == TThostFtdcOrderStatusType.THOST_FTDC_OST_AllTraded
                                            || order.OrderField.OrderStatus == TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled)
                                        {
                                            // When the condition's Status flag is set and the
                                            // order was cancelled, the remaining CloseVolume is
                                            // sent again as a Close order at a fresh price from
                                            // market data. The direction char is '1' for a Buy
                                            // condition and '0' otherwise, which is the same
                                            // mapping used when the order was first sent.
                                            if (ps.Status && order.OrderField.OrderStatus == TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled)
                                            {
                                                if (ps.CloseVolume != 0)
                                                {
                                                    double newPrice = ps.NewOutPrice;
                                                    // The NewOutPrice value is overwritten at once by
                                                    // the price read from market data, so only the fresh
                                                    // price is sent.
                                                    newPrice = CallBack.getPriceFromMarketData(ps.InstrumentID, ps.Direction == "Buy" ? 'W' : 'U');
                                                    int retCode = CallBack.ReqNormalOrderInsert(ps.UserID, ps.InstrumentID, ps.Direction == "Buy" ? '1' : '0', TradingAction.Close,
                                                        ps.CloseVolume, newPrice, ps.HedgeFlag, '0', 0);
                                                    // A positive return other than the OK code is taken
                                                    // as the new order reference. The key is rebuilt in
                                                    // the same session+front+reference format as
                                                    // orderCode.
                                                    if (retCode > 0 && retCode != (int)KNApiEnumReturnValueType.KNApiEnumReturnValue_OK)
                                                    {
                                                        ps.OrderKey = LoginInfo[ps.UserID].SessionID.ToString() + LoginInfo[ps.UserID].FrontID.ToString() + retCode.ToString();
                                                    }
                                                }
                                                // The condition is queued for removal after either a
                                                // resend or a plain finish. The removal happens
                                                // after the loop, because removing from a list
                                                // during its foreach throws.
                                                tcs.Add(ps);
                                            }
                                            else
                                            {
                                                tcs.Add(ps);
                                            }
                                        }
                                        else
                                        {
                                            ps.OrderSysID = order.OrderField.OrderSysID;
                                            ps.ExchangeID = order.OrderField.ExchangeID;
                                        }
                                    }
                                    // Same handling for the CloseToday leg: a resend uses
                                    // CloseTodayVolume and TradingAction.CloseToday, and non-final
                                    // statuses record the leg's own order id and exchange.
                                    if (ps.OrderKeyToday == orderCode)
                                    {
                                        if (order.OrderField.OrderStatus.ToString() == "100"
                                            || order.OrderField.OrderStatus == TThostFtdcOrderStatusType.THOST_FTDC_OST_AllTraded
                                            || order.OrderField.OrderStatus == TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled)
                                        {
                                            if (ps.Status && order.OrderField.OrderStatus == TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled)
                                            {
                                                if (ps.CloseTodayVolume != 0)
                                                {
                                                    double newPrice = ps.NewOutPrice;
                                                    newPrice = CallBack.getPriceFromMarketData(ps.InstrumentID, ps.Direction == "Buy" ? 'W' : 'U');
                                                    int retCode = CallBack.ReqNormalOrderInsert(ps.UserID, ps.InstrumentID, ps.Direction == "Buy" ? '1' : '0',
                                                        TradingAction.CloseToday, ps.CloseTodayVolume, newPrice, ps.HedgeFlag, '0', 0);
                                                    if (retCode > 0 && retCode != (int)KNApiEnumReturnValueType.KNApiEnumReturnValue_OK)
                                                    {
                                                        ps.OrderKeyToday = LoginInfo[ps.UserID].SessionID.ToString() + LoginInfo[ps.UserID].FrontID.ToString() + retCode.ToString();
                                                    }
                                                }
                                                tcs.Add(ps);
                                            }
                                            else
                                            {
                                                tcs.Add(ps);
                                            }
                                        }
                                        else
                                        {
                                            ps.OrderSysIDToday = order.OrderField.OrderSysID;
                                            ps.ExchangeIDToday = order.OrderField.ExchangeID;
                                        }
                                    }
                                }
                                // If a condition matched on both legs it is in tcs twice. Each
                                // Remove call takes out one occurrence.
                                foreach (ProfitCondition tc in tcs)
                                {
                                    _CancelProfitList.Remove(tc);
                                }
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_QueryInstrument_Rsp:
                        {
                            CThostFtdcInstrumentField instrument = (CThostFtdcInstrumentField)obj;
                            // The first definition seen for an instrument is kept, and later ones
                            // are ignored. Depth pushes read the PriceTick from this cache.
                            if (instruments.ContainsKey(instrument.InstrumentID))
                            {
                                break;
                            }
                            else
                            {
                                instruments.Add(instrument.InstrumentID, instrument);
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_ProfitParams_Push:
                        {
                            // When the XML file is missing, the call returns and the previous
                            // _ProfitParams stays in force.
                            if (!File.Exists(Properties.Resources.Config + "/" + Properties.Resources.ProfitParams_Path + ".xml"))
                            { return; }
                            _ProfitParams = XmlHelper.XmlDeserializeFromFile<ProfitConfig>(Properties.Resources.Config + "\\" + Properties.Resources.ProfitParams_Path + ".xml");

                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_ProfitLossconfig_Push:
                        {
                            // The near-price message maps are cleared before the existence check.
                            // A missing file therefore leaves them empty while the old
                            // ProfitLossconfig stays loaded, and no position data is requested.
                            _NearLossMsg.Clear();
                            _NearProfitMsg.Clear();
                            if (!File.Exists(Properties.Resources.Config + "/" + Properties.Resources.ProfitLoss_Path + ".xml"))
                            { return; }
                            ProfitLossconfig = XmlHelper.XmlDeserializeFromFile<ProfitConditions>(Properties.Resources.Config + "\\" + Properties.Resources.ProfitLoss_Path + ".xml");

                            // 先移除无效数据
                            List<ProfitCondition> rcs = new List<ProfitCondition>();
                            // Conditions whose user is not in Investors are collected for removal.
                            // For known users, each distinct user+instrument+direction+hedge key
                            // is seeded once in both message maps and refreshed through
                            // UpdateNearProfitLoss.
                            foreach (ProfitCondition cp in ProfitLossconfig.IGs)
                            {
                                if (!Investors.ContainsKey(cp.UserID)) rcs.Add(cp);
                                else
                                {
                                    string key = cp.UserID + cp.InstrumentID + cp.Direction + cp.HedgeFlag;
                                    if (!_NearProfitMsg.ContainsKey(key))
                                    {
                                        _NearProfitMsg.Add(key, "");
                                        _NearLossMsg.Add(key, "");
                                        UpdateNearProfitLoss(cp.UserID, cp.InstrumentID, cp.Direction, cp.HedgeFlag);
                                    }
                                }
                            }
                            // Removal runs after the loop because IGs is being enumerated above.
                            foreach (ProfitCondition rc in rcs)
                            {
                                ProfitLossconfig.IGs.Remove(rc);
                            }
                            // 后 再请求holder的数据
                            CallBack.RequestSubscriptionData(KNApiEnumMsgType.KNApiEnumMsgType_QueryInvestorPosition_Rsp, this);
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_Depth_Push:
                        {
                            sMarketField DepthMarketMessage = (sMarketField)obj;

                            // Last-price updates are passed to evt_MarketDoing only for the
                            // instrument held in instrumentID. Every instrument still goes on to
                            // the condition checks below.
                            if (instrumentID == DepthMarketMessage.marketField.InstrumentID)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    Double topprice = DepthMarketMessage.marketField.LastPrice;
                                    if (evt_MarketDoing != null) evt_MarketDoing(topprice);
                                }));
                            }
                            // Quotes for instruments with no cached definition are ignored, since
                            // order price adjustments need the instrument's PriceTick.
                            if (!instruments.ContainsKey(DepthMarketMessage.marketField.InstrumentID)) { return; }
                            CThostFtdcInstrumentField instrument = instruments[DepthMarketMessage.marketField.InstrumentID];

                            List<ProfitCondition> cs = new List<ProfitCondition>();

                            // No condition is evaluated while IsOpen is set, or while the number
                            // of logins differs from the number of known investors.
                            if (IsOpen || LoginInfo.Count != Investors.Count) { return; }

                            foreach (ProfitCondition p in ProfitLossconfig.IGs)
                            {
                                // A condition is skipped if it has already triggered, if it
                                // belongs to another instrument, or if both its loss and profit
                                // prices lie within a tiny band around zero.
                                if (p.IsTrigger || p.InstrumentID != DepthMarketMessage.marketField.InstrumentID || (p.LossPrice > -0.000001 && p.LossPrice < 0.000001 && p.ProfitPrice > -0.000001 && p.ProfitPrice < 0.000001)) { continue; }
                                p.PriceTick = instrument.PriceTick;
                                // A nonzero FloatLossPrice makes the stop trail the price. Once
                                // the price has moved one float step past BasePrice in the
                                // position's favour, LossPrice moves by FloatLossPrice for each
                                // whole step and BasePrice moves forward. The tick size pt falls
                                // back to 1 if the instrument is missing.
                                if (p.FloatLossPrice != 0)
                                {
                                    double pt = 1;
                                    lock (instruments)
                                    {
                                        if (instruments.ContainsKey(p.InstrumentID))
                                        {
                                            pt = instruments[p.InstrumentID].PriceTick;
                                        }
                                    }
                                    if (p.Direction.Equals("Buy"))
                                    {
                                        if (DepthMarketMessage.marketField.LastPrice >= p.BasePrice + p.FloatLossPrice)
                                        {
                                            // With an exact multiple, BasePrice jumps to the last
                                            // price. Example: Base 100, Float 2, pt 0.5, last 104.
                                            // The remainder of 4 by 2 is 0; floatPrice =
                                            // ceil(2/0.5) = 4, intMul = 8 and intBe = 2, so
                                            // LossPrice rises by 4 and BasePrice becomes 104.
                                            double temp = Math.IEEERemainder(DepthMarketMessage.marketField.LastPrice - p.BasePrice, p.FloatLossPrice);
                                            if (temp == 0)
                                            {
                                                double floatPrice = Math.Ceiling(p.FloatLossPrice / pt);
                                                double intMul = ((DepthMarketMessage.marketField.LastPrice - p.BasePrice) / pt);
                                                double intBe = Math.Floor(intMul / floatPrice);
                                                p.LossPrice += (p.FloatLossPrice * intBe); //移动止损
                                                p.BasePrice = DepthMarketMessage.marketField.LastPrice;
                                                UpdateNearProfitLoss(p.UserID, p.InstrumentID, p.Direction, p.HedgeFlag);
                                            }
                                            else
                                            {
                                                // Otherwise BasePrice moves by whole steps only.
                                                // Example: last 105. IEEERemainder(5,2) is 1;
                                                // floatPrice 4, intMul 10, intBe = floor(10/4) = 2,
                                                // so LossPrice rises by 4 and BasePrice moves by
                                                // 0.5*2*4 = 4, to 104.
                                                double floatPrice = Math.Ceiling(p.FloatLossPrice / pt);
                                                double intMul = ((DepthMarketMessage.marketField.LastPrice - p.BasePrice) / pt);
                                                double intBe = Math.Floor(intMul / floatPrice);
                                                p.LossPrice += (p.FloatLossPrice * intBe); //移动止损
                                                p.BasePrice += (pt * intBe * floatPrice); //移动止损
                                                UpdateNearProfitLoss(p.UserID, p.InstrumentID, p.Direction, p.HedgeFlag);
                                            }
                                        }
                                    }
                                    else if (p.Direction.Equals("Sell"))
                                    {
                                        if (DepthMarketMessage.marketField.LastPrice <= p.BasePrice - p.FloatLossPrice)
                                        {
                                            // This mirrors the Buy branch for a price falling
                                            // below BasePrice. Example: Base 100, Float 2, pt 0.5,
                                            // last 95: the remainder is 1 and intBe = floor(10/4)
                                            // = 2, so LossPrice drops by 4 and BasePrice moves to
                                            // 96.
                                            double temp = Math.IEEERemainder(p.BasePrice - DepthMarketMessage.marketField.LastPrice, p.FloatLossPrice);
                                            if (temp == 0)
                                            {
                                                double floatPrice = Math.Ceiling(p.FloatLossPrice / pt);
                                                double intMul = ((p.BasePrice - DepthMarketMessage.marketField.LastPrice) / pt);
                                                double intBe = Math.Floor(intMul / floatPrice);
                                                p.LossPrice -= (p.FloatLossPrice * intBe); //移动止损
                                                p.BasePrice = DepthMarketMessage.marketField.LastPrice;
                                                UpdateNearProfitLoss(p.UserID, p.InstrumentID, p.Direction, p.HedgeFlag);
                                            }
                                            else
                                            {
                                                double floatPrice = Math.Ceiling(p.FloatLossPrice / pt);
                                                double intMul = ((p.BasePrice - DepthMarketMessage.marketField.LastPrice) / pt);
                                                double intBe = Math.Floor(intMul / floatPrice);
                                                p.LossPrice -= (p.FloatLossPrice * intBe); //移动止损
                                                p.BasePrice -= (pt * intBe * floatPrice); //移动止损
                                                UpdateNearProfitLoss(p.UserID, p.InstrumentID, p.Direction, p.HedgeFlag);
                                            }
                                        }
                                    }
                                }
                                // isCurTrigger marks that an order is to be sent, and isTP or issl
                                // records which side fired. tmpLossTriggered marks that the loss
                                // test matched on this quote even if the count threshold has not
                                // been reached yet.
                                bool isCurTrigger = false, isTP = false, issl = false, tmpLossTriggered = false;
                                double OrderPrice = 0;
                                string _LossMarketN = "", _ProfitMarketN = "", _LossPrice, _ProfitPrice, _portfolio;
                                _portfolio = "";
                                // This label is used only in the log line written when the
                                // condition triggers. Hedge codes other than the three listed
                                // leave it empty.
                                switch (p.HedgeFlag)
                                {
                                    case "1":
                                        _portfolio = "投机";
                                        break;
                                    case "2":
                                        _portfolio = "套利";
                                        break;
                                    case "3":
                                        _portfolio = "保值";
                                        break;
                                }
                                // For a Buy position the profit test looks for prices at or above
                                // ProfitPrice and the loss test for prices at or below LossPrice.
                                if (p.Direction.Equals("Buy"))
                                {
                                    double BidWatchPrice = DepthMarketMessage.marketField.LastPrice;
                                    _LossMarketN = "最新价";
                                    // TriggerIndicatorLoss 1 switches the loss watch price from
                                    // last price to bid, and the name used in the log changes to
                                    // match.
                                    if (_ProfitParams.TriggerIndicatorLoss == 1)
                                    {
                                        BidWatchPrice = DepthMarketMessage.marketField.BidPrice1;
                                        _LossMarketN = "买卖价";
                                    }
                                    double AskWatchPrice = DepthMarketMessage.marketField.LastPrice;
                                    double AskWatchBidPrice = 0;
                                    double AskWatchAskPrice = 0;
                                    _ProfitMarketN = "最新价";
                                    if (_ProfitParams.TriggerIndicatorProfit == 1)
                                    {
                                        AskWatchPrice = DepthMarketMessage.marketField.BidPrice1;
                                        AskWatchBidPrice = DepthMarketMessage.marketField.BidPrice1;
                                        AskWatchAskPrice = DepthMarketMessage.marketField.AskPrice1;
                                        _ProfitMarketN = "买卖价";
                                    }
                                    // OrderPrice is given a default from OrderPriceProfit before
                                    // any test. Each branch that matches sets it again, and when
                                    // nothing matches the default is left unused.
                                    if (_ProfitParams.OrderPriceProfit == 0)
                                    {
                                        OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                    }
                                    else if (_ProfitParams.OrderPriceProfit == 1)
                                    {
                                        OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                    }
                                    else if (_ProfitParams.OrderPriceProfit == 2)
                                    {
                                        OrderPrice = DepthMarketMessage.marketField.LowerLimitPrice;
                                    }
                                    // A hit only triggers after the hit count has already reached
                                    // ContinuousCountProfit, and the count is raised afterwards.
                                    // With ContinuousCountProfit 2, the third quote in a row at or
                                    // above ProfitPrice fires; with 0, the first one does. A quote
                                    // that misses resets the count.
                                    if (_ProfitParams.TriggerIndicatorProfit == 0)
                                    {
                                        if (p.ProfitPrice != 0 && p.ProfitPrice <= AskWatchPrice)
                                        {
                                            if (p.ContinuousProfitCount >= _ProfitParams.ContinuousCountProfit)
                                            {
                                                isCurTrigger = true; isTP = true;
                                            }
                                            if (_ProfitParams.OrderPriceProfit == 0)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 1)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 2)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.LowerLimitPrice;
                                            }
                                            else
                                            {
                                                // For any OrderPriceProfit value other than 0, 1 or
                                                // 2, the order goes out at the profit price itself.
                                                OrderPrice = p.ProfitPrice;
                                            }
                                            p.ContinuousProfitCount++;
                                        }
                                        else
                                        {
                                            p.ContinuousProfitCount = 0;
                                        }
                                    }
                                    else
                                    {
                                        // In bid/ask mode, both bid1 and ask1 must be at or above
                                        // ProfitPrice before the quote counts as a hit.
                                        if (p.ProfitPrice != 0 && p.ProfitPrice <= AskWatchBidPrice && p.ProfitPrice <= AskWatchAskPrice)
                                        {
                                            if (p.ContinuousProfitCount >= _ProfitParams.ContinuousCountProfit)
                                            {
                                                isCurTrigger = true; isTP = true;
                                            }

                                            if (_ProfitParams.OrderPriceProfit == 0)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 1)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 2)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.LowerLimitPrice;
                                            }
                                            else
                                            {
                                                OrderPrice = p.ProfitPrice;
                                            }
                                            p.ContinuousProfitCount++;
                                        }
                                        else
                                        {
                                            p.ContinuousProfitCount = 0;
                                        }
                                    }
                                    // The loss test runs after the profit test. If both match on
                                    // the same quote, OrderPrice ends up with the loss-side value
                                    // and issl takes precedence in the price adjustment below.
                                    if (p.LossPrice != 0)
                                    {
                                        if (_ProfitParams.TriggerIndicatorLoss == 1)
                                        {
                                            // In bid/ask mode a Buy stop counts as hit when either
                                            // bid1 or ask1 is at or below LossPrice.
                                            if (p.LossPrice >= DepthMarketMessage.marketField.BidPrice1 || p.LossPrice >= DepthMarketMessage.marketField.AskPrice1)
                                            {
                                                if (p.ContinuousLossCount >= _ProfitParams.ContinuousCountLoss)
                                                {
                                                    isCurTrigger = true; issl = true;
                                                }
                                                if (_ProfitParams.OrderPriceLoss == 0)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 1)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 2)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.LowerLimitPrice;
                                                }
                                                else
                                                {
                                                    OrderPrice = p.LossPrice;
                                                }
                                                p.ContinuousLossCount++;
                                                tmpLossTriggered = true;
                                            }
                                            else
                                            {
                                                p.ContinuousLossCount = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (p.LossPrice >= BidWatchPrice)
                                            {
                                                if (p.ContinuousLossCount >= _ProfitParams.ContinuousCountLoss)
                                                {
                                                    isCurTrigger = true; issl = true;
                                                }
                                                if (_ProfitParams.OrderPriceLoss == 0)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 1)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 2)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.LowerLimitPrice;
                                                }
                                                else
                                                {
                                                    OrderPrice = p.LossPrice;
                                                }
                                                p.ContinuousLossCount++;
                                                tmpLossTriggered = true;
                                            }
                                            else
                                            {
                                                p.ContinuousLossCount = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        p.ContinuousLossCount = 0;
                                    }
                                    // The sell adjustment moves the order price down by
                                    // SellAdjustPoint ticks, but only when the order price came
                                    // from bid1 or ask1. Example: bid1 100, tick 0.2,
                                    // SellAdjustPoint 3 give 99.4.
                                    if (issl)
                                    {
                                        if (_ProfitParams.OrderPriceLoss == 0 || _ProfitParams.OrderPriceLoss == 1)
                                        {
                                            if (_ProfitParams.SellAdjust)
                                            {
                                                OrderPrice -= _ProfitParams.SellAdjustPoint * instrument.PriceTick;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_ProfitParams.OrderPriceProfit == 0 || _ProfitParams.OrderPriceProfit == 1)
                                        {
                                            if (_ProfitParams.SellAdjust)
                                            {
                                                OrderPrice -= _ProfitParams.SellAdjustPoint * instrument.PriceTick;
                                            }
                                        }
                                    }
                                    // When both price limits are known, the price is clamped into
                                    // them. When they are not, OrderPriceLoss 2 makes the price
                                    // ask1 minus twenty ticks.
                                    if (DepthMarketMessage.marketField.UpperLimitPrice != 0 && DepthMarketMessage.marketField.LowerLimitPrice != 0)
                                    {
                                        if (OrderPrice > DepthMarketMessage.marketField.UpperLimitPrice)
                                        {
                                            OrderPrice = DepthMarketMessage.marketField.UpperLimitPrice;
                                        }
                                        else if (OrderPrice < DepthMarketMessage.marketField.LowerLimitPrice)
                                        {
                                            OrderPrice = DepthMarketMessage.marketField.LowerLimitPrice;
                                        }
                                    }
                                    else
                                    {
                                        if (_ProfitParams.OrderPriceLoss == 2)
                                        {
                                            OrderPrice = DepthMarketMessage.marketField.AskPrice1 - p.PriceTick * 20;
                                        }
                                    }
                                }
                                else
                                {
                                    // The Sell side mirrors the Buy side: the loss test watches
                                    // last price or ask1, profit hits are prices at or below
                                    // ProfitPrice, and the default and hit order prices come from
                                    // ask1, bid1 or the upper limit.
                                    double AskWatchPrice = DepthMarketMessage.marketField.LastPrice;
                                    _LossMarketN = "最新价";
                                    if (_ProfitParams.TriggerIndicatorLoss == 1)
                                    {
                                        AskWatchPrice = DepthMarketMessage.marketField.AskPrice1;
                                        _LossMarketN = "买卖价";
                                    }
                                    double BidWatchPrice = DepthMarketMessage.marketField.LastPrice;
                                    double BidWatchBidPrice = 0;
                                    double BidWatchAskPrice = 0;
                                    _ProfitMarketN = "最新价";
                                    if (_ProfitParams.TriggerIndicatorProfit == 1)
                                    {
                                        BidWatchPrice = DepthMarketMessage.marketField.AskPrice1;
                                        BidWatchBidPrice = DepthMarketMessage.marketField.BidPrice1;
                                        BidWatchAskPrice = DepthMarketMessage.marketField.AskPrice1;
                                        _ProfitMarketN = "买卖价";
                                    }
                                    if (_ProfitParams.TriggerIndicatorProfit == 0)
                                    {
                                        if (p.ProfitPrice != 0 && p.ProfitPrice >= BidWatchPrice)
                                        {
                                            if (p.ContinuousProfitCount >= _ProfitParams.ContinuousCountProfit)
                                            {
                                                isCurTrigger = true; isTP = true;
                                            }
                                            if (_ProfitParams.OrderPriceProfit == 0)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 1)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 2)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.UpperLimitPrice;
                                            }
                                            else
                                            {
                                                OrderPrice = p.ProfitPrice;
                                            }
                                            p.ContinuousProfitCount++;
                                        }
                                        else
                                        {
                                            p.ContinuousProfitCount = 0;
                                        }
                                    }
                                    else
                                    {
                                        // In bid/ask mode, both bid1 and ask1 must be at or below
                                        // ProfitPrice before the quote counts as a hit.
                                        if (p.ProfitPrice != 0 && p.ProfitPrice >= BidWatchBidPrice && p.ProfitPrice >= BidWatchAskPrice)
                                        {
                                            if (p.ContinuousProfitCount >= _ProfitParams.ContinuousCountProfit)
                                            {
                                                isCurTrigger = true; isTP = true;
                                            }
                                            if (_ProfitParams.OrderPriceProfit == 0)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 1)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                            }
                                            else if (_ProfitParams.OrderPriceProfit == 2)
                                            {
                                                OrderPrice = DepthMarketMessage.marketField.UpperLimitPrice;
                                            }
                                            else
                                            {
                                                OrderPrice = p.ProfitPrice;
                                            }
                                            p.ContinuousProfitCount++;
                                        }
                                        else
                                        {
                                            p.ContinuousProfitCount = 0;
                                        }
                                    }
                                    if (p.LossPrice != 0)
                                    {
                                        if (_ProfitParams.TriggerIndicatorLoss == 1)
                                        {
                                            // In bid/ask mode a Sell stop counts as hit when
                                            // either ask1 or bid1 is at or above LossPrice.
                                            if (p.LossPrice <= DepthMarketMessage.marketField.AskPrice1 || p.LossPrice <= DepthMarketMessage.marketField.BidPrice1)
                                            {
                                                if (p.ContinuousLossCount >= _ProfitParams.ContinuousCountLoss)
                                                {
                                                    isCurTrigger = true; issl = true;
                                                }
                                                if (_ProfitParams.OrderPriceLoss == 0)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 1)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 2)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.UpperLimitPrice;
                                                }
                                                else
                                                {
                                                    OrderPrice = p.LossPrice;
                                                }
                                                p.ContinuousLossCount++;
                                                tmpLossTriggered = true;
                                            }
                                            else
                                            {
                                                p.ContinuousLossCount = 0;
                                            }
                                        }
                                        else
                                        {
                                            if (p.LossPrice <= AskWatchPrice)
                                            {
                                                if (p.ContinuousLossCount >= _ProfitParams.ContinuousCountLoss)
                                                {
                                                    isCurTrigger = true; issl = true;
                                                }
                                                if (_ProfitParams.OrderPriceLoss == 0)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.AskPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 1)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.BidPrice1;
                                                }
                                                else if (_ProfitParams.OrderPriceLoss == 2)
                                                {
                                                    OrderPrice = DepthMarketMessage.marketField.UpperLimitPrice;
                                                }
                                                else
                                                {
                                                    OrderPrice = p.LossPrice;
                                                }
                                                p.ContinuousLossCount++;
                                                tmpLossTriggered = true;
                                            }
                                            else
                                            {
                                                p.ContinuousLossCount = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        p.ContinuousLossCount = 0;
                                    }
                                    // The buy adjustment moves the order price up by
                                    // BuyAdjustPoint ticks, again only for prices taken from bid1
                                    // or ask1. Then the price is clamped into the limits, or set
                                    // to bid1 plus twenty ticks when the limits are missing and
                                    // OrderPriceLoss is 2.
                                    if (issl)
                                    {
                                        if (_ProfitParams.OrderPriceLoss == 0 || _ProfitParams.OrderPriceLoss == 1)
                                        {
                                            if (_ProfitParams.BuyAdjust)
                                            {
                                                OrderPrice += _ProfitParams.BuyAdjustPoint * instrument.PriceTick;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_ProfitParams.OrderPriceProfit == 0 || _ProfitParams.OrderPriceProfit == 1)
                                        {
                                            if (_ProfitParams.BuyAdjust)
                                            {
                                                OrderPrice += _ProfitParams.BuyAdjustPoint * instrument.PriceTick;
                                            }
                                        }
                                    }
                                    if (DepthMarketMessage.marketField.UpperLimitPrice != 0 && DepthMarketMessage.marketField.LowerLimitPrice != 0)
                                    {
                                        if (OrderPrice > DepthMarketMessage.marketField.UpperLimitPrice)
                                        {
                                            OrderPrice = DepthMarketMessage.marketField.UpperLimitPrice;
                                        }
                                        else if (OrderPrice < DepthMarketMessage.marketField.LowerLimitPrice)
                                        {
                                            OrderPrice = DepthMarketMessage.marketField.LowerLimitPrice;
                                        }
                                    }
                                    else
                                    {
                                        if (_ProfitParams.OrderPriceLoss == 2)
                                        {
                                            OrderPrice = DepthMarketMessage.marketField.BidPrice1 + p.PriceTick * 20;
                                        }
                                    }
                                }
                                if (isCurTrigger)
                                {
                                    // Earlier triggered entries for this user, instrument,
                                    // direction and hedge are cleared first. MarketCondition then
                                    // returns the conditions to close at the triggering price, and
                                    // their summed Volume is the amount to close.
                                    RemoveTrigger(p.UserID, p.InstrumentID, p.Direction, p.HedgeFlag);  //先移除之前触发掉的止盈止损
                                    List<ProfitCondition> pcs = MarketCondition(p.UserID, p.InstrumentID, p.Direction, p.HedgeFlag, isTP ? p.ProfitPrice : p.LossPrice, isTP);
                                    int cNotCloseToday = 0, cAllCloseToday = 0, closeToday = 0, closePosition = 0;
                                    // The hedge flag's first character and the opposite direction
                                    // char are passed in. The ref outputs give the volume
                                    // available to close today and the volume available through a
                                    // plain Close.
                                    CallBack.AccountInvestorOffset(p.UserID, p.HedgeFlag[0], p.Direction == "Buy" ? '1' : '0', p.InstrumentID, 0, ref cNotCloseToday, ref cAllCloseToday, ref closePosition); //查询
                                    int orderRefClose = -1, orderRefCloseToday = -1;
                                    int totalVolume = pcs.Sum(i => i.Volume);
                                    // The CloseToday leg is sent first. Example: total 10, today
                                    // 4, plain 3. Four go out as CloseToday, leaving 6; since 3 is
                                    // not more than 6, three go out as Close. totalVolume stays at
                                    // 6, because the Close leg does not reduce it.
                                    if (cAllCloseToday > totalVolume)
                                    {
                                        orderRefClose = CallBack.ReqNormalOrderInsert(p.UserID, p.InstrumentID, p.Direction == "Buy" ? '1' : '0', TradingAction.CloseToday, totalVolume, OrderPrice, p.HedgeFlag, '0', 0);
                                        p.CloseTodayVolume = totalVolume;
                                        totalVolume = 0;
                                        p.NewOutPrice = OrderPrice;
                                    }
                                    else if (cAllCloseToday != 0)
                                    {
                                        orderRefClose = CallBack.ReqNormalOrderInsert(p.UserID, p.InstrumentID, p.Direction == "Buy" ? '1' : '0', TradingAction.CloseToday, cAllCloseToday, OrderPrice, p.HedgeFlag, '0', 0);
                                        totalVolume = totalVolume - cAllCloseToday;
                                        p.CloseTodayVolume = cAllCloseToday;
                                        p.NewOutPrice = OrderPrice;
                                    }
                                    // Despite its name, orderRefCloseToday receives the Close
                                    // leg's reference and is stored in OrderKey. orderRefClose
                                    // holds the CloseToday reference and goes to OrderKeyToday,
                                    // which matches the resend legs in the order-response case.
                                    if (totalVolume > 0 && closePosition > totalVolume) //平昨 如果昨仓满足条件
                                    {
                                        orderRefCloseToday = CallBack.ReqNormalOrderInsert(p.UserID, p.InstrumentID, p.Direction == "Buy" ? '1' : '0', TradingAction.Close, totalVolume, OrderPrice, p.HedgeFlag, '0', 0);
                                        p.CloseVolume = totalVolume;
                                        p.NewOutPrice = OrderPrice;
                                    }
                                    else if (totalVolume > 0 && closePosition != 0)
                                    {
                                        orderRefCloseToday = CallBack.ReqNormalOrderInsert(p.UserID, p.InstrumentID, p.Direction == "Buy" ? '1' : '0', TradingAction.Close, closePosition, OrderPrice, p.HedgeFlag, '0', 0);
                                        p.CloseVolume = closePosition;
                                        p.NewOutPrice = OrderPrice;
                                    }
                                    // The log records whether the loss or the profit test matched
                                    // and which watch price was used. Last-price mode logs the
                                    // last price, and bid/ask mode logs both sides of the quote.
                                    if (tmpLossTriggered)
                                    {
                                        _LossPrice = "以止损价触发";
                                        _ProfitPrice = _LossMarketN;
                                    }
                                    else
                                    {
                                        _LossPrice = "以止盈价触发";
                                        _ProfitPrice = _ProfitMarketN;
                                    }
                                    string tempSign = "";
                                    if (_ProfitPrice == "最新价")
                                    {
                                        tempSign = "合约ID：" + p.InstrumentID + "，买卖方向：" + p.Direction + "，开平标识：" + _portfolio + "，触发的判断基准：" + _ProfitPrice + "，触发时的最新价：" + DepthMarketMessage.marketField.LastPrice
                                            + "，触发的方式：" + _LossPrice + "，委托出去的价格：" + OrderPrice + "\r\n触发该合约的手数：" + p.Volume + "，触发该合约的止损价：" + p.LossPrice + "，触发该合约的浮动止损：" + p.FloatLossPrice + "，触发该合约的止盈价：" + p.ProfitPrice + "，触发该合约的有效期：" + p.ValidFlag;
                                    }
                                    else
                                    {
                                        tempSign = "合约ID：" + p.InstrumentID + "，买卖方向：" + p.Direction + "，开平标识：" + _portfolio + "，触发的判断基准：" + _ProfitPrice + "，触发的方式：" + _LossPrice + "，触发时行情的买一价："
                                            + DepthMarketMessage.marketField.BidPrice1 + "，触发时行情的卖一价：" + DepthMarketMessage.marketField.AskPrice1 + "，委托出去的价格：" + OrderPrice
                                            + "\r\n触发该合约的手数：" + p.Volume + "，触发该合约的止损价：" + p.LossPrice + "，触发该合约的浮动止损：" + p.FloatLossPrice + "，触发该合约的止盈价：" + p.ProfitPrice + "，触发该合约的有效期：" + p.ValidFlag;
                                    }
                                    CallBack.KNLogsWrite(LorsaTra.LogEnum.KN_LOG_WARNING, DateTime.Now, p.UserID, tempSign);
                                    // Every condition that MarketCondition returned is marked
                                    // triggered, queued for removal from IGs, and copied into
                                    // _TriggerProfitList.
                                    foreach (ProfitCondition tp in pcs)
                                    {
                                        tp.IsTrigger = true;
                                        cs.Add(tp);
                                        _TriggerProfitList.Add(tp.Copy());
                                    }
                                    // The condition's Volume becomes whatever totalVolume holds
                                    // after the CloseToday split.
                                    p.Volume = totalVolume;
                                    // A copy of the condition joins _CancelProfitList, so that the
                                    // order-response case can settle it or resend it. Its keys use
                                    // LoginInfo's session and front for this user plus each
                                    // positive, non-OK order reference, the same format as
                                    // orderCode.
                                    if (_ProfitParams.CancelSendOrder || _ProfitParams.InsertSendOrder) //如果自动撤，加入撤单缓存
                                    {
                                        if (orderRefClose > 0 && orderRefClose != (int)KNApiEnumReturnValueType.KNApiEnumReturnValue_OK)
                                        {
                                            p.OrderKeyToday = LoginInfo[p.UserID].SessionID.ToString() + LoginInfo[p.UserID].FrontID.ToString() + orderRefClose.ToString();
                                        }
                                        if (orderRefCloseToday > 0 && orderRefCloseToday != (int)KNApiEnumReturnValueType.KNApiEnumReturnValue_OK)
                                        {
                                            p.OrderKey = LoginInfo[p.UserID].SessionID.ToString() + LoginInfo[p.UserID].FrontID.ToString() + orderRefCloseToday.ToString();
                                        }
                                        lock (_CancelProfitList)
                                        {
                                            _CancelProfitList.Add(p.Copy());
                                        }
                                    }
                                }
                            }
                            // Triggered conditions are removed only after the loop over IGs. The
                            // near-price display is then refreshed for each of them.
                            foreach (ProfitCondition c in cs)
                            {
                                ProfitLossconfig.IGs.Remove(c);
                                UpdateNearProfitLoss(c.UserID, c.InstrumentID, c.Direction, c.HedgeFlag);
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_ExchangeOFF_Push:
                        {
                            ExchangeStatus es = (ExchangeStatus)obj;
                            string ex = "";
                            // The numeric exchange id maps to an exchange code used as the
                            // dictionary key. Any other id leaves ex at its initial value, so all
                            // such ids share one entry.
                            switch (es.exchangeID)
                            {
                                case 1:
                                    ex = "SHFE";
                                    break;
                                case 2:
                                    ex = "CZCE";
                                    break;
                                case 3:
                                    ex = "DCE";
                                    break;
                                case 4:
                                    ex = "CFFEX";
                                    break;
                            }
                            lock (ExchangeStatu)
                            {
                                if (ExchangeStatu.ContainsKey(ex))
                                {
                                    ExchangeStatu[ex] = es;
                                }
                                else
                                {
                                    ExchangeStatu.Add(ex, es);
                                }
                            }
                            break;
                        }
                    case KNApiEnumMsgType.KNApiEnumMsgType_Logout_Push:
                        {
                            string user = (string)obj;
                            // The login record is removed on logout. Its absence also changes the
                            // LoginInfo count that the depth case compares with the investor
                            // count.
                            if (LoginInfo.ContainsKey(user))
                            {
                                LoginInfo.Remove(user);
                            }
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                // The error is logged against the main account with the message and stack trace.
                // Without CallBack the exception is swallowed silently.
                if (CallBack != null)
                {
                    CallBack.KNLogsWrite(LorsaTra.LogEnum.KN_LOG_ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, exc.Message + "\r\n" + exc.StackTrace);
                }
            }

        }
    }
}
