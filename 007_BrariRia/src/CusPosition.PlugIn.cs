/*
 * Sends close-position orders and whole-account clears from a position grid's docking buttons, and
 * connects that grid to the host through the plate and plug-in interfaces. Initialize takes the
 * host callback, loads or creates the grid's XML configuration, resolves computed-column formulas,
 * builds the grid and then asks the host for the message types it needs. PushTypeData then writes
 * pushed values into rows found by key in the shared dicSource map, moving onto the UI thread when
 * needed. UnInitialize writes the grid summaries and configuration back and merges this plug-in's
 * profit-loss conditions into the shared file. Style settings come from a default file or from
 * another plug-in and are reapplied to the grid each time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BralezaIPlugIn;
using BralezaIPlugIn.IModule;
using BralezaIPlugIn.IFactory;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using BrariRia.Properties;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using System.Threading;

namespace BrariRia
{
    public partial class CusPosition : UserControl, IPlate, IPlugIn
    {
        #region IPlugIn 成员

        /// <summary>
        /// 平持仓操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dp_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
        {
            // The button is identified by the text of its Tag. Every branch runs inside this try,
            // so an exception, such as a null cell value reaching ToString, is logged as an error
            // and the click does nothing further.
            try
            {
                if (e.Button.Properties.Tag.ToString() == "CloseSelected")//平持仓操作
                {
                    // A focused row handle below zero means no data row is focused, for example in
                    // an empty grid, so no order can be built.
                    if (this.gridView.RowCount < 1 || this.gridView.FocusedRowHandle < 0)
                        return;
                    string vol = this.gridView.GetFocusedRowCellValue("CloseNum").ToString();
                    string InstrumentID = this.gridView.GetFocusedRowCellValue("InstrumentID").ToString();
                    string ExchangeID = this.gridView.GetFocusedRowCellValue("ExchangeID").ToString();
                    // CloseNum must parse as an integer; if it does not, the whole branch is
                    // skipped without a message or a log entry.
                    int _vol = 0;
                    if (int.TryParse(vol, out _vol))
                    {
                        if (_vol == 0)
                        {
                            MessageBox.Show("可平量为0，无法平仓", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        // GetVolume overwrites flag and temp. The volume it returns, not CloseNum,
                        // is what gets ordered, and a zero from it cancels the close without a
                        // message.
                        string flag = "2";
                        double temp = 0;
                        int volume = GetVolume(vol, InstrumentID, out flag, out temp);
                        if (volume == 0)
                        {
                            return;
                        }
                        string account = this.gridView.GetFocusedRowCellValue("AccountID").ToString();
                        string buyOrsell = this.gridView.GetFocusedRowCellValue("Direction").ToString();
                        // The hedge flag text maps to '1', '2' or '3'; any other text keeps the
                        // default '1', the same as Speculation.
                        char Offset='1';
                        string price = this.gridView.GetFocusedRowCellValue("OpenAvgPrice").ToString();
                        switch (this.gridView.GetFocusedRowCellValue("HedgeFlag").ToString())
                        {
                            case "Speculation":
                                Offset = '1';
                                break;
                            case "Arbitrage":
                                Offset = '2';
                                break;
                            case "Hedge":
                                Offset = '3';
                                break;
                            default:
                                break;
                        }
                        // If OpenAvgPrice does not parse, Price stays 0 for the offset query
                        // below.
                        double Price = 0;
                        double.TryParse(price, out Price);
                        // Of the three counts filled by the offset query, only the second steers
                        // the order split; the other two are not read here.
                        int _canclevolume = 0;
                        int _cancloseVolume = 0;
                        int _clostTodayVolume = 0;
                        // The direction text "Buy" becomes '1' and any other text becomes '0';
                        // every order call below repeats the same mapping.
                        CallBack.AccountInvestorOffset(account, Offset, buyOrsell == "Buy" ? '1' : '0', InstrumentID, Price, ref _canclevolume, ref _cancloseVolume, ref _clostTodayVolume);
                        // There are three cases. If the whole volume fits within a positive
                        // closable count, it goes out as one order with "3". If it exceeds that
                        // count, it is split. If the count is zero or less, one order with "1" is
                        // sent. Within each case flag picks the call: "2" sends a market order,
                        // "1" sends a normal order with price 0 and '1', and any other value sends
                        // a normal order at price temp with '0'.
                        if (_cancloseVolume > 0)
                        {
                            if (volume <= _cancloseVolume)
                            {
                                if (flag == "2")
                                {
                                    ((ITrader)CallBack).ReqMarketOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "3", volume, Offset.ToString());

                                }
                                else if (flag == "1")
                                {
                                    ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "3", volume, 0, Offset.ToString(), '1', 0);

                                }
                                else
                                {
                                    ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "3", volume, temp, Offset.ToString(), '0', 0);

                                }
                            }
                            else
                            {
                                // Split example: volume 5 with _cancloseVolume 3 sends 3 lots with
                                // "3" and the remaining 2 lots with "1". Both orders use the same
                                // flag-chosen call and price.
                                if (flag == "2")
                                {
                                    ((ITrader)CallBack).ReqMarketOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "3", _cancloseVolume, Offset.ToString());
                                    ((ITrader)CallBack).ReqMarketOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "1", volume - _cancloseVolume, Offset.ToString());
                                }
                                else if (flag == "1")
                                {
                                    ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "3", _cancloseVolume, 0, Offset.ToString(), '1', 0);
                                    ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "1", volume - _cancloseVolume, 0, Offset.ToString(), '1', 0);
                                }
                                else
                                {
                                    ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "3", _cancloseVolume, temp, Offset.ToString(), '0', 0);
                                    ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "1", volume - _cancloseVolume, temp, Offset.ToString(), '0', 0);
                                }
                            }
                        }
                        else
                        {
                            if (flag == "2")
                            {
                                ((ITrader)CallBack).ReqMarketOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "1", volume, Offset.ToString());
                            }
                            else if (flag == "1")
                            {
                                ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "1", volume, 0, Offset.ToString(), '1', 0);

                            }
                            else
                            {
                                ((ITrader)CallBack).ReqNormalOrderInsert(account, InstrumentID, buyOrsell == "Buy" ? '1' : '0', "1", volume, temp, Offset.ToString(), '0', 0);

                            }

                        }
                        // The alarm and the debug log record the requested volume even when it
                        // went out as two orders. They are written only after the order calls have
                        // returned.
                        AlarmInfo pop = new AlarmInfo();
                        pop.A_PlugInName = PlugInName;
                        pop.A_Account = account;
                        // The mark joins the plug-in name, the account, the fixed text "clearHM"
                        // and the current time as text. Two clicks for the same account that
                        // produce the same time text therefore give the same mark.
                        pop.A_Mark = PlugInName + account + "clearHM" + DateTime.Now.ToString();
                        pop.A_Time = DateTime.Now.ToString();
                        pop.A_Content = "发送[平选中]指令，账户：" + account + " 合约：" + InstrumentID + " 方向：" + FuncHelper.get_BuyOrSell(buyOrsell) + " 手数：" + volume;
                        CallBack.KNLogsWrite(LogEnum.DebugLog, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, "平选中仓位 账户：" + account + " 合约：" + InstrumentID + " 方向：" + FuncHelper.get_BuyOrSell(buyOrsell) + " 手数：" + volume);
                        CallBack.set_AddAlarmMsg(pop.A_Mark, pop);
                    }

                }
                else if (e.Button.Properties.Tag.ToString() == "CloseAll")//全平仓位
                {
                    if (this.gridView.RowCount <= 0)
                        return;
                    // The default button is No (Button2), so pressing Enter on the prompt clears
                    // nothing.
                    if (MessageBox.Show("是否要清全部仓位?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Account IDs are read here on the UI thread, one per row, so the worker
                        // never touches the grid. An account with several position rows appears
                        // several times in the list.
                        var allAccount = new List<string>();
                        for (int i = 0; i < this.gridView.RowCount; i++)
                        {
                            string account = this.gridView.GetRowCellValue(i, "AccountID").ToString();
                            allAccount.Add(account);
                        }
                        // The new thread is stored in ThreadClearPosition, which a later
                        // single-account clear joins before it starts its own work.
                        ThreadClearPosition = new Thread(() =>
                        {
                            // completeAccounts removes duplicates. For rows A, B, A, B the worker
                            // cancels orders and clears positions for A and then for B, once each,
                            // in the order first seen.
                            var completeAccounts = new List<string>();
                            for (int i = 0; i < allAccount.Count; i++)
                            {
                                var item = allAccount[i];
                                if (!completeAccounts.Contains(item))
                                {
                                    // For each account the cancel call runs before the clear call,
                                    // and the next account starts only after both have returned.
                                    CallBack.CancelUserOrderNotUpperLower(item);
                                    ((ITrader)CallBack).ClearPosition(item, 1, 1, 0);
                                    completeAccounts.Add(item);
                                }

                            }

                        });
                        // As a background thread it does not keep the process alive on exit. The
                        // alarm and log below are written right after Start, before the clearing
                        // has finished.
                        ThreadClearPosition.IsBackground = true;
                        ThreadClearPosition.Start();
                        AlarmInfo pop = new AlarmInfo();
                        pop.A_PlugInName = PlugInName;
                        pop.A_Account = "";
                        // Unlike the per-account marks, this mark has no account part.
                        pop.A_Mark = PlugInName + "clearHM" + DateTime.Now.ToString();
                        pop.A_Time = DateTime.Now.ToString();
                        pop.A_Content = "发送[全部清仓]指令";
                        CallBack.KNLogsWrite(LogEnum.DebugLog, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, "清所有仓位.");
                        CallBack.set_AddAlarmMsg(pop.A_Mark, pop);
                    }
                }
                else if (e.Button.Properties.Tag.ToString() == "CloseUser")//用户指令
                {
                    if (this.gridView.RowCount < 1 || this.gridView.FocusedRowHandle < 0)
                        return;
                    // The account and its name are captured now, so the worker clears the account
                    // that was focused at confirmation even if focus moves later.
                    string account = this.gridView.GetFocusedRowCellValue("AccountID").ToString();
                    string accountName = this.gridView.GetFocusedRowCellValue("AccountName").ToString();
                    if (MessageBox.Show("是否要清账户[" + account + "-" + accountName + "]所有仓位?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // A running clear from an earlier action is left to finish before the
                        // single-account clear runs, so only the newest thread is held in the
                        // field.
                        Thread previousClear = ThreadClearPosition;
                        // The join happens inside the new thread, so the UI thread is not blocked
                        // while the earlier clear finishes.
                        ThreadClearPosition = new Thread(() =>
                        {
                            if (previousClear != null)
                            {
                                previousClear.Join();
                            }
                            CallBack.CancelUserOrderNotUpperLower(account);
                            ((ITrader)CallBack).ClearPosition(account, 1, 1, 0);
                        });
                        ThreadClearPosition.IsBackground = true;
                        ThreadClearPosition.Start();
                        AlarmInfo pop = new AlarmInfo();
                        pop.A_PlugInName = PlugInName;
                        pop.A_Account = account;
                        pop.A_Mark = PlugInName + account + "clearHM" + DateTime.Now.ToString();
                        pop.A_Time = DateTime.Now.ToString();
                        pop.A_Content = "发送[清账户[" + account + "-" + accountName + "]所有仓位]指令";
                        CallBack.KNLogsWrite(LogEnum.DebugLog, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, "清账户[" + account + "-" + accountName + "]所有仓位.");
                        CallBack.set_AddAlarmMsg(pop.A_Mark, pop);
                    }
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.ErrorLog, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// Reloads the default style sections and applies the whole configuration to the grid
        /// again; column settings are left unchanged.
        /// </summary>
        public void set_DefaultStyle()
        {
            CopyDefaultStyle();
            this.set_Grid(gridControl, gridView, PlugInConfig);
        }

        #region IPlate 成员
        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="callback"></param>
        public void Initialize(ICallBackBase callback)
        {


            // The callback is cast with as, so a host callback that is not an IPositionCallBack
            // leaves CallBack null.
            this.CallBack = callback as IPositionCallBack;
            try
            {
                // The handle is created up front because PushTypeData writes nothing until
                // IsHandleCreated is true, and Invoke needs a handle.
                if (!this.IsHandleCreated)
                {
                    this.CreateHandle();
                }
                // An existing configuration is loaded, its column order normalised by
                // SortColumnIndex and written straight back, so the saved file matches what the
                // grid will use.
                if (File.Exists(Resources.ConfigPath + "/" + Resources.PlugInName + ".xml"))
                {
                    this.PlugInConfig = XmlHelper.XmlDeserializeFromFile<PlugInConfig>(Resources.ConfigPath + @"\" + Resources.PlugInName + ".xml");
                    SortColumnIndex();
                    XmlHelper.XmlSerializeToFile(this.PlugInConfig, Resources.ConfigPath + @"\" + Resources.PlugInName + ".xml");
                }
                else
                {
                    // Without a saved file, a new configuration is built from the default columns
                    // and the default style and then saved, so the next start takes the first
                    // branch.
                    this.PlugInConfig.Descriptions = Resources.PlugInName;
                    this.PlugInConfig.SubGridView.Name = Resources.PlugInName;
                    this.PlugInConfig.SubGridView.DisplayName = Resources.PlugInDescription;
                    set_DefaultColumn(this.PlugInConfig);
                    CopyDefaultStyle();
                    XmlHelper.XmlSerializeToFile(this.PlugInConfig, Resources.ConfigPath + @"\" + Resources.PlugInName + ".xml");
                }
                // The profit-parameter and trade-parameter files are optional; when either is
                // absent, its field keeps whatever value it already had.
                if (File.Exists(Resources.Config + "/" + Resources.ProfitParams_Path + ".xml"))
                {
                    this._ProfitParams = XmlHelper.XmlDeserializeFromFile<ProfitConfig>(Resources.Config + @"\" + Resources.ProfitParams_Path + ".xml");
                }
                // Two passes are needed. Every computed column (ColumnType "2") is registered by
                // name first, so the second pass can replace a bracketed reference to any other
                // computed column, wherever that column sits in the list.
                foreach (LorsaTra.Module.Grid.Column item in this.PlugInConfig.SubGridView.Columns)
                {
                    if (item.ColumnType.Equals("2"))
                    {
                        formulas.Add(item.Name, item.ColumnValue.ComputeField);
                    }
                }
                foreach (LorsaTra.Module.Grid.Column item in this.PlugInConfig.SubGridView.Columns)
                {
                    if (item.ColumnType.Equals("2"))
                    {
                        // RepField is the formula with its [Name] references replaced through the
                        // formulas map. ParamList holds the parameters then found in that result.
                        item.ColumnValue.RepField = StrOperation.RepToValueParam(item.ColumnValue.ComputeField, formulas, '[', ']');
                        item.ColumnValue.ParamList = StrOperation.FindParam(item.ColumnValue.RepField);
                    }
                    // AccountAlarms is cleared and rebuilt from Alarm, keyed by AccountName, so
                    // the lookup always matches the loaded alarm list.
                    item.AccountAlarms.Clear();
                    foreach (var k in item.Alarm)
                    {
                        item.AccountAlarms.Add(k.AccountName, k);
                    }
                }
      
                if (File.Exists(Resources.Config + "/" + Resources.ConfigTradeParamFile + ".xml"))
                {
                    tradeParam = XmlHelper.XmlDeserializeFromFile<TradeParam>(Resources.Config + @"\" + Resources.ConfigTradeParamFile + ".xml");
                }
                // The menu, grid style, data table and grid columns are all set up before any
                // subscription is requested, so the grid exists before pushed data is asked for.
                set_Menu();
                set_Grid(gridControl, gridView, PlugInConfig);
                reg_DataTable();
                set_GridColumn();
                // These requests and the list returned by Subscription are not the same set. For
                // example, OrdersUpdate is listed there but not requested here, while the
                // instrument and login responses are requested here only.
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.KNApiEnumMsgType_QueryInstrument_Rsp, this);//合约（乘数、最小变动价位）
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.KNApiEnumMsgType_QueryLogin_Rsp, this);//登录信息（止损止盈单的报单引用）
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.InstrumentPositionUpdate, this);//持仓更新
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.Rtn_KN_ParkPutOnfile, this);
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.InvestorNetValueUpdate, this);//净值更新
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.Rtn_KN_BlankQuant, this);//浮动盈亏
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.Rtn_KN_CancelArbitrageOrder, this);//取消套利单触发信息
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.AccountPositionInfomation, this);//持仓初始化
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.InitInvestor, this);//交易账户初始化
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.Rtn_New_ForQuote, this);//核心询价和对价回报推送
             
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.ErrorLog, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }


        }
        /// <summary>
        /// 主动方识别自身接受数据类型
        /// </summary>
        /// <returns></returns>
        public List<KNApiEnumMsgType> Subscription()
        {
            // Builds a new list on each call, naming the message types this plug-in accepts.
            return new List<KNApiEnumMsgType>() {
                 LorsaTra.Trade.KNMessage.KNApiEnumMsgType.InstrumentPositionUpdate,//持仓更新
                 LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Rtn_KN_ParkPutOnfile,
                 LorsaTra.Trade.KNMessage.KNApiEnumMsgType.OrdersUpdate,//挂单  
                 LorsaTra.Trade.KNMessage.KNApiEnumMsgType.InvestorNetValueUpdate,//净值更新
                 LorsaTra.Trade.KNMessage.KNApiEnumMsgType.TradesUpdate,//成交单更新
                 LorsaTra.Trade.KNMessage.KNApiEnumMsgType.AccountMoneyUpdate,//资金更新
                 LorsaTra.Trade.KNMessage.KNApiEnumMsgType.InvestorAccount,//投资者账户
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Rtn_KN_BlankQuant,//浮动盈亏
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Rtn_KN_CancelArbitrageOrder,//取消套利单触发信息
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.RtnTransUsdExchangeRate,//外汇牌价
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.InitInvestor,
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Rtn_New_ForQuote,//核心询价和对价回报推送
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.ForQuote,
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Rtn_SmartOrder,//智能单
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Rtn_KN_MixTradeParkedOrder,//套利委托单信息推送（组合转让）
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.InstrumentSwap,//汇率调整
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Exchange,//添加交易所
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.Rtn_KN_QuotInfolasPrice,//推送行情
                  LorsaTra.Trade.KNMessage.KNApiEnumMsgType.KNApiEnumMsgType_ShortCutKey_Push//交易参数变更
            };
        }

        #endregion

        /// <summary>
        /// The default file is read on every call. Only the skin and the grid's style sections are
        /// taken from it, assigned as the freshly deserialized objects.
        /// </summary>
        private void CopyDefaultStyle()
        {
            PlugInConfig e = XmlHelper.XmlDeserializeFromFile<PlugInConfig>(Resources.DefaultConfig_Path);
            this.PlugInConfig.Skin = e.Skin;
            this.PlugInConfig.SubGridView.ContentStyle = e.SubGridView.ContentStyle;
            this.PlugInConfig.SubGridView.FooterPanel = e.SubGridView.FooterPanel;
            this.PlugInConfig.SubGridView.GridParam = e.SubGridView.GridParam;
            this.PlugInConfig.SubGridView.HeaderStyle = e.SubGridView.HeaderStyle;
            this.PlugInConfig.SubGridView.Other = e.SubGridView.Other;
            this.PlugInConfig.SubGridView.RowHideSelectedStyle = e.SubGridView.RowHideSelectedStyle;
            this.PlugInConfig.SubGridView.RowSelectedStyle = e.SubGridView.RowSelectedStyle;
        }


        public void UnInitialize()
        {
            // SaveSummary runs first so that the summaries currently set on the grid are in
            // PlugInConfig when it is serialized.
            SaveSummary();
            XmlHelper.XmlSerializeToFile(this.PlugInConfig, Resources.ConfigPath + @"\" + Resources.PlugInName + ".xml");
            // The profit-loss file is shared. Entries for users in Investors are replaced by
            // ProfitLossconfig.IGs, and entries for other users are kept.
            ProfitConditions XmlProfitLoss = XmlHelper.XmlDeserializeFromFile<ProfitConditions>(Resources.Config + "\\" + Resources.ProfitLoss_Path + ".xml");
            // Matches are gathered first and removed in a second loop, so IGs is not changed while
            // foreach walks it. Example: the file holds users A, B and C, Investors holds A and B,
            // and ProfitLossconfig holds only A. The file is saved with C and the new A, and B's
            // entry is dropped.
            List<ProfitCondition> All = new List<ProfitCondition>();
            foreach (ProfitCondition item in XmlProfitLoss.IGs)
            {
                if (Investors.ContainsKey(item.UserID))
                {
                    All.Add(item);
                }
            }
            foreach (var item in All)
            {
                XmlProfitLoss.IGs.Remove(item);
            }
            foreach (var item in ProfitLossconfig.IGs)
            {
                XmlProfitLoss.IGs.Add(item);
            }
            XmlHelper.XmlSerializeToFile(XmlProfitLoss, Resources.Config + "\\" + Resources.ProfitLoss_Path + ".xml");
        }
        /// <summary>
        /// Copies summary settings from the grid into the configuration by column name. Grid
        /// columns with no configuration entry of that name are skipped, and a matched column's
        /// saved summaries are replaced, not appended to.
        /// </summary>
        private void SaveSummary()
        {
            for (int i = 0; i < this.gridView.Columns.Count; i++)
            {

                if (this.PlugInConfig.SubGridView[this.gridView.Columns[i].Name] != null)
                {
                    this.PlugInConfig.SubGridView[this.gridView.Columns[i].Name].Summarys.Clear();
                    for (int j = 0; j < this.gridView.Columns[i].Summary.Count; j++)
                    {
                        // Each summary is stored as its type name plus a format that
                        // InitSummaryFormat derives from the summary type and the column's
                        // configured data type.
                        this.PlugInConfig.SubGridView[this.gridView.Columns[i].Name].Summarys.Add(new ColumnSummary
                        {
                            Summary = this.gridView.Columns[i].Summary[j].SummaryType.ToString(),
                            SummaryFormat = InitSummaryFormat(this.gridView.Columns[i].Summary[j].SummaryType, this.PlugInConfig.SubGridView[this.gridView.Columns[i].Name].DataType),
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 更新表格
        /// </summary>
        public void PushTypeData(object data, string mark, string colName)
        {

            // Writes one cell of the row registered under mark in dicSource; an unknown mark
            // changes nothing.
            try
            {
                // Before the handle exists nothing is written, and the value is dropped rather
                // than queued.
                if (!this.IsHandleCreated)
                    return;
                if (gridControl.InvokeRequired)
                {
                    // Invoke is synchronous, so a caller on another thread waits until the UI
                    // thread has written the value.
                    gridControl.Invoke(new Action(() =>
                    {
                        DataRow row;
                        // Both paths take the lock on dicSource around the lookup and the write,
                        // so they share the same guard.
                        lock (dicSource)
                        {
                            if (dicSource.TryGetValue(mark, out row))
                            {
                                // BeginEdit and EndEdit bracket the write, so the row's change
                                // events are raised when the edit ends.
                                row.BeginEdit();
                                row[colName] = data;
                                row.EndEdit();
                            }
                        }
                    }));
                    return;
                }
                DataRow temp;
                lock (dicSource)
                {
                    if (dicSource.TryGetValue(mark, out temp))
                    {
                        temp.BeginEdit();
                        temp[colName] = data;
                        temp.EndEdit();
                    }
                }

            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.ErrorLog, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// data[i] goes into column colName[i]. colName needs at least as many entries as data;
        /// extra names are ignored, and a shorter colName raises an exception that is logged below.
        /// </summary>
        public void PushTypeData(object[] data, string mark, string[] colName)
        {
            try
            {
                if (!this.IsHandleCreated)
                    return;
                if (gridControl.InvokeRequired)
                {
                    gridControl.Invoke(new Action(() =>
                    {
                        DataRow _row;
                        lock (dicSource)
                        {
                            if (dicSource.TryGetValue(mark, out _row))
                            {
                                // One BeginEdit/EndEdit pair covers all the columns, so the row's
                                // change is raised once rather than once per column.
                                _row.BeginEdit();
                                for (int i = 0; i < data.Count(); i++)
                                {
                                    _row[colName[i]] = data[i];
                                }
                                _row.EndEdit();
                            }
                        }
                    }));
                    return;
                }
                DataRow _temp;
                lock (dicSource)
                {
                    if (dicSource.TryGetValue(mark, out _temp))
                    {
                        _temp.BeginEdit();
                        for (int i = 0; i < data.Count(); i++)
                        {
                            _temp[colName[i]] = data[i];
                        }
                        _temp.EndEdit();
                    }
                }

            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.ErrorLog, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 移除汇损预警
        /// </summary>
        /// <param name="mark"></param>
        /// <param name="key"></param>
        /// <param name="colName"></param>
        public void RemoveExchangeAlarm(string mark, string key, string colName)
        {

        }
        /// <summary>
        /// 其他插件推送样式
        /// </summary>
        /// <param name="plugin"></param>
        public void set_AppiontStyle(PlugInConfig plugin)
        {

            // Copy() gives this plug-in its own style objects, so later edits to the sender's
            // configuration do not alter this one. The grid is then restyled and the file saved at
            // once.
            this.PlugInConfig.Skin = plugin.Skin.Copy();
            this.PlugInConfig.SubGridView.ContentStyle = plugin.SubGridView.ContentStyle.Copy();
            this.PlugInConfig.SubGridView.FooterPanel = plugin.SubGridView.FooterPanel.Copy();
            this.PlugInConfig.SubGridView.GridParam = plugin.SubGridView.GridParam.Copy();
            this.PlugInConfig.SubGridView.HeaderStyle = plugin.SubGridView.HeaderStyle.Copy();
            this.PlugInConfig.SubGridView.Other = plugin.SubGridView.Other.Copy();
            this.PlugInConfig.SubGridView.RowHideSelectedStyle = plugin.SubGridView.RowHideSelectedStyle.Copy();
            this.PlugInConfig.SubGridView.RowSelectedStyle = plugin.SubGridView.RowSelectedStyle.Copy();
            this.set_Grid(gridControl, gridView, PlugInConfig);
            XmlHelper.XmlSerializeToFile(this.PlugInConfig, Resources.ConfigPath + @"\" + Resources.PlugInName + ".xml");
        }
    }
}
