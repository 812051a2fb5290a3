/*
 * Lets the user split the closable lots of one position, identified by user, instrument, direction
 * and hedge flag, into grid rows that each carry a stop-loss, floating stop, take-profit price and
 * validity, and saves the priced rows as ProfitCondition entries. The constructor copies the
 * caller's ProfitConditions, stores the position data and subscribes to the static CusPosition
 * price and position events. Load sets up the editors and fills the grid either from the stored
 * conditions of this position or from one unpriced row holding every closable lot. Volume edits,
 * refused prices, option switches and delete each build a new dtTable, size its rows from
 * _CloseNum and bind it to gridControl1. With rows present, Save runs panduan, replaces this
 * position's entries in _SetProfitLoss with the priced rows and returns DialogResult.OK. A
 * position-volume event either trims rows through RemoveProfit and RecursionRemove or appends the
 * new lots as an unpriced row.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using LorsaTra;
using BralezaIPlugIn;
using LorsaTra.Module.Config;
using System.Threading;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress;
using DevExpress.XtraGrid.Views.Base;

namespace BrariRia
{
    public partial class SetProfitLoss : Form
    {

        #region 声明区
        /// <summary>
        /// Host callback used to write log lines through KNLogsWrite and to query prices through
        /// getPriceFromMarketData. Only the parameterized constructor assigns it, and Load, Save
        /// and the decrease path of MarketPositionsDoingg call through it, so the form has to be
        /// created with that constructor.
        /// </summary>
        BralezaIPlugIn.IFactory.IPositionCallBack CallBack;
        /// <summary>
        /// Read from the plug-in XML file in Load and again when the position grows. Only
        /// DefaultValidFlag is used: 0 selects "今日有效" and any other value selects "永久有效".
        /// </summary>
        LorsaTra.Module.Config.ProfitConfig _ProfitConfig;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string _UserID = "";
        /// <summary>
        /// 合约号
        /// </summary>
        public string _InstrumentID = "";
        /// <summary>
        /// 方向
        /// </summary>
        public string _Direction = "";
        /// <summary>
        /// 持仓类型
        /// </summary>
        public string _CombHedgeFlag = "";
        /// <summary>
        /// 默认有效期类型
        /// </summary>
        public string _DefaultValidFlag = "";
        /// <summary>
        /// 平仓量
        /// </summary>
        public int _CloseNum;
        /// <summary>
        /// 单位变化量
        /// </summary>
        public int _nudVolum;
        /// <summary>
        /// 标注
        /// </summary>
        public int ittt;
        /// <summary>
        /// 最新价
        /// </summary>
        public double _LastPrice;
        /// <summary>
        /// 参考价格
        /// </summary>
        public double _BasePrice;
        /// <summary>
        /// 通知标志
        /// </summary>
        public bool Open;
        /// <summary>
        /// 最小变动价位
        /// </summary>
        public double _PriceTick = 1;
        /// <summary>
        /// 是否已触发
        /// </summary>
        public bool _IsStart;
        /// <summary>
        /// Scratch set used only when the position volume changes. The grid rows are copied into
        /// it, RecursionRemove trims its entries in place, and the entries that are left go back to
        /// the grid and, when priced, into _SetProfitLoss. A new instance replaces it at the start
        /// of each such change.
        /// </summary>
        LorsaTra.Module.Config.ProfitConditions SetProfitLoss_new = new LorsaTra.Module.Config.ProfitConditions();
        /// <summary>
        /// Receives the price returned by the 'U' query in Load, converted to decimal.
        /// </summary>
        public decimal linshishuju;
        /// <summary>
        /// Working set of conditions this form edits, filled in the constructor from
        /// ProfitLoss.Copy(). Entries are matched to this position by UserID, InstrumentID,
        /// Direction and HedgeFlag. Save and volume changes remove every matching entry before
        /// adding new ones, so entries of other positions are left as they are.
        /// </summary>
        public LorsaTra.Module.Config.ProfitConditions _SetProfitLoss;
        /// <summary>
        /// Current data source of gridControl1. Code never edits it row by row: each change builds
        /// a new table with the six columns whose names match the FieldName values of the grid
        /// columns, fills it and rebinds it. Volume is a string column, which is why reads of it go
        /// through Convert.ToInt32.
        /// </summary>
        System.Data.DataTable dtTable = new System.Data.DataTable();
        /// <summary>
        /// Shared scratch object reused by most methods while turning grid rows into conditions.
        /// Each use assigns a new instance before filling it, so objects already added to a list
        /// are not overwritten by the next row.
        /// </summary>
        LorsaTra.Module.Config.ProfitCondition _profitLoss;
        /// <summary>
        /// Filled in Load with copies of the stored conditions for this position, which then become
        /// the first grid rows. Two branches of gridView1_CellValueChanged declare locals with the
        /// same name that hide this field inside them.
        /// </summary>
        List<ProfitCondition> ProfitConditionNum2 = new List<ProfitCondition>();
        /// <summary>
        /// Starts signaled. Pressing a mouse button over the grid resets it and releasing the
        /// button sets it again, so a thread waiting on it blocks while a button is held down on
        /// the grid.
        /// </summary>
        public AutoResetEvent uiEvent = new AutoResetEvent(true);
        /// <summary>
        /// Number of decimal digits in _PriceTick, computed at the end of Load and used as the
        /// rounding precision of prices in Save. It stays 0 for whole-number ticks, so prices are
        /// then rounded to integers.
        /// </summary>
        public int SelectNum;
        /// <summary>
        /// Set by Content to "买入" for a Buy position and to "卖出" for any other direction; used in
        /// the header label.
        /// </summary>
        public string label_D=""; //标签 卖or买
        /// <summary>
        /// Set by Content from _CombHedgeFlag and inserted into the header label and into each log
        /// line written on save or after a position decrease.
        /// </summary>
        public string CombHedge_D=""; //持仓类型
        #endregion
        /// <summary>
        /// Creates the form without building its controls, without event subscriptions and without
        /// a callback. Only the parameterized constructor runs InitializeComponent and Content.
        /// </summary>
        public SetProfitLoss()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userID">用户</param>
        /// <param name="instrumentID">合约</param>
        /// <param name="combHedgeFlag">持仓类型</param>
        /// <param name="direction">交易方向</param>
        /// <param name="closeNum">可平量</param>
        /// <param name="lastprice">最新价</param>
        /// <param name="ProfitLoss">止盈止损结构体</param>
        /// <param name="Pricetick">最小变动价位</param>
        /// <param name="NudVolum"></param>
        /// <param name="callBack"></param>
        public SetProfitLoss(string userID, string instrumentID, string combHedgeFlag, string direction, int closeNum, double lastprice, LorsaTra.Module.Config.ProfitConditions ProfitLoss, double Pricetick, int NudVolum, BralezaIPlugIn.IFactory.IPositionCallBack callBack)
        {
            // Identity of the position this form serves. Each condition lookup and each incoming
            // position event is matched against these four values.
            _UserID = userID;
            _InstrumentID = instrumentID;
            _Direction = direction;
            _CombHedgeFlag = combHedgeFlag;
            // Total closable lots. Load caps the volume editor at this value and the regrouping
            // code sizes rows against it; MarketPositionsDoingg updates it after each volume
            // change.
            _CloseNum = closeNum;
            // Stores the result of ProfitLoss.Copy(); all later removals and additions of
            // conditions go to this stored object.
            this._SetProfitLoss = ProfitLoss.Copy();
            _LastPrice = lastprice;
            // Price step used by the price editors and for snapping typed prices in
            // ispin_EditValueChanging; its decimal places also set SelectNum. The field starts at
            // 1 but is overwritten here.
            _PriceTick = Pricetick;
            // Fixed at the price seen when the form opened. It becomes BasePrice of the conditions
            // rebuilt after a position decrease, while Save uses the price shown in label_NewPrice
            // at that moment.
            _BasePrice = lastprice;
            // Group size used by the "默认手数" option and by delete in that mode. A value of 0 makes
            // those paths show a message and switch to the "自动" option.
            _nudVolum = NudVolum;
            CallBack = callBack;
            // Gate for MarketPositionsDoingg. FormClosing clears it, so position events that
            // arrive after the form closes are ignored.
            Open = true;
            // Subscriptions to static events: MarketDoing keeps the displayed last price current,
            // and MarketPositionsDoingg reacts to changes of the position volume.
            CusPosition.evt_MarketDoing += new CusPosition.MarketDoing(MarketDoing);
            CusPosition.evt_PositionsDoingg += new CusPosition.PositionsDoing(MarketPositionsDoingg);
            // Controls must exist before Content runs, because Content writes label1 and
            // label_NewPrice.
            InitializeComponent();
            Content();

        }

        /// <summary>
        /// 持仓量变化时，同步调整止损止盈设置
        /// </summary>
        /// <param name="UserID"></param>
        /// <param name="instrument"></param>
        /// <param name="num"></param>
        /// <param name="Direction"></param>
        /// <param name="HedgeFlag"></param>
        /// <param name="IsStart"></param>
        public void MarketPositionsDoingg(string UserID, string instrument, int num, string Direction, string HedgeFlag,bool IsStart)
        {
            // Acts only while the form is open and only for events about this exact position.
            // Events for any other user, instrument, direction or hedge flag are ignored.
            if (Open == true && UserID == _UserID && instrument == _InstrumentID && Direction == _Direction && HedgeFlag == _CombHedgeFlag)
            {
                // Stored so RemoveProfit can pick its sort order; the value comes straight from
                // the event.
                _IsStart = IsStart;
                // With no closable volume left, the grid keeps its columns but gets no rows. Every
                // stored condition of this user for this instrument, direction and hedge flag is removed.
                if (num == 0)
                {
                    List<ProfitCondition> dd = new List<ProfitCondition>();
                    gridControl1.DataSource = null;
                    dtTable = new System.Data.DataTable();
                    dtTable.Columns.Add("SetTDateime", typeof(string));
                    dtTable.Columns.Add("Volume", typeof(string));
                    dtTable.Columns.Add("LossPrice", typeof(double));
                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                    dtTable.Columns.Add("Validity", typeof(string));
                    gridControl1.DataSource = dtTable;
                    // Matching entries are gathered first and removed afterwards, so
                    // _SetProfitLoss.IGs is not modified while it is being enumerated.
                    foreach (ProfitCondition item in _SetProfitLoss.IGs)
                    {
                        if (item.UserID == _UserID && item.InstrumentID == _InstrumentID && item.Direction == _Direction && item.HedgeFlag == _CombHedgeFlag)
                        {
                            dd.Add(item);
                        }
                    }
                    if (dd.Count > 0)
                    {
                        foreach (ProfitCondition item in dd)
                        {
                            _SetProfitLoss.IGs.Remove(item);
                        }
                    }
                    // With _CloseNum at 0, the option handlers skip regrouping, and delete either
                    // leaves the grid as it is or binds an empty table.
                    _CloseNum = 0;
                }
                else
                {
                    // Lots still open: every stored entry for this position is removed first. Only
                    // the decrease branch writes conditions back. After an increase, or when the
                    // volume is unchanged, the stored set holds nothing for this position and only
                    // the grid holds the rows until Save.
                    List<ProfitCondition> bb = new List<ProfitCondition>();
                    foreach (ProfitCondition item in _SetProfitLoss.IGs)
                    {
                        if (item.UserID == _UserID && item.InstrumentID == _InstrumentID && item.Direction == _Direction && item.HedgeFlag == _CombHedgeFlag)
                        {
                            bb.Add(item);
                        }
                    }
                    if (bb.Count > 0)
                    {
                        foreach (ProfitCondition item in bb)
                        {
                            _SetProfitLoss.IGs.Remove(item);
                        }
                    }
                    // Fresh scratch set for this event, so entries from an earlier volume change
                    // do not carry over.
                    SetProfitLoss_new = new ProfitConditions();
                    // Decrease: the lots that disappeared, _CloseNum - num, are taken off the grid
                    // rows. For example, 5 closable lots falling to 3 removes 2 lots, starting
                    // with the rows that RemoveProfit sorts first.
                    if (_CloseNum > num)
                    {
                        // Snapshot of every grid row, stamped with this position's identity, the
                        // opening _BasePrice and Status false. RemoveProfit works on this
                        // snapshot, not on the grid.
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {
                            _profitLoss = new ProfitCondition();
                            string SetTime = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                            int Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                            double LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                            double FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                            double ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                            string Validity = gridView1.GetRowCellValue(i, "Validity").ToString();
                            _profitLoss.UserID = _UserID;
                            _profitLoss.InstrumentID = _InstrumentID;
                            _profitLoss.Direction = _Direction;
                            _profitLoss.TimeStr = SetTime;
                            _profitLoss.HedgeFlag = _CombHedgeFlag;
                            _profitLoss.Volume = Volume;
                            _profitLoss.LossPrice = LossPrice;
                            _profitLoss.FloatLossPrice = FloatLossPrice;
                            _profitLoss.ProfitPrice = ProfitPrice;
                            _profitLoss.ValidFlag = Validity;
                            _profitLoss.BasePrice = _BasePrice;
                            _profitLoss.Status = false;
                            SetProfitLoss_new.IGs.Add(_profitLoss);
                        }
                        // instrument equals _InstrumentID here because of the filter at the top.
                        // RemoveProfit trims the snapshot and rebinds the grid from what is left.
                        RemoveProfit(_CloseNum - num, _UserID, instrument, _Direction, _CombHedgeFlag, _IsStart);
                        int Volume1 = 0;
                        // Price currently displayed, which MarketDoing keeps current; the value is
                        // parsed from the label text.
                        double lastValue = Convert.ToDouble(label_NewPrice.Text);
                        // Only entries with a stop-loss or a take-profit price are written back to
                        // _SetProfitLoss, so unpriced rows stay in the grid only. Each entry
                        // written back is also logged through the callback.
                        for (int i = 0; i < SetProfitLoss_new.IGs.Count; i++)
                        {
                            _profitLoss = new ProfitCondition();
                            if (SetProfitLoss_new.IGs[i].LossPrice != 0 || SetProfitLoss_new.IGs[i].ProfitPrice != 0)
                            {
                                _profitLoss.UserID = _UserID;
                                _profitLoss.InstrumentID = _InstrumentID;
                                _profitLoss.Direction = _Direction;
                                _profitLoss.TimeStr = SetProfitLoss_new.IGs[i].TimeStr;
                                _profitLoss.HedgeFlag = _CombHedgeFlag;
                                _profitLoss.Volume = SetProfitLoss_new.IGs[i].Volume;
                                _profitLoss.LossPrice = SetProfitLoss_new.IGs[i].LossPrice;
                                _profitLoss.FloatLossPrice = SetProfitLoss_new.IGs[i].FloatLossPrice;
                                _profitLoss.ProfitPrice = SetProfitLoss_new.IGs[i].ProfitPrice;
                                _profitLoss.ValidFlag = SetProfitLoss_new.IGs[i].ValidFlag;
                                _profitLoss.BasePrice = SetProfitLoss_new.IGs[i].BasePrice;
                                _profitLoss.Status = false;
                                Volume1 += _profitLoss.Volume;
                                _SetProfitLoss.IGs.Add(_profitLoss);

                                // Log text in the same layout Save uses: instrument, "买" or "卖"
                                // taken from the direction, the hedge label from Content, then the
                                // volume, the prices and the validity of the remaining entry.
                                string Parm = "合约ID：" + _InstrumentID + "，买卖方向：" + (_Direction == "Buy" ? "买" : "卖") + "，开平标识：" + CombHedge_D + "手数：" + SetProfitLoss_new.IGs[i].Volume.ToString() + "，止损价：" + SetProfitLoss_new.IGs[i].LossPrice.ToString() + "，浮动止损：" + SetProfitLoss_new.IGs[i].FloatLossPrice.ToString() + "，止盈价：" + SetProfitLoss_new.IGs[i].ProfitPrice.ToString() + "，有效期：" + SetProfitLoss_new.IGs[i].ValidFlag;
                                CallBack.KNLogsWrite(LogEnum.Information, DateTime.Now, _UserID, Parm);
                            }
                        }
                        // Recorded last, so the next event measures its change against the new
                        // volume.
                        _CloseNum = num;

                    }
                    else if (_CloseNum < num)
                    {
                        // Increase: the rows are copied as in the decrease branch, then the grid
                        // is rebuilt with the priced rows kept as they are and all unpriced lots,
                        // old and new, merged into one row.
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {
                            _profitLoss = new ProfitCondition();
                            string SetTime = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                            int Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                            double LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                            double FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                            double ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                            string Validity = gridView1.GetRowCellValue(i, "Validity").ToString();
                            _profitLoss.UserID = _UserID;
                            _profitLoss.InstrumentID = _InstrumentID;
                            _profitLoss.Direction = _Direction;
                            _profitLoss.TimeStr = SetTime;
                            _profitLoss.HedgeFlag = _CombHedgeFlag;
                            _profitLoss.Volume = Volume;
                            _profitLoss.LossPrice = LossPrice;
                            _profitLoss.FloatLossPrice = FloatLossPrice;
                            _profitLoss.ProfitPrice = ProfitPrice;
                            _profitLoss.ValidFlag = Validity;
                            _profitLoss.BasePrice = _BasePrice;
                            _profitLoss.Status = false;
                            SetProfitLoss_new.IGs.Add(_profitLoss);
                        }
                        // Reloads the default validity so the new row uses the current setting.
                        // Without the file the default is "今日有效".
                        if (File.Exists(Properties.Resources.Config + "/" + Properties.Resources.PluglnName_SetProfitLoss + ".xml"))
                        {
                            _ProfitConfig = XmlHelper.XmlDeserializeFromFile<ProfitConfig>(Properties.Resources.Config + @"\" + Properties.Resources.PluglnName_SetProfitLoss + ".xml");
                            int value = _ProfitConfig.DefaultValidFlag;
                            if (value == 0)
                            {
                                _DefaultValidFlag = "今日有效";
                            }
                            else
                            {
                                _DefaultValidFlag = "永久有效";
                            }
                        }
                        else
                        {
                            _DefaultValidFlag = "今日有效";
                        }
                        // sum collects the lots of unpriced rows. For example, with 3 closable
                        // lots in rows [2 lots at stop 100, 1 unpriced] and the volume rising to
                        // 5, sum is 1 and the new row gets 1 + 5 - 3 = 3 lots, giving [2 at stop
                        // 100, 3 unpriced].
                        int sum = 0;
                        gridControl1.DataSource = null;
                        dtTable = new System.Data.DataTable();
                        dtTable.Columns.Add("SetTDateime", typeof(string));
                        dtTable.Columns.Add("Volume", typeof(string));
                        dtTable.Columns.Add("LossPrice", typeof(double));
                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                        dtTable.Columns.Add("Validity", typeof(string));
                        foreach (ProfitCondition item in SetProfitLoss_new.IGs)
                        {
                            // Each snapshot entry was stamped with this position's identity above,
                            // so this test holds for all of them.
                            if (item.InstrumentID == _InstrumentID && item.Direction == _Direction && item.HedgeFlag == _CombHedgeFlag)
                            {
                                if (item.LossPrice == 0 && item.ProfitPrice == 0)
                                {
                                    sum += item.Volume;
                                }
                                else
                                {
                                    // Priced rows are carried over unchanged, in snapshot order.
                                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                }
                            }
                        }
                        // Single unpriced row holding the merged unpriced lots plus the new lots,
                        // with the default validity and the current time.
                        dtTable.Rows.Add(DateTime.Now, sum + num - _CloseNum, 0, 0, 0, _DefaultValidFlag);
                        gridControl1.DataSource = dtTable;
                        // Updated after the table is built, because the new row's volume depends
                        // on the old value.
                        _CloseNum = num;
                    }
                }
            }
        }

        /// <summary>
        /// 平仓量改变时移除止损止盈条件对应的手数
        /// </summary>
        /// <param name="volume">手数</param>
        /// <param name="userID">用户ID</param>
        /// <param name="instrument">合约</param>
        /// <param name="direction">方向</param>
        /// <param name="hedgeFlag">组合标识</param>
        private void RemoveProfit(int volume, string userID, string instrument, string direction, string hedgeFlag,bool IsStart)
        {

            // Entries of the snapshot that belong to the given position. The sort below decides
            // which of them lose lots first.
            List<ProfitCondition> profitGroup = SetProfitLoss_new.IGs.Where<ProfitCondition>(i => i.InstrumentID == instrument && i.Direction == direction && i.UserID == userID && i.HedgeFlag == hedgeFlag).ToList();

            // IsStart, passed on from the position event, selects one of two orderings, and each
            // has a Buy variant and a variant for the other direction.
            List<ProfitCondition> sortedProfitGroup = new List<ProfitCondition>();
            Console.WriteLine("总数：{0}", SetProfitLoss_new.IGs.Count);
            if (IsStart)
            {

                Console.WriteLine("触发了");
                // Ordering for directions other than Buy when IsStart is set. The second call is
                // OrderByDescending, not ThenBy, so ProfitPrice, highest first, becomes the
                // primary key. The stop-loss ordering, with 0 counted as 100000, only breaks ties
                // because LINQ sorting is stable.
                sortedProfitGroup = profitGroup.OrderBy(i => (i.LossPrice == 0 ? 100000 : i.LossPrice)).OrderByDescending(p => p.ProfitPrice).ToList();
                if (direction == "Buy")
                {
                    // Buy ordering when IsStart is set: highest stop-loss first, so rows without a
                    // stop-loss come last, then lowest take-profit, where 0 counts as 100000. This
                    // replaces the result computed just above.
                    sortedProfitGroup = profitGroup.OrderByDescending(i => (i.LossPrice)).ThenBy(p => (p.ProfitPrice == 0 ? 100000 : p.ProfitPrice)).ToList();
                }



            }
            else
            {


                Console.WriteLine("没有触发");
                // Ordering for other directions without IsStart. ProfitPrice is again the primary
                // key because of the second OrderBy call; a take-profit of 0 counts as 100000, so
                // rows without one are cut first, and the stop-loss, lowest first, breaks ties.
                sortedProfitGroup = profitGroup.OrderBy(i => (i.LossPrice)).OrderByDescending(p => (p.ProfitPrice == 0 ? 100000 : p.ProfitPrice)).ToList();
                if (direction == "Buy")
                {
                    // Buy ordering without IsStart: a stop-loss of 0 counts as 100000, so rows
                    // without a stop-loss are cut first, then the highest stop-loss, with ties
                    // going to the lowest take-profit. For example, rows A (no prices, 2 lots), B
                    // (stop 95, 1 lot) and C (stop 98, 1 lot) sort as A, C, B, and removing 3 lots
                    // deletes A and C and keeps B.
                    sortedProfitGroup = profitGroup.OrderByDescending(i => (i.LossPrice == 0 ? 100000 : i.LossPrice)).ThenBy(p => (p.ProfitPrice)).ToList();
                }
            }


            // Removes the given number of lots from SetProfitLoss_new in sorted order. The sorted
            // list and the set share the same entry objects, so removals by reference hit the set.
            RecursionRemove(sortedProfitGroup, volume);
            // sum counts the remaining rows of this position, not their lots.
            int sum = 0;
            gridControl1.DataSource = null;
            dtTable = new System.Data.DataTable();
            dtTable.Columns.Add("SetTDateime", typeof(string));
            dtTable.Columns.Add("Volume", typeof(string));
            dtTable.Columns.Add("LossPrice", typeof(double));
            dtTable.Columns.Add("FloatLossPrice", typeof(double));
            dtTable.Columns.Add("ProfitPrice", typeof(double));
            dtTable.Columns.Add("Validity", typeof(string));
            foreach (ProfitCondition item in SetProfitLoss_new.IGs)
            {
                if (item.InstrumentID == _InstrumentID && item.Direction == _Direction && item.HedgeFlag == _CombHedgeFlag)
                {
                    // Remaining entries go back to the grid in the order they now sit in the set.
                    // An entry that was cut down was replaced by a copy at the end of the set, so
                    // it now shows last.
                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                    sum++;
                }
            }
            if (sum > 0)
            {
                gridControl1.DataSource = dtTable;
            }
            else
            {
                // When every row was removed, one unpriced row of volume 0 with the default
                // validity is shown instead of an empty grid.
                dtTable.Rows.Add(DateTime.Now, 0, 0, 0, 0, _DefaultValidFlag);
                gridControl1.DataSource = dtTable;
            }

        }

        /// <summary>
        /// 平仓量改变时减少手数 递归
        /// </summary>
        /// <param name="profitGroup">止损止盈集合</param>
        /// <param name="volume">平仓量</param>
        private void RecursionRemove(List<ProfitCondition> profitGroup, int volume)
        {
            // Needs a non-empty group holding at least the requested number of lots in total. Once
            // the list runs out, First() throws InvalidOperationException.
            ProfitCondition item = profitGroup.First();

            // First row larger than what is left to remove: its volume is reduced, and a new copy
            // with the reduced volume replaces it in the set, at the end of SetProfitLoss_new.IGs.
            // For example, a 5-lot row with 2 lots to remove leaves a 3-lot row.
            if (item.Volume > volume)
            {
                ProfitCondition _profitCondition = new ProfitCondition();
                _profitCondition.UserID = item.UserID;
                _profitCondition.GroupName = item.GroupName;
                _profitCondition.InstrumentID = item.InstrumentID;
                _profitCondition.TimeStr = item.TimeStr;
                _profitCondition.Direction = item.Direction;
                _profitCondition.HedgeFlag = item.HedgeFlag;
                _profitCondition.ValidFlag = item.ValidFlag;
                _profitCondition.LossPrice = item.LossPrice;
                _profitCondition.FloatLossPrice = item.FloatLossPrice;
                _profitCondition.ProfitPrice = item.ProfitPrice;
                _profitCondition.BasePrice = item.BasePrice;
                // item is changed as well, but it leaves the set on the next lines, so only the
                // copy stays.
                item.Volume -= volume;
                _profitCondition.Volume = item.Volume;
                SetProfitLoss_new.IGs.Remove(item);
                SetProfitLoss_new.IGs.Add(_profitCondition);
                return;
            }
            else if (item.Volume == volume)
            {
                SetProfitLoss_new.IGs.Remove(item);
                return;
            }
            // First row smaller: it is dropped from both the working list and the set, and the
            // rest is taken from the next row. For rows of 1, 1 and 3 lots with 4 to remove, the
            // calls remove 1, then 1, then cut the 3-lot row to 1.
            int remainder = volume - item.Volume;
            profitGroup.Remove(item);
            SetProfitLoss_new.IGs.Remove(item);
            RecursionRemove(profitGroup, remainder);
        }

        #region 初始化数据

        /// <summary>
        /// 标题注释
        /// </summary>
        public void Content()
        {
            // Any direction other than "Buy" is treated as selling, here and in all the price
            // checks.
            if (_Direction == "Buy")
            {
                label_D = "买入";
            }
            else
            {
                label_D = "卖出";
            }
            // Hedge flags "1" and "2" get their own labels; any other value gets the third label.
            if (_CombHedgeFlag == "1")
            {
                CombHedge_D = "投机";
            }
            else if (_CombHedgeFlag == "2")
            {
                CombHedge_D = "套利";
            }
            else
            {
                CombHedge_D = "保值";
            }
            // Header text naming the instrument, with the direction and hedge labels.
            label1.Text = "为 " + _InstrumentID + " ( " + label_D + " , " + CombHedge_D + " )  设置止损止盈。";
            // Initial price display; MarketDoing overwrites it on each price update.
            label_NewPrice.Text = _LastPrice.ToString();
        }
        #endregion

        #region 界面数据事件

        /// <summary>
        /// 用于监视最新价格是否发生变化
        /// </summary>
        /// <param name="lastPrice"></param>
        public void MarketDoing(double lastPrice)
        {
            // _LastPrice is the reference for every price check in gridView1_CellValueChanged and
            // panduan and for the prefilled prices in gridView1_CustomRowCellEditForEditing, so
            // each update moves those limits. Save also takes its BasePrice from the label text
            // set here.
            _LastPrice = lastPrice;
            label_NewPrice.Text = _LastPrice.ToString();
        }

        #endregion

        #region 事件
        /// <summary>
        /// 在open接收到数据后，显示可平手的止损止盈设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void SetProfitLoss_Load(object sender, EventArgs e)
        {
            // Handlers attached here: the prefill for price cells, tick snapping for the
            // stop-loss, floating-stop and take-profit editors, and the regrouping and checks run
            // after a cell changes. The volume editor gets no snapping handler.
            gridView1.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(gridView1_CustomRowCellEditForEditing);
            repositoryItemSpinEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ispin_EditValueChanging);
            repositoryItemSpinEdit3.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ispin_EditValueChanging);
            repositoryItemSpinEdit4.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(ispin_EditValueChanging);
            gridView1.CellValueChanged += new CellValueChangedEventHandler(gridView1_CellValueChanged);

            // The validity column, index 5 in the column order from InitializeComponent, gets a
            // drop-down with the two listed values; HideTextEditor prevents typing free text. This
            // replaces the button editor set in InitializeComponent.
            RepositoryItemComboBox myItemComboBox = new RepositoryItemComboBox();
            myItemComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            myItemComboBox.Items.Add("今日有效");
            myItemComboBox.Items.Add("永久有效");
            gridView1.Columns[5].ColumnEdit = myItemComboBox;
            // Default validity for new unpriced rows: 0 in the config gives "今日有效", any other
            // value gives "永久有效", and a missing file also gives "今日有效".
            if (File.Exists(Properties.Resources.Config + "/" + Properties.Resources.PluglnName_SetProfitLoss + ".xml"))
            {
                _ProfitConfig = XmlHelper.XmlDeserializeFromFile<ProfitConfig>(Properties.Resources.Config + @"\" + Properties.Resources.PluglnName_SetProfitLoss + ".xml");
                int value = _ProfitConfig.DefaultValidFlag;
                if (value == 0)
                {
                    _DefaultValidFlag = "今日有效";
                }
                else
                {
                    _DefaultValidFlag = "永久有效";
                }
            }
            else
            {
                _DefaultValidFlag = "今日有效";
            }
            
            // Queries the callback for the instrument with the 'W' and 'U' codes; the 'U' result
            // ends up in linshishuju.
            CallBack.getPriceFromMarketData(_InstrumentID, 'W');
            double knll = CallBack.getPriceFromMarketData(_InstrumentID, 'U');

            // Volume editor accepts values from 1 up to the closable lots.
            repositoryItemSpinEdit2.MaxValue = _CloseNum;
            repositoryItemSpinEdit2.MinValue = new decimal(1);

            // Floating-stop editor: not below 0 and stepping by one price tick; its upper limit of
            // 100000 comes from InitializeComponent.
            repositoryItemSpinEdit3.MinValue = new decimal(0);
            repositoryItemSpinEdit3.Increment = Convert.ToDecimal(_PriceTick);

            // Stop-loss and take-profit editors share the range 0 to 100000 and the tick step. A 0
            // in a price cell means that price is not set.
            repositoryItemSpinEdit1.MinValue = new decimal(0);
            repositoryItemSpinEdit1.MaxValue = new decimal(100000);
            repositoryItemSpinEdit1.Increment = Convert.ToDecimal(_PriceTick);
            linshishuju = Convert.ToDecimal(knll);

            repositoryItemSpinEdit4.MinValue = new decimal(0);
            repositoryItemSpinEdit4.MaxValue = new decimal(100000);
            repositoryItemSpinEdit4.Increment = Convert.ToDecimal(_PriceTick);
            bool controlIsOpen = false;
            // Copies this position's stored conditions for display, keeping volume, prices,
            // validity, set time and base price of each.
            foreach (ProfitCondition item in _SetProfitLoss.IGs)
            {
                if (item.UserID == _UserID && item.InstrumentID == _InstrumentID && item.Direction == _Direction && item.HedgeFlag == _CombHedgeFlag)
                {
                    ProfitCondition ProfitConditionNum = new ProfitCondition();
                    ProfitConditionNum.InstrumentID = item.InstrumentID;
                    ProfitConditionNum.Direction = _Direction;
                    ProfitConditionNum.TimeStr = item.TimeStr;
                    ProfitConditionNum.HedgeFlag = item.HedgeFlag;
                    ProfitConditionNum.Volume = item.Volume;
                    ProfitConditionNum.LossPrice = item.LossPrice;
                    ProfitConditionNum.FloatLossPrice = item.FloatLossPrice;
                    ProfitConditionNum.ProfitPrice = item.ProfitPrice;
                    ProfitConditionNum.ValidFlag = item.ValidFlag;
                    ProfitConditionNum.BasePrice = item.BasePrice;
                    ProfitConditionNum2.Add(ProfitConditionNum);
                    controlIsOpen = true;
                }
            }
            // With stored conditions, the grid starts from exactly those rows; without any, it
            // starts with one unpriced row holding all closable lots and the default validity.
            if (controlIsOpen)
            {
                gridControl1.DataSource = null;
                dtTable = new System.Data.DataTable();
                dtTable.Columns.Add("SetTDateime", typeof(string));
                dtTable.Columns.Add("Volume", typeof(string));
                dtTable.Columns.Add("LossPrice", typeof(double));
                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                dtTable.Columns.Add("ProfitPrice", typeof(double));
                dtTable.Columns.Add("Validity", typeof(string));

                foreach (ProfitCondition item in ProfitConditionNum2)
                {
                    
                    // Rows appear in the order of the stored set.
                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                }
                gridControl1.DataSource = dtTable;
            }
            else
            {
                gridControl1.DataSource = null;
                dtTable = new System.Data.DataTable();
                dtTable.Columns.Add("SetTDateime", typeof(string));
                dtTable.Columns.Add("Volume", typeof(string));
                dtTable.Columns.Add("LossPrice", typeof(double));
                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                dtTable.Columns.Add("ProfitPrice", typeof(double));
                dtTable.Columns.Add("Validity", typeof(string));
                  
                // The set time of the starting row is the moment the form loads.
                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum, 0, 0, 0, _DefaultValidFlag);
                gridControl1.DataSource = dtTable;
            }

            // Derives SelectNum from the tick's text form, as the count of digits after the last
            // '.'. For example, 0.2 gives 1 digit and 0.005 gives 3; a whole tick such as 1 skips
            // this and leaves SelectNum at 0.
            if (_PriceTick % 1 != 0)
            {
                string _PriceTicks = _PriceTick.ToString();
                int num = _PriceTicks.LastIndexOf('.');
                string one = _PriceTicks.Substring(0, num);
                string two = _PriceTicks.Substring(num + 1);
                SelectNum = two.Length;
            }

        }
        /// <summary>
        /// Snaps a typed stop-loss, floating-stop or take-profit value to a multiple of _PriceTick
        /// before the editor accepts it.
        /// </summary>
        private void ispin_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            double cur=0;
            if (e.NewValue == null)
            {
                cur=0;
            }
            if (e.NewValue == System.DBNull.Value)
            {
                cur=0;
            }
            // null and DBNull both convert to an empty string, which fails to parse, so they and
            // any other non-numeric input pass through unchanged.
            if (!double.TryParse(Convert.ToString(e.NewValue), out cur))
            {
              return;
            }
              // Math.IEEERemainder returns value - tick * round(value / tick), so subtracting it
              // moves the value to the nearest tick. With a tick of 5, 3712 gives remainder 2 and
              // becomes 3710, and 3713 gives -2 and becomes 3715.
              double remainder=Math.IEEERemainder(Convert.ToDouble(e.NewValue), _PriceTick);
             // Values within 1e-8 of a tick multiple are left as typed, so floating-point noise on
             // values already on a tick does not rewrite them.
             if (!(remainder > -0.00000001 && remainder < 0.00000001))
             {
              e.NewValue = Convert.ToDouble(e.NewValue) - remainder;
             }
        }
     

        /// <summary>
        /// 自定义单元格编辑控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 

        private void gridView1_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Only the stop-loss and take-profit columns are prefilled; the other columns keep
            // their editors as they are.
            if (e.Column.FieldName != "LossPrice" && e.Column.FieldName != "ProfitPrice") return;
            // A DBNull cell gives an empty string, which fails to parse and leaves i at 0, so
            // blank cells count as unset.
            string str = gridView1.GetRowCellValue(e.RowHandle, e.Column.FieldName).ToString();
            double i = 0;
            double.TryParse(str, out i);
            // Only unset cells, within 1e-7 of 0, are prefilled, so an existing price is not
            // overwritten when editing starts.
            if (i > -0.0000001 && i < 0.0000001)
            {
                // Side below the market: the stop-loss of a Buy position or the take-profit of any
                // other. With last price 3500 and tick 1 the cell becomes 3499, one tick away,
                // which passes the checks in gridView1_CellValueChanged and panduan.
                if ((_Direction == "Buy" && e.Column.FieldName == "LossPrice") || (_Direction != "Buy" && e.Column.FieldName == "ProfitPrice"))
                {
                    gridView1.SetRowCellValue(e.RowHandle, e.Column.FieldName,_LastPrice-_PriceTick*1);
                }
                else if ((_Direction == "Buy" && e.Column.FieldName == "ProfitPrice") || (_Direction != "Buy" && e.Column.FieldName == "LossPrice"))
                {
                    // Side above the market: the take-profit of a Buy position or the stop-loss of
                    // any other; with last price 3500 and tick 1 the cell becomes 3501.
                    gridView1.SetRowCellValue(e.RowHandle, e.Column.FieldName, _LastPrice + _PriceTick*1);
                }
            }
        }

    
        /// <summary>
        /// 数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void gridView1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // The whole handler runs in a try block whose catch discards the exception, so a cell
            // that fails conversion ends the handling without a message.
            try{
            // Dispatch on the edited column. Volume edits regroup all rows, price edits are
            // checked against _LastPrice and a refused price is reset to 0 by rebinding, and edits
            // to set time or validity need nothing.
            switch (e.Column.FieldName)
            {
                case "Volume":
                    #region    
                           // Blank or fractional volume: the edited row keeps its prices but gets
                           // whatever the other rows leave, _CloseNum minus their total, plus the
                           // current time. For example, with 5 closable lots and other rows
                           // holding 2 and 1, the row gets 2. The rows are then sorted by
                           // stop-loss descending and take-profit ascending.
                           if (gridView1.GetRowCellValue(e.RowHandle, "Volume")==System.DBNull.Value || Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "Volume")) % 1 > 0)
                            {
                                int interSum = 0;
                                List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                for (int i = 0; i < gridView1.RowCount; i++)
                                {
                                    if (i != e.RowHandle)
                                    {
                                        _profitLoss = new ProfitCondition();
                                        _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                        _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                        _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                        _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                        _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                        _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                        ProfitConditionNum.Add(_profitLoss);
                                        interSum += _profitLoss.Volume;
                                    }
                                }
                                _profitLoss = new ProfitCondition();
                                _profitLoss.TimeStr = DateTime.Now.ToString();
                                _profitLoss.Volume = _CloseNum - interSum;
                                _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "LossPrice"));
                                _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "FloatLossPrice"));
                                _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "ProfitPrice"));
                                _profitLoss.ValidFlag = gridView1.GetRowCellValue(e.RowHandle, "Validity").ToString();
                                ProfitConditionNum.Add(_profitLoss);
                                List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                gridControl1.DataSource = null;
                                dtTable = new System.Data.DataTable();
                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                dtTable.Columns.Add("Volume", typeof(string));
                                dtTable.Columns.Add("LossPrice", typeof(double));
                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                dtTable.Columns.Add("Validity", typeof(string));
                                foreach (ProfitCondition item in sortedProfitGroup01)
                                {
                                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                }
                                gridControl1.DataSource = dtTable;
                            }
                            else
                            {
                                #region
                            // Valid whole volume: the edited row's values are read once here and
                            // reused by each branch below.
                            int e_Volume = Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "Volume"));
                            double lossPrice = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "LossPrice"));
                            double floatPrice = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "FloatLossPrice"));
                            double profitPrice = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "ProfitPrice"));
                            string validityPrice = gridView1.GetRowCellValue(e.RowHandle, "Validity").ToString();
                             // Only one row: a smaller volume splits it into the edited row, kept
                             // only when nonzero, and an unpriced row with the rest. For example,
                             // 5 closable lots edited to 2 give [2 with the row's prices, 3
                             // unpriced]; a volume equal to or above _CloseNum leaves the grid
                             // unchanged.
                             if (gridView1.RowCount == 1)
                            {
                                if (e_Volume < _CloseNum)
                                {
                                    gridControl1.DataSource = null;
                                    dtTable = new System.Data.DataTable();
                                    dtTable.Columns.Add("SetTDateime", typeof(string));
                                    dtTable.Columns.Add("Volume", typeof(string));
                                    dtTable.Columns.Add("LossPrice", typeof(double));
                                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                                    dtTable.Columns.Add("Validity", typeof(string));
                                    if (e_Volume != 0)
                                    {
                                        dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, lossPrice, floatPrice, profitPrice, validityPrice);
                                    }
                                    dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - e_Volume, 0, 0, 0, _DefaultValidFlag);
                                    gridControl1.DataSource = dtTable;
                                }
                            }
                            else
                            {
                                // Several rows with the "1手" option: leftover lots become one-lot
                                // unpriced rows. Any other state, including no option checked,
                                // takes the else branch, where leftover lots go into a single
                                // unpriced row.
                                if (radioButton2.Checked)
                                {
                                    // The edited row has neither stop-loss nor take-profit.
                                    if (lossPrice == 0 && profitPrice==0)
                                            {
                                                int all = 0;
                                                int sum = 0;
                                                List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                List<ProfitCondition> ProfitConditionNum2 = new List<ProfitCondition>();
                                                for (int i = 0; i < gridView1.RowCount; i++)
                                                {
                                                    if (i != e.RowHandle)
                                                    {
                                                        _profitLoss = new ProfitCondition();
                                                        _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                        _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                        _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                        _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                        _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                        _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                        // Rows kept are those that are priced or hold other
                                                        // than exactly one lot; lone unpriced one-lot rows
                                                        // are dropped and regenerated below. all totals the
                                                        // kept lots.
                                                        if (_profitLoss.LossPrice != 0 || _profitLoss.ProfitPrice != 0 || _profitLoss.Volume != 1)
                                                        {
                                                            ProfitConditionNum.Add(_profitLoss);
                                                            all += _profitLoss.Volume;
                                                        }
                                                        ProfitConditionNum2.Add(_profitLoss);
                                                        sum += _profitLoss.Volume;
                                                    }
                                                }
                                                // With rows kept: if they plus the edited volume
                                                // reach _CloseNum, one unpriced row takes _CloseNum
                                                // - all; otherwise the edited volume gets its own
                                                // unpriced row and one-lot rows fill the rest. For
                                                // example, 6 closable lots, a kept 2-lot priced row
                                                // and an edit to 3 give [2 priced, 3, 1].
                                                if (all != 0)
                                                {
                                                    gridControl1.DataSource = null;
                                                    dtTable = new System.Data.DataTable();
                                                    dtTable.Columns.Add("SetTDateime", typeof(string));
                                                    dtTable.Columns.Add("Volume", typeof(string));
                                                    dtTable.Columns.Add("LossPrice", typeof(double));
                                                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                    dtTable.Columns.Add("Validity", typeof(string));
                                                    foreach (ProfitCondition item in ProfitConditionNum)
                                                    {
                                                        dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                    }
                                                    if (all + e_Volume >= _CloseNum)
                                                    {
                                                        dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - all, 0, 0, 0, _DefaultValidFlag);
                                                    }
                                                    else
                                                    {
                                                        dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, 0, 0, 0, _DefaultValidFlag);
                                                        for (int i = 0; i < _CloseNum - (e_Volume + all); i++)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                                                        }
                                                    }
                                                    gridControl1.DataSource = dtTable;
                                                }
                                                else
                                                {
                                                    // Nothing kept: an edit to the full volume becomes
                                                    // one row with the row's values; otherwise the
                                                    // edited row, when nonzero, is followed by one-lot
                                                    // rows for the rest, so 4 closable lots edited to 1
                                                    // give four one-lot rows.
                                                    if (e_Volume == _CloseNum)
                                                    {
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, lossPrice, floatPrice, profitPrice, validityPrice);
                                                       
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                    else
                                                    {
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        if (e_Volume != 0)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, lossPrice, floatPrice, profitPrice, validityPrice);
                                                        }
                                                        for (int i = 0; i < _CloseNum - e_Volume; i++)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                                                        }
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The edited row is priced: all totals the lots of
                                                // other priced rows and all1 those of other unpriced
                                                // rows.
                                                int all = 0;
                                                int all1 = 0;
                                                for (int i = 0; i < gridView1.RowCount; i++)
                                                {
                                                    double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                    double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                    if (i != e.RowHandle)
                                                    {
                                                        if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                        {
                                                            all += Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                        }
                                                        else
                                                        {
                                                            all1 += Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                        }
                                                    }
                                                }
                                                // No other priced rows. A volume of 0 drops the row
                                                // and its prices and rebuilds every lot as a one-lot
                                                // row; a volume of at least _CloseNum keeps one row
                                                // with all lots and the row's prices; anything
                                                // between keeps the edited row plus one-lot rows, so
                                                // 3 lots edited to 1 give [1 priced, 1, 1].
                                                if (all == 0)
                                                {
                                                    if (e_Volume == 0)
                                                    {
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        for (int i = 0; i < _CloseNum; i++)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                                                        }
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                    else if (e_Volume >= _CloseNum)
                                                    {
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum, lossPrice, floatPrice, profitPrice, validityPrice);
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                    else
                                                    {
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        if (e_Volume != 0)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, lossPrice, floatPrice, profitPrice, validityPrice);
                                                        }
                                                        for (int i = 0; i < _CloseNum - e_Volume; i++)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                                                        }
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                }
                                                else
                                                {
                                                    // Other priced rows exist and the edit is 0: those
                                                    // rows are kept, sorted by stop-loss descending then
                                                    // take-profit ascending, and one-lot unpriced rows
                                                    // make up the difference to _CloseNum; the edited
                                                    // row disappears.
                                                    if (e_Volume == 0)
                                                    {
                                                        int REm = 0;
                                                        List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                        for (int i = 0; i < gridView1.RowCount; i++)
                                                        {
                                                            double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                            double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                            if (i != e.RowHandle)
                                                            {
                                                                if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                                {
                                                                    _profitLoss = new ProfitCondition();
                                                                    _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                                    _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                                    _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                                    _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                                    _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                                    _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                                    ProfitConditionNum.Add(_profitLoss);
                                                                    REm += _profitLoss.Volume;
                                                                }
                                                            }

                                                        }
                                                        List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        foreach (ProfitCondition item in sortedProfitGroup01)
                                                        {
                                                            dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                        }
                                                        for (int i = 0; i < _CloseNum - REm; i++)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                                                        }
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                    else if (e_Volume + all >= _CloseNum)
                                                    {
                                                        // The edit would exceed what the other priced rows
                                                        // leave: the edited row is capped at _CloseNum - all
                                                        // and no unpriced rows remain. For example, 5 lots
                                                        // with 3 already priced elsewhere and an edit to 4
                                                        // yield a 2-lot row.
                                                        int REm = 0;
                                                        List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                        for (int i = 0; i < gridView1.RowCount; i++)
                                                        {
                                                            double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                            double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                            if (i != e.RowHandle)
                                                            {
                                                                if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                                {
                                                                    _profitLoss = new ProfitCondition();
                                                                    _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                                    _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                                    _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                                    _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                                    _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                                    _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                                    ProfitConditionNum.Add(_profitLoss);
                                                                    REm += _profitLoss.Volume;
                                                                }
                                                            }

                                                        }
                                                        // The edited row is re-created with the current time
                                                        // as its set time, here and in the other branches
                                                        // that rebuild it.
                                                        _profitLoss = new ProfitCondition();
                                                        _profitLoss.TimeStr = DateTime.Now.ToString();
                                                        _profitLoss.Volume = _CloseNum - all;
                                                        _profitLoss.LossPrice = lossPrice;
                                                        _profitLoss.FloatLossPrice = floatPrice;
                                                        _profitLoss.ProfitPrice = profitPrice;
                                                        _profitLoss.ValidFlag = validityPrice;
                                                        ProfitConditionNum.Add(_profitLoss);
                                                        List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        foreach (ProfitCondition item in sortedProfitGroup01)
                                                        {
                                                            dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                        }
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                    else
                                                    {
                                                        // The edit fits: other priced rows, the edited row,
                                                        // and one-lot rows for the remaining _CloseNum -
                                                        // (REm + e_Volume) lots. For example, 6 lots with 2
                                                        // priced elsewhere and an edit to 3 give one extra
                                                        // one-lot row.
                                                        List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                        int REm = 0;
                                                        for (int i = 0; i < gridView1.RowCount; i++)
                                                        {
                                                            double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                            double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                            if (i != e.RowHandle)
                                                            {
                                                                if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                                {
                                                                    _profitLoss = new ProfitCondition();
                                                                    _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                                    _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                                    _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                                    _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                                    _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                                    _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                                    ProfitConditionNum.Add(_profitLoss);
                                                                    REm += _profitLoss.Volume;
                                                                }
                                                            }

                                                        }
                                                        _profitLoss = new ProfitCondition();
                                                        _profitLoss.TimeStr = DateTime.Now.ToString();
                                                        _profitLoss.Volume = e_Volume;
                                                        _profitLoss.LossPrice = lossPrice;
                                                        _profitLoss.FloatLossPrice = floatPrice;
                                                        _profitLoss.ProfitPrice = profitPrice;
                                                        _profitLoss.ValidFlag = validityPrice;
                                                        ProfitConditionNum.Add(_profitLoss);
                                                        List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                                        gridControl1.DataSource = null;
                                                        dtTable = new System.Data.DataTable();
                                                        dtTable.Columns.Add("SetTDateime", typeof(string));
                                                        dtTable.Columns.Add("Volume", typeof(string));
                                                        dtTable.Columns.Add("LossPrice", typeof(double));
                                                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                        dtTable.Columns.Add("Validity", typeof(string));
                                                        foreach (ProfitCondition item in sortedProfitGroup01)
                                                        {
                                                            dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                        }
                                                        for (int i = 0; i < _CloseNum - (REm + e_Volume); i++)
                                                        {
                                                            dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                                                        }
                                                        gridControl1.DataSource = dtTable;
                                                    }
                                                }
                                            }
                                }
                                else
                                {
                                    // Options other than "1手": leftover lots are gathered into one
                                    // unpriced row.
                                    if (lossPrice == 0 && profitPrice == 0)
                                    {
                                        int interNum = 0;
                                        int REm = 0;
                                        List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                        List<ProfitCondition> ProfitConditionNum2 = new List<ProfitCondition>();
                                        for (int i = 0; i < gridView1.RowCount; i++)
                                        {
                                            if (i != e.RowHandle)
                                            {
                                                _profitLoss = new ProfitCondition();
                                                _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                // interNum totals the lots of other priced rows;
                                                // only these rows are carried over, while unpriced
                                                // rows are recomputed.
                                                if (_profitLoss.LossPrice != 0 || _profitLoss.ProfitPrice != 0)
                                                {
                                                    ProfitConditionNum.Add(_profitLoss);
                                                    interNum += _profitLoss.Volume;
                                                }
                                                ProfitConditionNum2.Add(_profitLoss);
                                                REm += _profitLoss.Volume;
                                            }
                                        }
                                        // With priced rows elsewhere: if they and the edit reach
                                        // _CloseNum, one unpriced row takes the remainder;
                                        // otherwise the edited volume, when nonzero, and the
                                        // remainder form two unpriced rows. For example, 10 lots
                                        // with 4 priced and an edit to 3 give [4 priced, 3, 3].
                                        if (interNum != 0)
                                        {
                                            gridControl1.DataSource = null;
                                            dtTable = new System.Data.DataTable();
                                            dtTable.Columns.Add("SetTDateime", typeof(string));
                                            dtTable.Columns.Add("Volume", typeof(string));
                                            dtTable.Columns.Add("LossPrice", typeof(double));
                                            dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                            dtTable.Columns.Add("ProfitPrice", typeof(double));
                                            dtTable.Columns.Add("Validity", typeof(string));
                                            foreach (ProfitCondition item in ProfitConditionNum)
                                            {
                                                dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                            }
                                            if ((interNum + e_Volume) >= _CloseNum)
                                            {
                                                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - interNum, 0, 0, 0, _DefaultValidFlag);
                                            }
                                            else
                                            {
                                                if (e_Volume != 0)
                                                {
                                                    dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, 0, 0, 0, _DefaultValidFlag);
                                                }
                                                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - e_Volume - interNum, 0, 0, 0, _DefaultValidFlag);
                                            }
                                            gridControl1.DataSource = dtTable;
                                        }
                                        else
                                        {
                                            // No priced rows elsewhere: an edit to the full volume
                                            // gives one row; otherwise the edited row, when
                                            // nonzero, and one row with the rest, so 5 lots edited
                                            // to 2 give [2, 3].
                                            if (e_Volume == _CloseNum)
                                            {
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum, lossPrice, floatPrice, profitPrice, validityPrice);
                                                gridControl1.DataSource = dtTable;
                                            }
                                            else
                                            {
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                if (e_Volume != 0)
                                                {
                                                    dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, lossPrice, floatPrice, profitPrice, validityPrice);
                                                }
                                                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - e_Volume, 0, 0, 0, _DefaultValidFlag);
                                                gridControl1.DataSource = dtTable;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The edited row is priced: interNum totals the lots of
                                        // other priced rows and REm those of other unpriced rows.
                                        int interNum = 0;
                                        int REm = 0;
                                        for (int i = 0; i < gridView1.RowCount; i++)
                                        {
                                            double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                            double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                            if (i != e.RowHandle)
                                            {
                                                if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                {
                                                    interNum += Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                }
                                                else
                                                {
                                                    REm += Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                }
                                            }
                                        }
                                        if (interNum == 0)
                                        {
                                            // No other priced rows and the edit is 0: every other
                                            // row is kept and one unpriced row of _CloseNum - REm
                                            // is appended, dropping the edited row. For example, 5
                                            // lots with 3 unpriced elsewhere get a 2-lot row
                                            // appended.
                                            if (e_Volume == 0)
                                            {
                                                List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                for (int i = 0; i < gridView1.RowCount; i++)
                                                {
                                                    if (i != e.RowHandle)
                                                    {
                                                        _profitLoss = new ProfitCondition();
                                                        _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                        _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                        _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                        _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                        _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                        _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                        ProfitConditionNum.Add(_profitLoss);
                                                    }
                                                }
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                foreach (ProfitCondition item in ProfitConditionNum)
                                                {
                                                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                }
                                                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - REm, 0, 0, 0, _DefaultValidFlag);
                                                gridControl1.DataSource = dtTable;
                                            }
                                            else if (e_Volume > _CloseNum)
                                            {
                                                // Edit above _CloseNum: after the message, every
                                                // other row is kept and the edited row is set to
                                                // what they leave, _CloseNum - REm2, keeping its
                                                // prices.
                                                MessageBox.Show("没有多余的手数可以设置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                int REm2 = 0;
                                                List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                for (int i = 0; i < gridView1.RowCount; i++)
                                                {
                                                    if (i != e.RowHandle)
                                                    {
                                                        _profitLoss = new ProfitCondition();
                                                        _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                        _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                        _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                        _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                        _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                        _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                        ProfitConditionNum.Add(_profitLoss);
                                                        REm2 += _profitLoss.Volume;
                                                    }
                                                }
                                                _profitLoss = new ProfitCondition();
                                                _profitLoss.TimeStr = DateTime.Now.ToString();
                                                _profitLoss.Volume = _CloseNum - REm2;
                                                _profitLoss.LossPrice = lossPrice;
                                                _profitLoss.FloatLossPrice = floatPrice;
                                                _profitLoss.ProfitPrice = profitPrice;
                                                _profitLoss.ValidFlag = validityPrice;
                                                ProfitConditionNum.Add(_profitLoss);
                                                List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                foreach (ProfitCondition item in sortedProfitGroup01)
                                                {
                                                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                }
                                                gridControl1.DataSource = dtTable;
                                            }
                                            else if (e_Volume == _CloseNum)
                                            {
                                                // Edit equal to _CloseNum: one row with all lots and
                                                // the row's prices.
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum, lossPrice, floatPrice, profitPrice, validityPrice);
                                                gridControl1.DataSource = dtTable;
                                            }
                                            else
                                            {
                                                // Edit below _CloseNum: the other unpriced rows are
                                                // replaced by one row with the rest. For example, 5
                                                // lots with a priced row edited to 2 give [2 priced,
                                                // 3 unpriced].
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                if (e_Volume != 0)
                                                {
                                                    dtTable.Rows.Add(DateTime.Now.ToString(), e_Volume, lossPrice, floatPrice, profitPrice, validityPrice);
                                                }
                                                dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - e_Volume, 0, 0, 0, _DefaultValidFlag);
                                                gridControl1.DataSource = dtTable;
                                            }
                                        }
                                        else
                                        {
                                            // Other priced rows exist and the edit is 0: they are
                                            // kept and one unpriced row covers _CloseNum minus
                                            // their lots, while the edited row's prices are
                                            // dropped.
                                            if (e_Volume == 0)
                                            {
                                                int REm2 = 0;
                                                List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                for (int i = 0; i < gridView1.RowCount; i++)
                                                {
                                                    double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                    double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                    if (i != e.RowHandle)
                                                    {
                                                        if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                        {
                                                            _profitLoss = new ProfitCondition();
                                                            _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                            _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                            _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                            _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                            _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                            _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                            ProfitConditionNum.Add(_profitLoss);
                                                            REm2 += _profitLoss.Volume;
                                                        }
                                                    }

                                                }
                                                _profitLoss = new ProfitCondition();
                                                    _profitLoss.TimeStr = DateTime.Now.ToString();
                                                    _profitLoss.Volume = _CloseNum - REm2;
                                                    _profitLoss.LossPrice = 0;
                                                    _profitLoss.FloatLossPrice = 0;
                                                    _profitLoss.ProfitPrice = 0;
                                                    _profitLoss.ValidFlag = _DefaultValidFlag;
                                                    ProfitConditionNum.Add(_profitLoss);
                                                    List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                                    gridControl1.DataSource = null;
                                                    dtTable = new System.Data.DataTable();
                                                    dtTable.Columns.Add("SetTDateime", typeof(string));
                                                    dtTable.Columns.Add("Volume", typeof(string));
                                                    dtTable.Columns.Add("LossPrice", typeof(double));
                                                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                    dtTable.Columns.Add("Validity", typeof(string));
                                                    foreach (ProfitCondition item in sortedProfitGroup01)
                                                    {
                                                        dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                    }
                                                    gridControl1.DataSource = dtTable;
                                            }
                                            else if (e_Volume + interNum >= _CloseNum)
                                            {
                                                // The edit would exceed what the other priced rows
                                                // leave: the edited row is capped at _CloseNum -
                                                // interNum and no unpriced row remains. For example,
                                                // 5 lots, 3 priced elsewhere and an edit to 4 give
                                                // 2.
                                                int REm2 = 0;
                                                List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                for (int i = 0; i < gridView1.RowCount; i++)
                                                {
                                                    double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                    double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                    if (i != e.RowHandle)
                                                    {
                                                        if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                        {
                                                            _profitLoss = new ProfitCondition();
                                                            _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                            _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                            _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                            _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                            _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                            _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                            ProfitConditionNum.Add(_profitLoss);
                                                            REm2 += _profitLoss.Volume;
                                                        }
                                                    }

                                                }
                                                _profitLoss = new ProfitCondition();
                                                _profitLoss.TimeStr = DateTime.Now.ToString();
                                                _profitLoss.Volume = _CloseNum - interNum;
                                                _profitLoss.LossPrice = lossPrice;
                                                _profitLoss.FloatLossPrice = floatPrice;
                                                _profitLoss.ProfitPrice = profitPrice;
                                                _profitLoss.ValidFlag = validityPrice;
                                                ProfitConditionNum.Add(_profitLoss);
                                                List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                foreach (ProfitCondition item in sortedProfitGroup01)
                                                {
                                                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                }
                                                gridControl1.DataSource = dtTable;
                                            }
                                            else
                                            {
                                                // The edit fits: other priced rows, the edited row
                                                // and one unpriced row of _CloseNum - REm2 -
                                                // e_Volume lots, all sorted by stop-loss descending
                                                // then take-profit ascending. For example, 10 lots,
                                                // 4 priced elsewhere and an edit to 3 leave 3
                                                // unpriced lots.
                                                List<ProfitCondition> ProfitConditionNum = new List<ProfitCondition>();
                                                int REm2 = 0;
                                                for (int i = 0; i < gridView1.RowCount; i++)
                                                {
                                                    double LossPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                    double ProfitPriceNum = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                    if (i != e.RowHandle)
                                                    {
                                                        if (LossPriceNum != 0 || ProfitPriceNum != 0)
                                                        {
                                                            _profitLoss = new ProfitCondition();
                                                            _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                                            _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                                            _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                                            _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                                            _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                                            _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                                            ProfitConditionNum.Add(_profitLoss);
                                                            REm2 += _profitLoss.Volume;
                                                        }
                                                    }

                                                }
                                                _profitLoss = new ProfitCondition();
                                                _profitLoss.TimeStr = DateTime.Now.ToString();
                                                _profitLoss.Volume = e_Volume;
                                                _profitLoss.LossPrice = lossPrice;
                                                _profitLoss.FloatLossPrice = floatPrice;
                                                _profitLoss.ProfitPrice = profitPrice;
                                                _profitLoss.ValidFlag = validityPrice;
                                                ProfitConditionNum.Add(_profitLoss);
                                                _profitLoss = new ProfitCondition();
                                                _profitLoss.TimeStr = DateTime.Now.ToString();
                                                _profitLoss.Volume = _CloseNum - REm2 - e_Volume;
                                                _profitLoss.LossPrice = 0;
                                                _profitLoss.FloatLossPrice = 0;
                                                _profitLoss.ProfitPrice = 0;
                                                _profitLoss.ValidFlag = _DefaultValidFlag;
                                                ProfitConditionNum.Add(_profitLoss);
                                                List<ProfitCondition> sortedProfitGroup01 = ProfitConditionNum.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                                                gridControl1.DataSource = null;
                                                dtTable = new System.Data.DataTable();
                                                dtTable.Columns.Add("SetTDateime", typeof(string));
                                                dtTable.Columns.Add("Volume", typeof(string));
                                                dtTable.Columns.Add("LossPrice", typeof(double));
                                                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                                                dtTable.Columns.Add("ProfitPrice", typeof(double));
                                                dtTable.Columns.Add("Validity", typeof(string));
                                                foreach (ProfitCondition item in sortedProfitGroup01)
                                                {
                                                    dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                                                }
                                                gridControl1.DataSource = dtTable;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    break;
      

                #endregion
                // Stop-loss edit: a blank becomes 0, and a price on the wrong side of _LastPrice
                // is refused with a message and reset to 0.
                case "LossPrice":
                #region
                    if (gridView1.GetRowCellValue(e.RowHandle, "LossPrice") == System.DBNull.Value)
                    {
                        gridView1.SetRowCellValue(e.RowHandle, "LossPrice", 0);
                    }
                    double lossPrice1 = 0;
                    Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "Volume"));
                    lossPrice1 = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "LossPrice"));
                    Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "FloatLossPrice"));
                    Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "ProfitPrice"));
                    string validity = gridView1.GetRowCellValue(e.RowHandle, "Validity").ToString();
                    // Buy: any stop-loss at or above the last price is refused. With a positive
                    // last price, 0 passes because it is below.
                    if (_Direction == "Buy")
                    {
                        if (lossPrice1 >= _LastPrice)
                        {
                            MessageBox.Show("止损价必须低于该合约的最新价，请重新设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The grid is rebuilt in the same row order with only this row's
                            // stop-loss set to 0.
                            List<ProfitCondition> dd = new List<ProfitCondition>();
                            for (int i = 0; i < gridView1.RowCount; i++)
                            {
                                if (i != e.RowHandle)
                                {
                                    _profitLoss = new ProfitCondition();
                                    _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                    _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                    _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                    _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                    _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                    _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                    dd.Add(_profitLoss);
                                }
                                else
                                {
                                    _profitLoss = new ProfitCondition();
                                    _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                    _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                    _profitLoss.LossPrice = 0;
                                    _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                    _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                    _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                    dd.Add(_profitLoss);
                                }

                            }
                            gridControl1.DataSource = null;
                            dtTable = new System.Data.DataTable();
                            dtTable.Columns.Add("SetTDateime", typeof(string));
                            dtTable.Columns.Add("Volume", typeof(string));
                            dtTable.Columns.Add("LossPrice", typeof(double));
                            dtTable.Columns.Add("FloatLossPrice", typeof(double));
                            dtTable.Columns.Add("ProfitPrice", typeof(double));
                            dtTable.Columns.Add("Validity", typeof(string));
                            foreach (ProfitCondition item in dd)
                            {
                                dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                            }
                            gridControl1.DataSource = dtTable;
                        }
                    }
                    else if (lossPrice1 != 0 && _LastPrice >= lossPrice1)
                    {
                        // Other directions: a set stop-loss must be above the last price, and 0
                        // skips the check as unset. With last price 3500, 3500 is refused and 3501
                        // accepted.
                        MessageBox.Show("止损价必须高于该合约的最新价，请重新设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        List<ProfitCondition> dd = new List<ProfitCondition>();
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {
                            if (i != e.RowHandle)
                            {
                                _profitLoss = new ProfitCondition();
                                _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                dd.Add(_profitLoss);
                            }
                            else
                            {
                                _profitLoss = new ProfitCondition();
                                _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                _profitLoss.LossPrice = 0;
                                _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                dd.Add(_profitLoss);
                            }
                        }
                        gridControl1.DataSource = null;
                        dtTable = new System.Data.DataTable();
                        dtTable.Columns.Add("SetTDateime", typeof(string));
                        dtTable.Columns.Add("Volume", typeof(string));
                        dtTable.Columns.Add("LossPrice", typeof(double));
                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                        dtTable.Columns.Add("Validity", typeof(string));
                        foreach (ProfitCondition item in dd)
                        {
                            dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                        }
                        gridControl1.DataSource = dtTable;
                    }
                #endregion
                    break;

                // The floating stop only has a blank replaced by 0; it is not checked against the
                // price.
                case "FloatLossPrice":
                    if (gridView1.GetRowCellValue(e.RowHandle, "FloatLossPrice") == System.DBNull.Value)
                    {
                        gridView1.SetRowCellValue(e.RowHandle, "FloatLossPrice", 0);
                    }
                    break;
      
                // Take-profit edit, the mirror of the stop-loss case: a blank becomes 0, and a
                // price on the wrong side is refused and reset to 0.
                case "ProfitPrice":
                #region
                    if (gridView1.GetRowCellValue(e.RowHandle, "ProfitPrice") == System.DBNull.Value)
                    {
                        gridView1.SetRowCellValue(e.RowHandle, "ProfitPrice", 0);
                    }
                    double profitPrice1 = 0;
                    Convert.ToInt32(gridView1.GetRowCellValue(e.RowHandle, "Volume"));
                    Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "LossPrice"));
                    Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "FloatLossPrice"));
                    profitPrice1 = Convert.ToDouble(gridView1.GetRowCellValue(e.RowHandle, "ProfitPrice"));
                    gridView1.GetRowCellValue(e.RowHandle, "Validity").ToString();
                    string validity2 = gridView1.GetRowCellValue(e.RowHandle, "Validity").ToString();
                    if (_Direction == "Buy")
                    {
                        // Buy: a set take-profit must be above the last price; with last price
                        // 3500, 3500 is refused and 3501 accepted.
                        if (profitPrice1 != 0 && _LastPrice >= profitPrice1)
                        {
                            MessageBox.Show("止盈价必须高于该合约的最新价，请重新设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            List<ProfitCondition> dd = new List<ProfitCondition>();
                            for (int i = 0; i < gridView1.RowCount; i++)
                            {
                                if (i != e.RowHandle)
                                {
                                    _profitLoss = new ProfitCondition();
                                    _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                    _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                    _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                    _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                    _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                    _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                    dd.Add(_profitLoss);
                                }
                                else
                                {
                                    _profitLoss = new ProfitCondition();
                                    _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                    _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                    _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                    _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                    _profitLoss.ProfitPrice = 0;
                                    _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                    dd.Add(_profitLoss);
                                }

                            }
                            gridControl1.DataSource = null;
                            dtTable = new System.Data.DataTable();
                            dtTable.Columns.Add("SetTDateime", typeof(string));
                            dtTable.Columns.Add("Volume", typeof(string));
                            dtTable.Columns.Add("LossPrice", typeof(double));
                            dtTable.Columns.Add("FloatLossPrice", typeof(double));
                            dtTable.Columns.Add("ProfitPrice", typeof(double));
                            dtTable.Columns.Add("Validity", typeof(string));
                            foreach (ProfitCondition item in dd)
                            {
                                dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                            }
                            gridControl1.DataSource = dtTable;
                        }
                    }
                    else if (profitPrice1 >= _LastPrice)
                    {
                        // Other directions: any take-profit at or above the last price is refused;
                        // with a positive last price, 0 passes.
                        MessageBox.Show("止盈价必须低于该合约的最新价，请重新设置。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        List<ProfitCondition> dd = new List<ProfitCondition>();
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {
                            if (i != e.RowHandle)
                            {
                                _profitLoss = new ProfitCondition();
                                _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                _profitLoss.ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                                _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                dd.Add(_profitLoss);
                            }
                            else
                            {
                                _profitLoss = new ProfitCondition();
                                _profitLoss.TimeStr = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                                _profitLoss.Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                                _profitLoss.LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                                _profitLoss.FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                                _profitLoss.ProfitPrice = 0;
                                _profitLoss.ValidFlag = gridView1.GetRowCellValue(i, "Validity").ToString();
                                dd.Add(_profitLoss);
                            }

                        }
                        gridControl1.DataSource = null;
                        dtTable = new System.Data.DataTable();
                        dtTable.Columns.Add("SetTDateime", typeof(string));
                        dtTable.Columns.Add("Volume", typeof(string));
                        dtTable.Columns.Add("LossPrice", typeof(double));
                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                        dtTable.Columns.Add("Validity", typeof(string));
                        foreach (ProfitCondition item in dd)
                        {
                            dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                        }
                        gridControl1.DataSource = dtTable;
                    }
                    break;
                #endregion
          
               
           
             
            // Set time and validity edits need no regrouping or checks.
            default:
                  
                    break;
            }
        }catch(Exception e1){
            }

        }

        /// <summary>
        /// Pairs with the MouseUp handler below around a press on the grid.
        /// </summary>
        private void gridControl1_MouseDown(object sender, MouseEventArgs e)
        {
           uiEvent.Reset();
        }

        /// <summary>
        /// 当鼠标弹起时，表格显示数据，此时可操作界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_MouseUp(object sender, MouseEventArgs e)
        {
           uiEvent.Set();
        }
             
        #endregion
      
        #region 按钮操作
       /// <summary>
        /// 删除所有设置
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Drops every price and validity and regroups all closable lots by the selected
            // option. "自动" gives one row of _CloseNum lots, or no row when that is 0.
            if (radioButton1.Checked)
            {
                gridControl1.DataSource = null;
                dtTable = new System.Data.DataTable();
                dtTable.Columns.Add("SetTDateime", typeof(string));
                dtTable.Columns.Add("Volume", typeof(string));
                dtTable.Columns.Add("LossPrice", typeof(double));
                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                dtTable.Columns.Add("ProfitPrice", typeof(double));
                dtTable.Columns.Add("Validity", typeof(string));
                if (_CloseNum != 0)
                {
                    dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum, 0, 0, 0, _DefaultValidFlag);
                }
                gridControl1.DataSource = dtTable;
            }
            else if (radioButton2.Checked)
            {
                // "1手": one unpriced row per lot.
                gridControl1.DataSource = null;
                dtTable = new System.Data.DataTable();
                dtTable.Columns.Add("SetTDateime", typeof(string));
                dtTable.Columns.Add("Volume", typeof(string));
                dtTable.Columns.Add("LossPrice", typeof(double));
                dtTable.Columns.Add("FloatLossPrice", typeof(double));
                dtTable.Columns.Add("ProfitPrice", typeof(double));
                dtTable.Columns.Add("Validity", typeof(string));
                for (int i = 0; i < _CloseNum; i++)
                {
                    dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                }
                gridControl1.DataSource = dtTable;
            }
            else
            {
                // This branch also runs when no option is checked, which is the state
                // InitializeComponent leaves.
                if (_CloseNum != 0)
                {
                    // A group size of 0 cannot divide the lots. After the message, "自动" is
                    // checked, and its CheckedChanged handler rebuilds the grid from the current
                    // rows, keeping priced ones; the binding below then reuses that handler's
                    // table.
                    if (_nudVolum == 0)
                    {
                        MessageBox.Show("无法进行默认量分组，默认量设置为零！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        radioButton1.Checked = true;
                    }
                    else
                    {
                        gridControl1.DataSource = null;
                        dtTable = new System.Data.DataTable();
                        dtTable.Columns.Add("SetTDateime", typeof(string));
                        dtTable.Columns.Add("Volume", typeof(string));
                        dtTable.Columns.Add("LossPrice", typeof(double));
                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                        dtTable.Columns.Add("Validity", typeof(string));
                        // Rows of _nudVolum lots and, when the split is uneven, one row with the
                        // rest. For example, 7 lots with a size of 3 give 3, 3, 1, and 6 lots give
                        // 3, 3.
                        if (_CloseNum % _nudVolum == 0)
                        {
                            int EnClosenum = _CloseNum / _nudVolum;
                            for (int i = 0; i < EnClosenum; i++)
                            {
                                dtTable.Rows.Add(DateTime.Now, _nudVolum, 0, 0, 0, _DefaultValidFlag);
                            }
                        }
                        else
                        {
                            int EnClosenum = _CloseNum / _nudVolum;
                            for (int i = 0; i < (EnClosenum); i++)
                            {
                                dtTable.Rows.Add(DateTime.Now, _nudVolum, 0, 0, 0, _DefaultValidFlag);
                            }
                            dtTable.Rows.Add(DateTime.Now, _CloseNum - (EnClosenum * _nudVolum), 0, 0, 0, _DefaultValidFlag);
                        }
                    }
                    gridControl1.DataSource = dtTable;
                }
            }
        }
     
        /// <summary>
        /// 确认设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            // Empty grid: the stored conditions of this position are removed, and DialogResult is
            // not set on this path.
            if (gridView1.RowCount == 0)
            {
                List<ProfitCondition> dd = new List<ProfitCondition>();
                foreach (ProfitCondition item in _SetProfitLoss.IGs)
                {
                    if (item.UserID == _UserID && item.InstrumentID == _InstrumentID && item.Direction == _Direction && item.HedgeFlag == _CombHedgeFlag)
                    {
                        dd.Add(item);
                    }
                }
                if (dd.Count > 0)
                {
                    foreach (ProfitCondition item in dd)
                    {
                        _SetProfitLoss.IGs.Remove(item);
                    }
                }
            }
            else
            {
                // panduan may change a cell and return false; then nothing is saved and the dialog
                // stays open.
                if (panduan())
                {
                    // Stored entries for this position are removed first and replaced by the
                    // priced grid rows below.
                    List<ProfitCondition> dd = new List<ProfitCondition>();
                    foreach (ProfitCondition item in _SetProfitLoss.IGs)
                    {
                        if (item.UserID == _UserID && item.InstrumentID == _InstrumentID && item.Direction == _Direction && item.HedgeFlag == _CombHedgeFlag)
                        {
                            dd.Add(item);
                        }
                    }
                    if (dd.Count > 0)
                    {
                        foreach (ProfitCondition item in dd)
                        {
                            _SetProfitLoss.IGs.Remove(item);
                        }
                    }
                    try
                    {
                        double num1;
                        double num2;
                        int Volume1 = 0;
                        // The price shown when saving becomes BasePrice of each saved condition.
                        double lastValue = Convert.ToDouble(label_NewPrice.Text);

                        List<ProfitCondition> sortedConditions = new List<ProfitCondition>();
                        for (int i = 0; i < gridView1.RowCount; i++)
                        {
                            _profitLoss = new ProfitCondition(); 
                            string Time = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                            int Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                            double LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                            double FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                            double ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                            string Validity = gridView1.GetRowCellValue(i, "Validity").ToString();
                            // Rows with neither stop-loss nor take-profit are not saved; their
                            // lots carry no condition.
                            if (LossPrice != 0 || ProfitPrice != 0)
                            {
                                _profitLoss.UserID = _UserID;
                                _profitLoss.InstrumentID = _InstrumentID;
                                _profitLoss.Direction = _Direction;
                                _profitLoss.TimeStr = Time;
                                _profitLoss.HedgeFlag = _CombHedgeFlag;
                                _profitLoss.Volume = Volume;
                                // Prices are rounded to the tick's decimal places with
                                // Math.Round's default round-half-to-even mode. With a 0.2 tick
                                // SelectNum is 1, so 3512.36 becomes 3512.4.
                                num1 = Math.Round(LossPrice, SelectNum);
                                _profitLoss.LossPrice =num1;
                                // A floating stop is kept only together with a fixed stop-loss;
                                // without one it is stored as 0.
                                if (_profitLoss.LossPrice != 0)
                                {
                                    num2 = Math.Round(FloatLossPrice, SelectNum);
                                    _profitLoss.FloatLossPrice =num2;
                                }
                                else
                                {
                                    _profitLoss.FloatLossPrice = 0;
                                }                               
                                num2 = Math.Round(ProfitPrice, SelectNum);
                                _profitLoss.ProfitPrice = num2;
                               
                                _profitLoss.ValidFlag = Validity;
                                _profitLoss.BasePrice = lastValue;
                                _profitLoss.Status = false;
                                Volume1 += _profitLoss.Volume;

                                sortedConditions.Add(_profitLoss);

                                // The log uses the unrounded grid values.
                                string Parm = "合约ID：" + _InstrumentID + "，买卖方向：" + (_Direction == "Buy" ? "买" : "卖") + "，开平标识：" + CombHedge_D + "手数：" + Volume.ToString() + "，止损价：" + LossPrice.ToString() + "，浮动止损：" + FloatLossPrice.ToString() + "，止盈价：" + ProfitPrice.ToString() + "，有效期：" + Validity;
                                CallBack.KNLogsWrite(LogEnum.Information, DateTime.Now, _UserID, Parm);
                            }
                        }
                        // Saved order: highest stop-loss first, then lowest take-profit. Copies
                        // are added to _SetProfitLoss in that order with this position's identity
                        // and the saving price as BasePrice.
                        List<ProfitCondition> sortedConditions2 = sortedConditions.OrderByDescending(i => i.LossPrice).ThenBy(p => p.ProfitPrice).ToList();
                        for (int j = 0; j < sortedConditions2.Count; j++)
                        {
                            _profitLoss = new ProfitCondition();
                            _profitLoss.UserID = _UserID;
                            _profitLoss.InstrumentID = _InstrumentID;
                            _profitLoss.Direction = _Direction;
                            _profitLoss.TimeStr = sortedConditions2[j].TimeStr;
                            _profitLoss.HedgeFlag = _CombHedgeFlag;
                            _profitLoss.Volume = sortedConditions2[j].Volume;
                            _profitLoss.LossPrice = sortedConditions2[j].LossPrice;
                            _profitLoss.FloatLossPrice = sortedConditions2[j].FloatLossPrice;
                            _profitLoss.ProfitPrice = sortedConditions2[j].ProfitPrice;
                            _profitLoss.ValidFlag = sortedConditions2[j].ValidFlag;
                            _profitLoss.BasePrice = lastValue;
                            _profitLoss.Status = false;
                            
                            _SetProfitLoss.IGs.Add(_profitLoss);
                        }
                    }
                    catch (Exception e1)
                    {
                        // A conversion failure in either loop ends up here. Entries added before
                        // the failure stay in _SetProfitLoss, and execution continues to set
                        // DialogResult.OK.
                        MessageBox.Show("配置文件错误异常", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Setting DialogResult on a form shown modally closes it with that result.
                    base.DialogResult = DialogResult.OK;
                }
            }
        }
        /// <summary>
        /// 判断输入数据是否合法
        /// </summary>
        /// <returns></returns>
        public bool panduan()
        {
            // Checks the rows in order and returns false at the first problem; it returns true
            // only when every row passes.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                string Volume1 = gridView1.GetRowCellValue(i, "Volume").ToString();
                string LossPrice1 = gridView1.GetRowCellValue(i, "LossPrice").ToString();
                string FloatLossPrice1 = gridView1.GetRowCellValue(i, "FloatLossPrice").ToString();
                string ProfitPrice1 = gridView1.GetRowCellValue(i, "ProfitPrice").ToString();
                string Validity1 = gridView1.GetRowCellValue(i, "Validity").ToString();
                // Blank volume: message, then false.
                if (gridView1.GetRowCellValue(i, "Volume") == System.DBNull.Value)
                {
                    MessageBox.Show("请在表格中填写有效的数值", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Blank price cells are set to 0 and false is returned without a message, so the
                // user has to save again.
                if (gridView1.GetRowCellValue(i, "LossPrice") == System.DBNull.Value)
                {
                    gridView1.SetRowCellValue(i, "LossPrice", 0);
                    return false;
                }
                if (gridView1.GetRowCellValue(i, "FloatLossPrice") == System.DBNull.Value)
                {
                    gridView1.SetRowCellValue(i, "FloatLossPrice", 0);
                    return false;
                }
                if (gridView1.GetRowCellValue(i, "ProfitPrice") == System.DBNull.Value)
                {
                    gridView1.SetRowCellValue(i, "ProfitPrice", 0);
                    return false;
                }
                double LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                double ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                // Buy: a set stop-loss must be below _LastPrice and a set take-profit above it;
                // other directions reverse both rules. A price of 0 is not checked. With last
                // price 3500, a Buy stop-loss of 3500 or a Buy take-profit of 3500 is refused.
                if (_Direction == "Buy")
                {
                    if (LossPrice != 0)
                    {
                        Console.WriteLine("设置的止损价是：{0}，当时的最新价是：{1}", LossPrice, _LastPrice);
                        if (LossPrice >= _LastPrice)
                        {
                            MessageBox.Show("买入方向，止损价不能大于最新价，请重新设置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // The refused cell is reset to 0 and focus moves to the stop-loss
                            // column, index 2, on that row; take-profit failures focus index 4.
                            gridView1.SetRowCellValue(i, "LossPrice", 0);
                            gridView1.FocusedColumn = gridView1.Columns[2];
                            gridView1.FocusedRowHandle = i;
                            gridView1.Focus();
                            return false;
                        }
                    }
                    if (ProfitPrice != 0 && ProfitPrice <= _LastPrice)
                    {
                        MessageBox.Show("买入方向，止盈价不能小于最新价，请重新设置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        gridView1.SetRowCellValue(i, "ProfitPrice", 0);
                        gridView1.FocusedColumn = gridView1.Columns[4];
                        gridView1.FocusedRowHandle = i;
                        gridView1.Focus();
                        return false;
                    }
                }
                else
                {
                    // Other directions: the stop-loss must be above and the take-profit below the
                    // last price.
                    if (LossPrice != 0 && LossPrice <= _LastPrice)
                    {
                        MessageBox.Show("卖出方向，止损价不能小于最新价，请重新设置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        gridView1.SetRowCellValue(i, "LossPrice", 0);
                        gridView1.FocusedColumn = gridView1.Columns[2];
                        gridView1.FocusedRowHandle = i;
                        gridView1.Focus();
                        return false;
                    }
                    if (ProfitPrice != 0 && ProfitPrice >= _LastPrice)
                    {
                        MessageBox.Show("卖出方向，止盈价不能大于最新价，请重新设置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        gridView1.SetRowCellValue(i, "ProfitPrice", 0);
                        gridView1.FocusedColumn = gridView1.Columns[4];
                        gridView1.FocusedRowHandle = i;
                        gridView1.Focus();
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 取消设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closes a modal dialog with Cancel; _SetProfitLoss keeps whatever position events
            // changed while the form was open.
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 手数改变：自动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button that gains the check and for the one that
            // loses it, so only the newly checked button acts; with 0 closable lots nothing is
            // done.
            if (radioButton1.Checked && _CloseNum != 0)
            {
                int sum = 0;
                ProfitConditions ProfitConditions = new ProfitConditions();
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    string SetTime = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                    int Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                    double LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                    double FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                    double ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                    string Validity = gridView1.GetRowCellValue(i, "Validity").ToString();
                    // Here a floating stop alone also marks a row as priced, while the other two
                    // options look only at stop-loss and take-profit.
                    if (LossPrice != 0 || FloatLossPrice != 0 || ProfitPrice != 0)
                    {
                        _profitLoss = new ProfitCondition();
                        _profitLoss.InstrumentID = _InstrumentID;
                        _profitLoss.Direction = _Direction;
                        _profitLoss.TimeStr = SetTime;
                        _profitLoss.HedgeFlag = _CombHedgeFlag;
                        _profitLoss.Volume = Volume;
                        _profitLoss.LossPrice = LossPrice;
                        _profitLoss.FloatLossPrice = FloatLossPrice;
                        _profitLoss.ProfitPrice = ProfitPrice;
                        _profitLoss.ValidFlag = Validity;
                        ProfitConditions.IGs.Add(_profitLoss);
                        sum += Volume;
                    }
                }
                // Priced rows are kept and every other lot is merged into one unpriced row, so 5
                // lots as [2 priced, 1, 1, 1] become [2 priced, 3]. When the priced rows already
                // cover _CloseNum, no unpriced row is added.
                if (sum != 0)
                {
                    gridControl1.DataSource = null;
                    dtTable = new System.Data.DataTable();
                    dtTable.Columns.Add("SetTDateime", typeof(string));
                    dtTable.Columns.Add("Volume", typeof(string));
                    dtTable.Columns.Add("LossPrice", typeof(double));
                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                    dtTable.Columns.Add("Validity", typeof(string));
                    foreach (ProfitCondition item in ProfitConditions.IGs)
                    {
                        dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                    }
                    if (_CloseNum > sum)
                    {
                        dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum - sum, 0, 0, 0, _DefaultValidFlag);
                    }
                    gridControl1.DataSource = dtTable;
                }
                else
                {
                    // No priced rows: one unpriced row with all lots.
                    gridControl1.DataSource = null;
                    dtTable = new System.Data.DataTable();
                    dtTable.Columns.Add("SetTDateime", typeof(string));
                    dtTable.Columns.Add("Volume", typeof(string));
                    dtTable.Columns.Add("LossPrice", typeof(double));
                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                    dtTable.Columns.Add("Validity", typeof(string));
                    dtTable.Rows.Add(DateTime.Now.ToString(), _CloseNum, 0, 0, 0, _DefaultValidFlag);
                    gridControl1.DataSource = dtTable;
                }
            }
        }
        /// <summary>
        /// 手数改变：按手分
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the "自动" handler.
            if (radioButton2.Checked && _CloseNum != 0)
            {
                int sum = 0;
                ProfitConditions ProfitConditions = new ProfitConditions();
                for (int i = 0; i < gridView1.RowCount; i++)
                {
                    string SetTime = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                    int Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                    double LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                    double FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                    double ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                    string Validity = gridView1.GetRowCellValue(i, "Validity").ToString();
                    if (LossPrice != 0 || ProfitPrice != 0)
                    {
                        _profitLoss = new ProfitCondition();
                        _profitLoss.InstrumentID = _InstrumentID;
                        _profitLoss.Direction = _Direction;
                        _profitLoss.TimeStr = SetTime;
                        _profitLoss.HedgeFlag = _CombHedgeFlag;
                        _profitLoss.Volume = Volume;
                        _profitLoss.LossPrice = LossPrice;
                        _profitLoss.FloatLossPrice = FloatLossPrice;
                        _profitLoss.ProfitPrice = ProfitPrice;
                        _profitLoss.ValidFlag = Validity;
                        ProfitConditions.IGs.Add(_profitLoss);
                        sum += Volume;
                    }
                }
                // Priced rows are kept and the rest is split into one-lot rows, so [2 priced, 3]
                // with 5 lots becomes [2 priced, 1, 1, 1].
                if (sum != 0)
                {
                    gridControl1.DataSource = null;
                    dtTable = new System.Data.DataTable();
                    dtTable.Columns.Add("SetTDateime", typeof(string));
                    dtTable.Columns.Add("Volume", typeof(string));
                    dtTable.Columns.Add("LossPrice", typeof(double));
                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                    dtTable.Columns.Add("Validity", typeof(string));
                    foreach (ProfitCondition item in ProfitConditions.IGs)
                    {
                        dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                    }
                    if (_CloseNum > sum)
                    {
                        for (int i = 0; i < _CloseNum - sum; i++)
                        {
                            dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                        }
                    }
                    gridControl1.DataSource = dtTable;
                }
                else
                {
                    gridControl1.DataSource = null;
                    dtTable = new System.Data.DataTable();
                    dtTable.Columns.Add("SetTDateime", typeof(string));
                    dtTable.Columns.Add("Volume", typeof(string));
                    dtTable.Columns.Add("LossPrice", typeof(double));
                    dtTable.Columns.Add("FloatLossPrice", typeof(double));
                    dtTable.Columns.Add("ProfitPrice", typeof(double));
                    dtTable.Columns.Add("Validity", typeof(string));
                    // No priced rows: one unpriced row per lot.
                    for (int i = 0; i < _CloseNum; i++)
                    {
                        dtTable.Rows.Add(DateTime.Now.ToString(), 1, 0, 0, 0, _DefaultValidFlag);
                    }
                    gridControl1.DataSource = dtTable;
                }
            }
        }
        /// <summary>
        /// 手数改变：按默认量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked && _CloseNum != 0)
            {
                // A group size of 0 cannot split the lots, so this handler switches to "自动", whose
                // handler then rebuilds the grid.
                if (_nudVolum == 0)
                {
                    MessageBox.Show("无法进行默认量分组，默认量设置为零！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    radioButton1.Checked = true;
                }
                else
                {
                    int sum = 0;
                    int sum2 = 0;
                    ProfitConditions ProfitConditions = new ProfitConditions();
                    for (int i = 0; i < gridView1.RowCount; i++)
                    {
                        string SetTime = gridView1.GetRowCellValue(i, "SetTDateime").ToString();
                        int Volume = Convert.ToInt32(gridView1.GetRowCellValue(i, "Volume"));
                        double LossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "LossPrice"));
                        double FloatLossPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "FloatLossPrice"));
                        double ProfitPrice = Convert.ToDouble(gridView1.GetRowCellValue(i, "ProfitPrice"));
                        string Validity = gridView1.GetRowCellValue(i, "Validity").ToString();
                        // sum totals the priced lots and sum2 the rest.
                        if (LossPrice != 0 || ProfitPrice != 0)
                        {
                            _profitLoss = new ProfitCondition();
                            _profitLoss.InstrumentID = _InstrumentID;
                            _profitLoss.Direction = _Direction;
                            _profitLoss.TimeStr = SetTime;
                            _profitLoss.HedgeFlag = _CombHedgeFlag;
                            _profitLoss.Volume = Volume;
                            _profitLoss.LossPrice = LossPrice;
                            _profitLoss.FloatLossPrice = FloatLossPrice;
                            _profitLoss.ProfitPrice = ProfitPrice;
                            _profitLoss.ValidFlag = Validity;
                            ProfitConditions.IGs.Add(_profitLoss);
                            sum += Volume;
                        }
                        else
                        {
                            sum2 += Volume;
                        }
                    }
                    if (sum != 0)
                    {
                        gridControl1.DataSource = null;
                        dtTable = new System.Data.DataTable();
                        dtTable.Columns.Add("SetTDateime", typeof(string));
                        dtTable.Columns.Add("Volume", typeof(string));
                        dtTable.Columns.Add("LossPrice", typeof(double));
                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                        dtTable.Columns.Add("Validity", typeof(string));
                        foreach (ProfitCondition item in ProfitConditions.IGs)
                        {
                            dtTable.Rows.Add(item.TimeStr, item.Volume, item.LossPrice, item.FloatLossPrice, item.ProfitPrice, item.ValidFlag);
                        }
                        // Leftover lots are cut into _nudVolum-lot rows plus one smaller row for
                        // any remainder. With 10 lots, 3 of them priced, and a size of 3, the
                        // leftover 7 become 3, 3, 1.
                        if (_CloseNum > sum)
                        {
                            int SpecialClosenum = _CloseNum - sum;
                            if (SpecialClosenum % _nudVolum == 0)
                            {
                                int EnClosenum = SpecialClosenum / _nudVolum;
                                for (int i = 0; i < EnClosenum; i++)
                                {
                                    dtTable.Rows.Add(DateTime.Now, _nudVolum, 0, 0, 0, _DefaultValidFlag);
                                }
                            }
                            else
                            {
                                int EnClosenum = SpecialClosenum / _nudVolum;
                                for (int i = 0; i < EnClosenum; i++)
                                {
                                    dtTable.Rows.Add(DateTime.Now, _nudVolum, 0, 0, 0, _DefaultValidFlag);
                                }
                                dtTable.Rows.Add(DateTime.Now, SpecialClosenum - (EnClosenum * _nudVolum), 0, 0, 0, _DefaultValidFlag);
                            }
                        }
                        gridControl1.DataSource = dtTable;
                    }
                    else
                    {
                        gridControl1.DataSource = null;
                        dtTable = new System.Data.DataTable();
                        dtTable.Columns.Add("SetTDateime", typeof(string));
                        dtTable.Columns.Add("Volume", typeof(string));
                        dtTable.Columns.Add("LossPrice", typeof(double));
                        dtTable.Columns.Add("FloatLossPrice", typeof(double));
                        dtTable.Columns.Add("ProfitPrice", typeof(double));
                        dtTable.Columns.Add("Validity", typeof(string));
                        // No priced rows: the same split applied to all closable lots.
                        if (_CloseNum % _nudVolum == 0)
                        {
                            int EnClosenum = _CloseNum / _nudVolum;
                            for (int i = 0; i < EnClosenum; i++)
                            {
                                dtTable.Rows.Add(DateTime.Now, _nudVolum, 0, 0, 0, _DefaultValidFlag);
                            }
                        }
                        else
                        {
                            int EnClosenum = _CloseNum / _nudVolum;
                            for (int i = 0; i < EnClosenum; i++)
                            {
                                dtTable.Rows.Add(DateTime.Now, _nudVolum, 0, 0, 0, _DefaultValidFlag);
                            }
                            dtTable.Rows.Add(DateTime.Now, _CloseNum - (EnClosenum * _nudVolum), 0, 0, 0, _DefaultValidFlag);
                        }
                        gridControl1.DataSource = dtTable;
                    }
                }
            }
        }
        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetProfitLoss_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Of the event handlers, only MarketPositionsDoingg reads this flag.
            Open = false;
        }
        #endregion

    }
}
