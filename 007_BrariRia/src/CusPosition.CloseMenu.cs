/*
 * Handles the context-menu commands of a positions grid: close every account's positions, close
 * one account's positions, close the focused position, and set take-profit and stop-loss levels.
 * Each handler reads account, instrument, direction and hedge values from grid rows and passes
 * them to the trading calls on CallBack. Each order-sending handler then reports the action as an
 * alarm message and a text log entry. Both clear commands run on background threads held in
 * ThreadClearPosition, and a single-account clear waits for the clear already stored there before
 * it starts. Exceptions in the handlers are written to the exception log rather than shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Trade;
using BralezaIPlugIn;
using BrariRia.Properties;
using System.IO;
using System.Data;

namespace BrariRia
{
    public partial class CusPosition : UserControl, IPlate
    {
        //清所有仓位
        private void miCloseAll_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty grid ends the command at once, before any prompt appears.
                if (gridView.RowCount <= 0)
                {
                    return;
                }
                // Button2 is the default button, so pressing Enter chooses No; only an explicit
                // Yes goes on.
                if (MessageBox.Show("是否要清全部仓位?", "系统提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
                // The account list is read from the grid on the UI thread before the worker
                // starts, so later grid refreshes do not change what gets cleared. An account with
                // several position rows appears once per row.
                List<string> allAccount = new List<string>();
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    string account = gridView.GetRowCellValue(i, "AccountID").ToString();
                    allAccount.Add(account);
                }
                ThreadClearPosition = new Thread(() =>
                {
                    // Tracks accounts already handled so that each account is cleared once. For
                    // rows A, B, A, the worker clears A and B and skips the second A.
                    List<string> tempCloseAccount = new List<string>();
                    for (int i = 0; i < allAccount.Count; i++)
                    {
                        string account = allAccount[i];
                        if (tempCloseAccount.Contains(account)) continue;
                        // For each account, orders are cancelled first and the clear is sent after
                        // that.
                        CallBack.CancelUserOrderNotUpperLower(account);
                        CallBack.ClearPosition(account, 1, 1, 0);
                        tempCloseAccount.Add(account);
                    }
                }) {IsBackground = true};
                // The thread is a background thread, so an unfinished clear does not keep the
                // process alive on exit. The reference is kept in ThreadClearPosition, which
                // miCloseUser_Click waits for before starting its own.
                ThreadClearPosition.Start();
                //中心日志提示
                AlarmInfo infoHM = new AlarmInfo
                {
                    A_PlugInName = PlugInName, A_Account = "",
                    A_Mark = PlugInName + "clearHM" + DateTime.Now,
                    A_Time = DateTime.Now.ToString(),
                    A_Content = "发送[全部清仓]指令"
                };
                
                //推送报警消息
                CallBack.set_AddAlarmMsg(infoHM.A_Mark, infoHM);
                // The log is written right after the worker starts, so it records that the command
                // was sent, not that the clear finished.
                CallBack.KNLogsWrite(LogEnum.文本日志, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, "清所有仓位.");
            }
            catch (Exception ex)
            {
                // Any failure before or during the prompt, snapshot or alarm steps is logged with
                // message and stack trace, and the handler returns quietly.
                CallBack.KNLogsWrite(LogEnum.异常日志, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        //止盈止损
        private void miLossProfit_Click(object sender, EventArgs e)
        {
            // Needs a focused row; with no rows or no focus the dialog is not opened.
            if (gridView.RowCount < 1 || gridView.FocusedRowHandle < 0) return;
            string userID = gridView.GetFocusedRowCellValue("AccountID").ToString();
            // instrumentID is a class field, not a local, so the focused instrument stays stored
            // after this handler returns.
            instrumentID = gridView.GetFocusedRowCellValue("InstrumentID").ToString();
            string hedgeFlag = gridView.GetFocusedRowCellValue("HedgeFlag").ToString();
            string direction = gridView.GetFocusedRowCellValue("Direction").ToString();
            int totalVolume = Convert.ToInt32(gridView.GetFocusedRowCellValue("TotalVolume"));
            double curPrice = Convert.ToDouble(gridView.GetFocusedRowCellValue("LastPrice").ToString());
            //组合投机套保标识  1,2,3
            string combHedgeFlag = "";
            // A tick of 1 is used when the instrument is not in the instruments table.
            double priceTick = 1;
            lock (instruments)
            {
                if (instruments.ContainsKey(instrumentID))
                {
                    priceTick = instruments[instrumentID].PriceTick;
                }
            }
            //默认手数
            if (File.Exists(Resources.Config + "/" + Resources.PorductDefaultVolum + ".xml"))
            {
                // The default-volume file is read again on each open, so edits to it take effect
                // without a restart. When the file is missing, the copy already in memory is kept.
                lock (productDefaultVolum)
                    productDefaultVolum =
                        XmlHelper.XmlDeserializeFromFile<ProductDefaultVolum>(Resources.Config + "\\" + Resources.PorductDefaultVolum + ".xml");
            }
            // Looks up a default by instrument and its product through the indexer. An unknown
            // instrument gives null, and tradeParam.DefaultOpenOrder is used instead.
            DefaultVolumItem defaultVolumItem = instruments.ContainsKey(instrumentID) ? productDefaultVolum[instrumentID, instruments[instrumentID].ProductID] : null;
            if (defaultVolumItem != null)
            {
                nudVolum = Convert.ToInt32(defaultVolumItem.Volum);
            }
            else
            {
                nudVolum = Convert.ToInt32(tradeParam.DefaultOpenOrder);
            }
            // A hedge flag outside these three names leaves combHedgeFlag empty, and the key and
            // filters below then use the empty string.
            switch (hedgeFlag)
            {
                case "Speculation":
                    combHedgeFlag = "1";
                    break;
                case "Arbitrage":
                    combHedgeFlag = "2";
                    break;
                case "Hedge":
                    combHedgeFlag = "3";
                    break;
            }
            try
            {
                // IsOpen stays true while the modal dialog is up. Both the OK branch and the other
                // branch set it back to false.
                IsOpen = true;
                SetProfitLoss set = new SetProfitLoss(userID, instrumentID, combHedgeFlag, direction, totalVolume, curPrice, ProfitLossconfig, priceTick, nudVolum, CallBack);
                if (set.ShowDialog() == DialogResult.OK)
                {
                    this.ProfitLossconfig = set._SetProfitLoss;
                    // Key built by plain concatenation: account "acct", instrument "inst", "Buy"
                    // and flag "1" give "acctinstBuy1". Both message maps get the key together, so
                    // checking one of them is enough.
                    string userInstrumentDirection = userID + instrumentID + direction + combHedgeFlag;
                    if (!_NearProfitMsg.ContainsKey(userInstrumentDirection))
                    {
                        this._NearProfitMsg.Add(userInstrumentDirection, "");
                        this._NearLossMsg.Add(userInstrumentDirection, "");
                    }
                    this.UpdateNearProfitLoss(userID, instrumentID, direction, combHedgeFlag);
                    string _ProfitInfo = "";//页面显示数量和任务单合数
                    string _LossInfo = "";//页面显示数量和任务单合数
                    // Keeps this position's entries where at least one of loss price or profit
                    // price is away from zero.
                    List<ProfitCondition> tempConfigs = ProfitLossconfig.IGs.Where(i => i.InstrumentID == instrumentID && i.Direction == direction && i.UserID == userID && i.HedgeFlag == combHedgeFlag && (!(i.LossPrice > -0.000001 && i.LossPrice < 0.0000001) || !(i.ProfitPrice > -0.00000001 && i.ProfitPrice < 0.000001))).ToList();//当前合约和账户设置的止盈止损价集合
                    if (tempConfigs.Count != 0)
                    {
                        // For a long position, the take-profit levels are sorted ascending and the
                        // stop-loss levels descending. For a short position it is the reverse.
                        // On the ascending side an unset (zero) level ranks as 100000, so it sorts
                        // last. Either way, the first group after GroupBy is the level nearest the
                        // position.
                        List<ProfitCondition> tempProfit = ((direction == "Buy") ? tempConfigs.OrderBy(i => i.ProfitPrice == 0 ? 100000 : i.ProfitPrice).ToList() : tempConfigs.OrderByDescending(i => i.ProfitPrice).ToList());//止盈记录
                        List<ProfitCondition> tempLoss = ((direction == "Buy") ? tempConfigs.OrderByDescending(i => i.LossPrice).ToList() : tempConfigs.OrderBy(i => i.LossPrice == 0 ? 100000 : i.LossPrice).ToList());//止损记录
                        // GroupBy keeps the order in which prices first appear. groupProfit[0] is
                        // therefore the group of the first price in the sorted list. For a long
                        // position with profit levels 0, 105 and 103 at volumes 1, 2 and 3, the
                        // order is 103, 105, 0, and the first group is 103.
                        List<IGrouping<double, ProfitCondition>> groupProfit = tempProfit.GroupBy(i => i.ProfitPrice).ToList();
                        if (groupProfit.Count != 0)
                        {
                            // All members of a group share one price, so the sum is that price
                            // times the count. It is near zero only when the nearest level is
                            // zero, and the cell is then left blank.
                            double sumProfit = groupProfit[0].Sum(i => i.ProfitPrice);
                            if (sumProfit > -0.000001 && sumProfit < 0.000001)
                            {
                                _ProfitInfo = "";
                            }
                            else
                            {
                                // Cell text is the price followed by the total volume at that
                                // price. Two entries at 103 with volumes 1 and 2 give "103/3".
                                _ProfitInfo = groupProfit[0].First().ProfitPrice + "/" + groupProfit[0].Sum(i => i.Volume);
                            }
                        }
                        List<IGrouping<double, ProfitCondition>> groupLoss = tempLoss.GroupBy(i => i.LossPrice).ToList();
                        if (groupLoss.Count != 0)
                        {
                            // Same rule as for profit. For a long position the loss levels sort
                            // descending, so a zero level comes first only when no positive
                            // stop-loss exists.
                            double sumLoss = groupLoss[0].Sum(i => i.LossPrice);
                            if (sumLoss > -0.000001 && sumLoss < 0.000001)
                            {
                                _LossInfo = "";
                            }
                            else
                            {
                                _LossInfo = groupLoss[0].First().LossPrice + "/" + groupLoss[0].Sum(i => i.Volume);
                            }
                        }

                        // Writes the text into every row matching account, instrument, hedge flag
                        // and direction. When tempConfigs is empty nothing is written, and the
                        // cells keep their earlier text.
                        for (int r = 0; r < gridView.RowCount; r++)
                        {
                            string hedgeFlag1 = "";
                            // The same name-to-code mapping as above, so each row's flag can be
                            // compared with combHedgeFlag.
                            switch (gridView.GetRowCellValue(r, "HedgeFlag").ToString())
                            {
                                case "Speculation":
                                    hedgeFlag1 = "1";
                                    break;
                                case "Arbitrage":
                                    hedgeFlag1 = "2";
                                    break;
                                case "Hedge":
                                    hedgeFlag1 = "3";
                                    break;
                            }
                            if (gridView.GetRowCellValue(r, "AccountID").ToString() == userID &&
                               gridView.GetRowCellValue(r, "InstrumentID").ToString() == instrumentID &&
                               hedgeFlag1 == combHedgeFlag &&
                               gridView.GetRowCellValue(r, "Direction").ToString() == direction)
                            {
                                gridView.SetRowCellValue(r, "Profit", _ProfitInfo);
                                gridView.SetRowCellValue(r, "Loss", _LossInfo);
                            }
                        }
                    }
                    IsOpen = false;
                }
                else
                {
                    IsOpen = false;
                }
            }
            catch (Exception ex)
            {
                // If the dialog or the grid update throws, the error is logged with its stack
                // trace.
                CallBack.KNLogsWrite(LogEnum.异常日志, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        //清账户所有仓位
        private void miCloseUser_Click(object sender, EventArgs e)
        {
            try
            {
                // Acts on the focused row only; it does nothing when the grid is empty or
                // unfocused.
                if (gridView.RowCount < 1 || gridView.FocusedRowHandle < 0) return;
                string account = gridView.GetFocusedRowCellValue("AccountID").ToString();
                string name = gridView.GetFocusedRowCellValue("AccountName").ToString();
                if (MessageBox.Show("是否要清账户[" + account + "-" + name + "]所有仓位?", "系统提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Any clear still running from an earlier request is finished before this
                    // account's clear starts.
                    Thread previousClear = ThreadClearPosition;
                    // previousClear is captured before ThreadClearPosition is replaced, so the new
                    // worker joins the thread that was current at click time. Repeated clicks
                    // therefore form a chain that runs one clear after another.
                    ThreadClearPosition = new Thread(() =>
                    {
                        if (previousClear != null) previousClear.Join();
                        CallBack.CancelUserOrderNotUpperLower(account);
                        CallBack.ClearPosition(account, 1, 1, 0);
                    }) { IsBackground = true };
                    ThreadClearPosition.Start();
                    //中心日志提示
                    AlarmInfo infoUser = new AlarmInfo
                    {
                        A_PlugInName = PlugInName,
                        A_Account = account,
                        A_Mark = PlugInName + account + "clearHM" + DateTime.Now.ToString(),
                        A_Time = DateTime.Now.ToString(),
                        A_Content = "发送[清账户[" + account + "-" + name + "]所有仓位]指令"
                    };

                    CallBack.KNLogsWrite(LogEnum.文本日志, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, "清账户[" + account + "-" + name + "]所有仓位");
                    CallBack.set_AddAlarmMsg(infoUser.A_Mark, infoUser);
                }
            }
            catch (Exception ex)
            {
                // Failures before the worker starts are logged as exceptions; no message box is
                // shown.
                CallBack.KNLogsWrite(LogEnum.异常日志, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        //平选中
        private void miCloseSelected_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView.RowCount < 1 || gridView.FocusedRowHandle < 0) return;
                // CloseNum is the closable volume shown in the row. If it is not an integer, the
                // TryParse branch is skipped and the command ends without a message.
                string canCheng = gridView.GetFocusedRowCellValue("CloseNum").ToString();
                string instrumentId = gridView.GetFocusedRowCellValue("InstrumentID").ToString();
                string exchangeId = gridView.GetFocusedRowCellValue("ExchangeID").ToString();
                int canChengInt = 0;
                if (int.TryParse(canCheng, out canChengInt))
                {
                    if (canChengInt == 0)
                    {
                        MessageBox.Show("可平量为0，无法平仓", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string priceConditionFlag = "2";
                    double lastPrice = 0;
                    // GetVolume returns the volume to close and, through out parameters, the price
                    // mode and price for the order. A result of 0 sends no order and writes no
                    // log.
                    int selectCanChengInt = GetVolume(canCheng, instrumentId, out priceConditionFlag, out lastPrice);
                    if (selectCanChengInt != 0)
                    {
                        string account = gridView.GetFocusedRowCellValue("AccountID").ToString();
                        string direction = gridView.GetFocusedRowCellValue("Direction").ToString();
                        // Defaults to '1' when the hedge name is not recognised, unlike the
                        // take-profit handler, which leaves its flag empty.
                        char combHedgeFlag = '1';
                        string hedgeFlag = gridView.GetFocusedRowCellValue("HedgeFlag").ToString();
                        string openPrice = gridView.GetFocusedRowCellValue("OpenAvgPrice").ToString();
                        switch (hedgeFlag)
                        {
                            case "Speculation":
                                combHedgeFlag = '1';
                                break;
                            case "Arbitrage":
                                combHedgeFlag = '2';
                                break;
                            case "Hedge":
                                combHedgeFlag = '3';
                                break;
                        }
                        double openPriceDouble = 0d;
                        // If the open price text does not parse, 0 is passed on.
                        double.TryParse(openPrice, out openPriceDouble);
                        int totalVolume = 0;
                        int todayVolume = 0;
                        int yestodayVolume = 0;
                        // Fills total, today and yesterday volumes through ref parameters for this
                        // account, hedge flag, direction and instrument. The direction is sent as
                        // '1' for a long position and '0' otherwise.
                        CallBack.AccountInvestorOffset(account, combHedgeFlag, direction == "Buy" ? '1' : '0', instrumentId, openPriceDouble, ref totalVolume, ref todayVolume, ref yestodayVolume);
                        // The today volume decides how the close is split. Up to todayVolume goes
                        // out with offset code "3", and any remainder goes out with "1".
                        if (todayVolume > 0)
                        {
                            if (selectCanChengInt <= todayVolume)
                            {
                                // Price mode "2" sends a market order. Mode "1" sends a normal
                                // order with price 0 and flag '1'. Any other mode sends lastPrice
                                // with flag '0'.
                                if (priceConditionFlag == "2")
                                {
                                    CallBack.ReqMarketOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "3", selectCanChengInt, combHedgeFlag.ToString());
                                }
                                else if (priceConditionFlag == "1")
                                {
                                    CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "3", selectCanChengInt, 0d, combHedgeFlag.ToString(), '1', 0);
                                }
                                else
                                {
                                    CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "3", selectCanChengInt, lastPrice, combHedgeFlag.ToString(), '0', 0);
                                }
                            }
                            else
                            {
                                // Selected volume exceeds today's volume and is split in two. For
                                // 5 selected with 3 from today, 3 go out with "3" and 2 with "1",
                                // each in the same price mode.
                                if (priceConditionFlag == "2")
                                {
                                    CallBack.ReqMarketOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "3", todayVolume, combHedgeFlag.ToString());
                                    CallBack.ReqMarketOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "1", selectCanChengInt - todayVolume, combHedgeFlag.ToString());
                                }
                                else if (priceConditionFlag == "1")
                                {
                                    CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "3", todayVolume, 0, combHedgeFlag.ToString(), '1', 0);
                                    CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "1", (selectCanChengInt - todayVolume), 0, combHedgeFlag.ToString(), '1', 0);
                                }
                                else
                                {
                                    CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "3", todayVolume, lastPrice, combHedgeFlag.ToString(), '0', 0);
                                    CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "1", (selectCanChengInt - todayVolume), lastPrice, combHedgeFlag.ToString(), '0', 0);
                                }
                            }

                        }
                        else
                        {
                            // With no today volume, the whole selected amount goes out with offset
                            // code "1".
                            if (priceConditionFlag == "2")
                            {
                                CallBack.ReqMarketOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "1", selectCanChengInt, combHedgeFlag.ToString());
                            }
                            else if (priceConditionFlag == "1")
                            {
                                CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "1", selectCanChengInt, 0, combHedgeFlag.ToString(), '1', 0);
                            }
                            else
                            {
                                CallBack.ReqNormalOrderInsert(account, instrumentId, direction == "Buy" ? '1' : '0', "1", selectCanChengInt, lastPrice, combHedgeFlag.ToString(), '0', 0);
                            }
                        }


                        // The alarm text records account, instrument, direction label and the
                        // selected volume, not the split amounts actually sent.
                        AlarmInfo infoUser = new AlarmInfo
                        {
                            A_PlugInName = PlugInName,
                            A_Account = account,
                            A_Mark = PlugInName + account + "clearHM" + DateTime.Now.ToString(),
                            A_Time = DateTime.Now.ToString(),
                            A_Content = "发送[平选中]指令，账户：" + account + " 合约：" + instrumentId + " 方向：" + FuncHelper.get_BuyOrSell(direction) + " 手数：" + selectCanChengInt
                        };
                         
                        CallBack.KNLogsWrite(LogEnum.文本日志, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, "平选中仓位 账户："
                            + account + " 合约：" + instrumentId + " 方向：" + FuncHelper.get_BuyOrSell(direction) + " 手数：" + selectCanChengInt);
                        CallBack.set_AddAlarmMsg(infoUser.A_Mark, infoUser);
                    }
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.异常日志, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }


        /// <summary>
        /// Plugin identity text comes from the project resources; it also prefixes the alarm marks
        /// built above.
        /// </summary>
        public string PlugInName
        {
            get { return Resources.PlugInName; }
        }

        public string Version
        {
            get { return Resources.PlugInVersion; }
        }

        public string Description
        {
            get { return Resources.PlugInDescription; }
        }

        /// <summary>
        /// The host receives this control itself as the plugin's main UI.
        /// </summary>
        public object MainControl
        {
            get { return this; }
        }
    }
}
