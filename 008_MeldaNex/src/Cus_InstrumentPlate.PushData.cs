/*
 * Takes messages pushed to this order plate and reacts to each kind. It caches instrument records
 * and tracks orders that are still working, keeping buy and sell volume totals for the instrument
 * on screen. It sends market ticks to the UI thread for whichever plate layout is active, shows
 * fund figures, and reloads settings or XML config files. Key releases are routed to the active
 * plate. Each order update also adds a token to detailGo; DetailGo, an endless loop, drains those
 * tokens every 100 ms and redraws the six-plate data once per burst. Helpers set quick-key labels,
 * format prices to tick precision and play sounds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using MeldaNex.Properties;
using LorsaTra;
using XmlHelper = LorsaTra.XmlHelper;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using LorsaTra.Module.Config;
using BralezaIPlugIn;
using DevExpress.XtraBars.Docking;
using DevExpress.Utils;
using DevExpress.XtraTab;
using System.Media;
using System.IO;

namespace MeldaNex
{
    public partial class Cus_InstrumentPlate : UserControl, IOrderPlate
    {
        /// <summary>
        /// 推送数据处理
        /// </summary>
        /// <param name="MsgID">消息ID</param>
        /// <param name="obj">对象</param>
        public void PushData(KNApiEnumMsgType MsgID, object obj)
        {
            // An exception in any branch, including a failed cast of obj, is caught below, so the
            // caller never sees it; with CallBack null it is dropped without a log.
            try
            {
                switch (MsgID)
                {
                    case KNApiEnumMsgType.Cus_Scinfo://获取期货合约信息
                        // The first record for an InstrumentID wins; later pushes for the same ID
                        // are ignored, and this dictionary is used here without a lock.
                        CThostFtdcInstrumentField tempInstrument = (CThostFtdcInstrumentField)obj;
                        if (instruments.ContainsKey(tempInstrument.InstrumentID))
                        {
                            break;
                        }
                        instruments.Add(tempInstrument.InstrumentID, tempInstrument);
                        break;
                    case KNApiEnumMsgType.Cus_OrderQueryInfo://获取报单查询工作线程
                        CThostFtdcOrderDetailField OrderInfos = (CThostFtdcOrderDetailField)obj;
                        // The key is built from FrontID, SessionID and OrderRef so that repeated
                        // updates of the same order find the same entry.
                        string orderKey = OrderInfos.OrderField.FrontID + OrderInfos.OrderField.SessionID + OrderInfos.OrderField.OrderRef;
                        // The lock also covers the recount of buy and sell totals below, so the
                        // totals always match the set they were summed from.
                        lock (NoTradeOrderInfos)
                        {
                            if (NoTradeOrderInfos.ContainsKey(orderKey))
                            {
                                // A tracked order leaves the set once its status is none of these
                                // four; an update still in one of them leaves the stored record as
                                // it was.
                                if (OrderInfos.OrderField.OrderStatus != TThostFtdcOrderStatusType.COMBlank
                                    && OrderInfos.OrderField.OrderStatus != TThostFtdcOrderStatusType.CSstore
                                    && OrderInfos.OrderField.OrderStatus != TThostFtdcOrderStatusType.CSmulti
                                    && OrderInfos.OrderField.OrderStatus != TThostFtdcOrderStatusType.Cache
                                    )
                                {
                                    NoTradeOrderInfos.Remove(orderKey);
                                }
                            }
                            else
                            {
                                // An order not yet tracked is added only when it arrives in one of
                                // these four statuses; one arriving in any other status is
                                // ignored.
                                if (OrderInfos.OrderField.OrderStatus == TThostFtdcOrderStatusType.COMBlank
                                    ||OrderInfos.OrderField.OrderStatus==TThostFtdcOrderStatusType.CSstore
                                    ||OrderInfos.OrderField.OrderStatus==TThostFtdcOrderStatusType.CSmulti
                                    ||OrderInfos.OrderField.OrderStatus==TThostFtdcOrderStatusType.Cache
                                    )
                                {
                                    NoTradeOrderInfos.Add(orderKey, OrderInfos);
                                }
                            }
                            // Totals are recomputed only when the update is for the instrument
                            // held in tempMarketInstrument. For example, working buys with
                            // VolumeTotal 3 and 2 and one sell of 1 give buyOrderNum 5 and
                            // sellOrderNum 1.
                            if (tempMarketInstrument == OrderInfos.OrderField.InstrumentID)
                            {
                                buyOrderNum = NoTradeOrderInfos.Values.Where(i => i.OrderField.InstrumentID == tempMarketInstrument && i.OrderField.Direction == TThostFtdcDirectionType.Buy).Sum(i => i.OrderField.VolumeTotal);
                                sellOrderNum = NoTradeOrderInfos.Values.Where(i => i.OrderField.InstrumentID == tempMarketInstrument && i.OrderField.Direction == TThostFtdcDirectionType.Sell).Sum(i => i.OrderField.VolumeTotal);
                            }
                        }
                        //再次查询
                        lock (detailGo)
                        {
                            // The value added has no meaning; detailGo is only a signal, and
                            // several adds before DetailGo next wakes lead to a single refresh.
                            detailGo.Add(1);
                        }
                        break;
                    case KNApiEnumMsgType.Cus_MarkeyData://获取行情
                        // One tick can match both instrument IDs; each match posts its own update.
                        sMarketField DepthMarketMessage = (sMarketField)obj;
                        if (intrumentIDSix == DepthMarketMessage.marketField.InstrumentID)
                        {
                            // BeginInvoke queues the work on the UI thread without blocking the
                            // pushing thread; curPlateType is read when the delegate runs, so a
                            // plate switch in between drops the tick.
                            this.BeginInvoke(new Action(() =>
                            {
                                if (curPlateType == 0)
                                {
                                    MarketDataDoingSix(DepthMarketMessage);
                                }
                            }));
                        }
                        if (instrumentIDG == DepthMarketMessage.marketField.InstrumentID)
                        {
                            this.BeginInvoke(new Action(() =>
                            {
                                if (curPlateType != 0)
                                {
                                    MarketDataDoingG(DepthMarketMessage);
                                }
                            }));
                        }

                        break;
                    case KNApiEnumMsgType.Cus_MyAccFundInfo://获取资金
                        #region 保存资金
                        // accFundList keeps the latest record per AccountID, replacing any older
                        // one.
                        CThostFtdcTradingAccountDetailFundField fund = (CThostFtdcTradingAccountDetailFundField)obj;
                        lock (accFundList)
                        {
                            if (accFundList.ContainsKey(fund.TradingAccountField.AccountID))
                            {
                                accFundList[fund.TradingAccountField.AccountID] = fund;
                            }
                            else
                            {
                                accFundList.Add(fund.TradingAccountField.AccountID, fund);
                            }
                        }
                        #endregion
                        //资金
                        this.Invoke(new Action(() =>
                        {
                            lblFund.Text = fund.TotayDynamicFund.ToString("0.00");

                            lblClosepl.Text = fund.TradingAccountField.CloseProfit.ToString("0.00");
                            // Profit is shown red, loss green and zero black; the position profit
                            // label below uses the same rule.
                            if (fund.TradingAccountField.CloseProfit > 0)
                            {
                                lblClosepl.ForeColor = Color.Red;
                            }
                            else if (fund.TradingAccountField.CloseProfit < 0)
                            {
                                lblClosepl.ForeColor = Color.Green;
                            }
                            else
                            {
                                lblClosepl.ForeColor = Color.Black;
                            }

                            lblPositionpl.Text = fund.TradingAccountField.PositionProfit.ToString("0.00");
                            if (fund.TradingAccountField.PositionProfit > 0)
                            {
                                lblPositionpl.ForeColor = Color.Red;
                            }
                            else if (fund.TradingAccountField.PositionProfit < 0)
                            {
                                lblPositionpl.ForeColor = Color.Green;
                            }
                            else
                            {
                                lblPositionpl.ForeColor = Color.Black;
                            }

                            lblAvailableFund.Text = fund.TradingAccountField.Available.ToString("0.00");
                        }));
                        break;
                    case KNApiEnumMsgType.Cus_Userinfo://获取账户信息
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
                        break;
                    case KNApiEnumMsgType.Cus_MyAccChange://账户变更
                        break;
                    case KNApiEnumMsgType.Cus_Settinginfochange://设置改变
                        // With the as cast, an obj that is not a TradeParam makes tempTradeParam
                        // null, and the Copy call then throws into the catch below.
                        TradeParam tempTradeParam = obj as TradeParam;
                        lock (tradeParam)
                        {
                            tradeParam = tempTradeParam.Copy();
                        }
                        // Quick-key labels are refreshed only while quick click is on; if it is
                        // off they are left as they were.
                        if (cbQuickClick.Checked)
                        {
                            SetQuickLable(true);
                        }

                        //不改变快捷键的，只修改价格成交类型。因为快捷键修改后重启生效
                        bool isFindInstr = false;
                        CThostFtdcInstrumentField intrumentInfo = new CThostFtdcInstrumentField();
                        // The order volume is reset only when the text in txtInstrument names a
                        // cached instrument.
                        if (instruments.ContainsKey(txtInstrument.Text.Trim()))
                        {
                            intrumentInfo = instruments[txtInstrument.Text.Trim()];
                            isFindInstr = true;
                        }
                        if (isFindInstr)
                        {
                            // The lookup takes the instrument ID and product ID; on null,
                            // tradeParam.DefaultOpenOrder is used instead.
                            DefaultVolumItem defaultVolumItem = productDefaultVolum[intrumentInfo.InstrumentID, intrumentInfo.ProductID];
                            if (defaultVolumItem != null)
                            {
                                nudVolum.Value = Convert.ToInt32(defaultVolumItem.Volum);
                            }
                            else
                            {
                                nudVolum.Value = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                            }
                        }

                        // "0" selects combo index 0 and "1" index 1; any other value leaves the
                        // price type combo unchanged.
                        if (tradeParam.OrderPlatePriceTypeShowMarketPrice == "0")//对价
                        {
                            int searchIndex = 0;
                            BindPriceTypeCombox(searchIndex);
                        }
                        else if (tradeParam.OrderPlatePriceTypeShowMarketPrice == "1")//最新价
                        {
                            int searchIndex = 1;
                            BindPriceTypeCombox(searchIndex);
                        }
                        break;
                    case KNApiEnumMsgType.Cus_QuestOrderDefaultVolum: //订单下单手数
                        // The file is read only if it exists; otherwise the previously loaded
                        // volumes stay in use.
                        if (File.Exists(Resources.ConfigPath + "/" + Resources.PorductDefaultVolum + ".xml"))
                        {
                            lock (productDefaultVolum)
                            {
                                productDefaultVolum = XmlHelper.XmlDeserializeFromFile<ProductDefaultVolum>(Resources.ConfigPath + "\\" + Resources.PorductDefaultVolum + ".xml");
                            }
                        }
                        // The volume box is updated only while quick click is on and the typed
                        // instrument is cached; otherwise the case ends here.
                        if (cbQuickClick.Checked)
                        {
                            if (!instruments.ContainsKey(txtInstrument.Text.Trim()))
                            {
                                break;
                            }
                            // Here the lookup uses the trimmed text directly as the instrument ID,
                            // together with the cached record's ProductID.
                            DefaultVolumItem defaultVolumItem = productDefaultVolum[txtInstrument.Text.Trim(), instruments[txtInstrument.Text.Trim()].ProductID];
                            if (defaultVolumItem != null)
                            {
                                nudVolum.Value = Convert.ToInt32(defaultVolumItem.Volum);
                            }
                            else
                            {
                                nudVolum.Value = Convert.ToInt32(tradeParam.DefaultOpenOrder);
                            }
                        }
                        break;
                    case KNApiEnumMsgType.Cus_ProductSetting: //订单下单设置
                        break;
                    case KNApiEnumMsgType.Cus_ProductKey: //订单下单快捷键
                        // Same reload pattern for the key map: a missing file keeps the old map.
                        if (File.Exists(Resources.ConfigPath + "/" + Resources.PorductKey + ".xml"))
                        {
                            lock (productKey)
                            {
                                productKey = XmlHelper.XmlDeserializeFromFile<ProductKey>(Resources.ConfigPath + "\\" + Resources.PorductKey + ".xml");
                            }
                        }
                        break;
                    case KNApiEnumMsgType.Cus_OverPriceSetting: //超价设置
                        if (File.Exists(Resources.ConfigPath + "/" + Resources.OverPriceConfig + ".xml"))
                        {
                            // Unlike the two reloads above, this assignment is made without a
                            // lock.
                            overPriceConfig = XmlHelper.XmlDeserializeFromFile<OverPriceConfig>(Resources.ConfigPath + "\\" + Resources.OverPriceConfig + ".xml");
                        }
                        break;
                    case KNApiEnumMsgType.Cus_TabSelect: //获取窗口选中项
                        // An obj that is not a DockPanel sets dpMain to null.
                        dpMain = obj as DockPanel;
                        break;
                    case KNApiEnumMsgType.Cus_KeyUp: //键盘放开
                        #region 按键
                        // GetFocus gives the handle of the focused window, and Control.FromHandle
                        // returns null when it is not a .NET control; the key is handled only when
                        // focus is inside the form that holds this plate.
                        IntPtr focusHandle = (IntPtr)GetFocus();
                        Control focusControl = Control.FromHandle(focusHandle);
                        if (focusControl == null || focusControl.FindForm() != this.FindForm()) break;
                        Keys key = (Keys)obj;
                        string keyStr = FuncHelper.KeyCodeToStr(key);
                        // An empty string from KeyCodeToStr marks a key with no mapping, which is
                        // ignored.
                        if (keyStr == "") break;
                        // Plate type 0 is the six-plate layout; any other value uses the G plate.
                        if (curPlateType == 0)
                        {
                            SixPlateKeyUp(obj, keyStr);
                        }
                        else
                        {
                            GPlateKeyUp(obj, keyStr);
                        }
                        #endregion
                        break;
                }
            }
            catch (Exception ex)
            {
                if (CallBack != null)
                {
                    // The log entry carries exchange time, main account, message and stack trace.
                    CallBack.KNLogsWrite(LogEnum.Error, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 设置合约
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        bool SetProductKey(string key)
        {
            // The instrument text box used depends on which plate layout is active.
            TextBox useTxt = curPlateType == 0 ? txtInstrument : txtGInstrument;

            // Returns true only when the active box has focus and productKey[key, true] yields an
            // item with a non-empty Id; the box then shows that Id with the caret moved to the
            // end.
            if (!useTxt.Focused) return false;
            DefaultKeyItem defaultKeyItem = productKey[key, true];
            if (defaultKeyItem != null && defaultKeyItem.Id != string.Empty)
            {
                useTxt.Text = defaultKeyItem.Id;
                useTxt.Select(useTxt.Text.Length, 0);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否显示快捷键热键
        /// </summary>
        /// <param name="visibleLable"></param>
        void SetQuickLable(bool visibleLable)
        {
            // Each of the six quick labels is shown or hidden together and given its hook key text
            // from tradeParam.
            lock (tradeParam)
            {
                lblBuyOpenQuick.Visible = visibleLable;
                lblBuyOpenQuick.Text = tradeParam.Hook_BuyOpen;
                lblSellOpenQuick.Visible = visibleLable;
                lblSellOpenQuick.Text = tradeParam.Hook_SellOpen;
                lblBuyCloseQuick.Visible = visibleLable;
                lblBuyCloseQuick.Text = tradeParam.Hook_BuyClose;
                lblSellCloseQuick.Visible = visibleLable;
                lblSellCloseQuick.Text = tradeParam.Hook_SellClose;
                lblCancelOrderQuick.Visible = visibleLable;
                lblCancelOrderQuick.Text = tradeParam.Hook_Cancel;
                lblClearPosiQuick.Visible = visibleLable;
                lblClearPosiQuick.Text = tradeParam.Hook_Clear;
            }
        }

        /// <summary>
        /// 处理价格小数位
        /// </summary>
        /// <param name="price"></param>
        /// <param name="minPriceTick"></param>
        /// <returns></returns>
        string ProcPrice(double price, double minPriceTick)
        {
            // The number of decimals comes from the tick's string form. For example, 0.2 gives
            // "0.2", dot at index 1, length 3, count 1 and format "0.0"; 0.005 gives count 3 and
            // "0.000"; 1 has no dot and gives "0".
            int count = 0;
            int num = minPriceTick.ToString().IndexOf('.');
            if (num == -1)
            {
                count = 0;
            }
            else
            {
                count = minPriceTick.ToString().Length - num - 1;
            }
            // Counts above 4 leave the format empty, which formats the price in the general form.
            // A tick printed in exponent form such as "1E-05" has no dot and gets count 0.
            string temp = "";
            if (count == 0)
            {
                temp = "0";
            }
            else if (count == 1)
            {
                temp = "0.0";
            }
            else if (count == 2)
            {
                temp = "0.00";
            }
            else if (count == 3)
            {
                temp = "0.000";
            }
            else if (count == 4)
            {
                temp = "0.0000";
            }
            return price.ToString(temp);
        }

        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="soundType"></param>
        void PlaySound(int soundType)
        {
            // Types 1 to 6 map to buy open, buy close, sell open, sell close, cancel and clear;
            // any other type, or a missing sound file, returns without sound.
            string path = string.Empty;
            switch (soundType)
            {
                case 1://买开
                    if (!File.Exists(Resources.Sound_BuyOpen)) { return; }
                    path = Resources.Sound_BuyOpen;
                    break;
                case 2://买平
                    if (!File.Exists(Resources.Sound_BuyClose)) { return; }
                    path = Resources.Sound_BuyClose;
                    break;
                case 3://卖开
                    if (!File.Exists(Resources.Sound_SellOpen)) { return; }
                    path = Resources.Sound_SellOpen;
                    break;
                case 4://卖平
                    if (!File.Exists(Resources.Sound_SellClose)) { return; }
                    path = Resources.Sound_SellClose;
                    break;
                case 5:
                    if (!File.Exists(Resources.Sound_Cancel)) { return; }
                    path = Resources.Sound_Cancel;
                    break;
                case 6:
                    if (!File.Exists(Resources.Sound_Clear)) { return; }
                    path = Resources.Sound_Clear;
                    break;
            }
            if (path == string.Empty)
            {
                return;
            }
            // The player is created from the file path and disposed when the using block ends.
            using (SoundPlayer wr = new SoundPlayer(path))
            {
                wr.Play();
            }
        }

        #region 线程
        /// <summary>
        /// 线程
        /// </summary>
        public void DetailGo()
        {
            // Loops forever, so this method must run on a thread of its own.
            bool detailGoFlage;
            while (true)
            {
                // Polls every 100 ms, so updates pushed close together are merged into one
                // refresh.
                Thread.Sleep(100);
                detailGoFlage = false;
                lock (detailGo)
                {
                    if (detailGo.Count > 0)
                    {
                        detailGoFlage = true;
                        // Clearing under the lock consumes every pending token at once; tokens
                        // added after this point trigger the next pass.
                        detailGo.Clear();
                    }
                }
                if (detailGoFlage)
                {
                    // After a further 100 ms wait, the last stored tempMarketSix is redrawn by
                    // calling MarketDataDoingSix directly on this loop's thread.
                    Thread.Sleep(100);
                    //查询,对比数据
                    MarketDataDoingSix(tempMarketSix);
                }
            }
        }
        #endregion
    }
}
