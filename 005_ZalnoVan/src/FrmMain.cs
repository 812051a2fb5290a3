/*
 * Keeps five grids of per-account trading rules in step with a host that both supplies snapshots
 * and pushes changes. FrmMain_Load builds one string-typed DataTable per tab and fills it from
 * CallBack snapshots, and a matching dictionary maps a composite key to each row. After the form
 * has a handle, PushData queues incoming messages in _BufferData, and the background DataProcess
 * loop drains that queue every 100 ms and adds, updates or removes rows through the same keys. The
 * Add, 修改 and 删除 buttons do not edit tables themselves: they open editor dialogs or send requests
 * through CallBack, and rows change only when a push is applied. Initialize(callback) must run
 * before the menu item is read or the form loads, because it sets CallBack and OperJs and starts
 * the loop. A non-empty DefaultUser limits every table and the Add buttons to that one account.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using ZalnoVan.Properties;

#endregion

namespace ZalnoVan
{
    public partial class FrmMain : Form, IMenuStrip, IPlugIn
    {
        //公共信息

        #region 公共变量信息 Investors、Instruments、DefaultUser

        /// <summary>
        /// 投资者信息
        /// </summary>
        public Dictionary<string, CThostFtdcInvestorField> Investors = new Dictionary<string, CThostFtdcInvestorField>();

        /// <summary>
        /// 合约信息
        /// </summary>
        private Dictionary<string, CThostFtdcInstrumentField> Instruments =
            new Dictionary<string, CThostFtdcInstrumentField>();

        /// <summary>
        /// 默认用户名
        /// </summary>
        public string DefaultUser = "";

        #endregion

        /// <summary>
        /// Win32 WM_SETREDRAW message. Sending it with wParam 0 stops a window repainting and with
        /// wParam 1 lets it repaint again. DataProcess sends both around each BeginDataUpdate call.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// P/Invoke of user32 SendMessage, used only to send WM_SETREDRAW to the grid controls'
        /// window handles; the return value is not read.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        /// <summary>
        /// Builds the designer controls, then routes a double click on any of the five grids to
        /// that tab's 修改 handler.
        /// </summary>
        public FrmMain()
        {
            // Must come first: the grid views are created inside InitializeComponent, so attaching
            // events before it would dereference null fields.
            InitializeComponent();
            // Assigns the same row-focus style the designer already sets, so the whole focused row
            // is outlined rather than one cell.
            gvSubTradeRight.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            // The base-rights grid is gvSubTradeRight, but its handler keeps the name
            // gvBuySell_RowClick.
            gvSubTradeRight.RowClick += gvBuySell_RowClick;

            gvFund.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvFund.RowClick += gvFund_RowClick;

            gvProduct.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvProduct.RowClick += gvProduct_RowClick;

            gvTradeNum.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvTradeNum.RowClick += gvTradeNum_RowClick;

            gvRangeValue.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            // The net-value tab's grid is gvRangeValue and its handler is gvNetValue_RowClick; the
            // handler names and grid names differ on this tab.
            gvRangeValue.RowClick += gvNetValue_RowClick;

        }

        #region 行双击确认事件 gvNetValue_RowClick、gvTradeNum_RowClick、gvProduct_RowClick、gvFund_RowClick、gvBuySell_RowClick

        /// <summary>
        /// 净值权限
        /// </summary>
        private void gvNetValue_RowClick(object sender, RowClickEventArgs e)
        {
            // Clicks is 2 only for a double click, so single clicks just select the row and open
            // nothing.
            if (e.Clicks == 2)
            {
                // The update handler ignores both its sender and its EventArgs, so passing the
                // button and a new EventArgs only mimics a real click; the handler then uses the
                // grid's focused row.
                btnNetValueUpdate_Click(btnNetValueUpdate, new EventArgs());
            }
        }

        /// <summary>
        /// 交易数量权限
        /// </summary>
        private void gvTradeNum_RowClick(object sender, RowClickEventArgs e)
        {
            // Same double-click test as the other grids; single clicks only move focus.
            if (e.Clicks == 2)
            {
                // Opens the volume editor for the focused row exactly as the 修改 button on this tab
                // would.
                btnTradeNumUpdate_Click(btnTradeNumUpdate, new EventArgs());
            }
        }

        /// <summary>
        /// 品种权限
        /// </summary>
        private void gvProduct_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a double click opens the editor.
            if (e.Clicks == 2)
            {
                // Opens the product editor for the focused account and product, the same path as
                // the 修改 button.
                btnProductUpdate_Click(btnProductUpdate, new EventArgs());
            }
        }

        /// <summary>
        /// 资金风控权限
        /// </summary>
        private void gvFund_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a double click opens the editor.
            if (e.Clicks == 2)
            {
                // Opens the fund-rule editor for the focused row through the 修改 handler.
                btnFundUpdate_Click(btnFundUpdate, new EventArgs());
            }
        }

        /// <summary>
        /// 基础权限
        /// </summary>
        private void gvBuySell_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a double click opens the editor.
            if (e.Clicks == 2)
            {
                // Opens the base-rights editor for the focused account through btnUpdate_Click.
                btnUpdate_Click(btnUpdate, new EventArgs());
            }
        }
        #endregion

        #region 窗体加载事件 FrmMain_Load

        /// <summary>
        /// Prepares all five tabs: hides footers, creates fresh tables with their columns, sets the
        /// caption, binds each table to its grid, hooks the shared display handlers, then fills
        /// every table from the current CallBack snapshots. The snapshots give the starting state;
        /// DataProcess only applies changes pushed after this point. Rows are filtered by
        /// DefaultUser, and each row is recorded in its key dictionary so later pushes can find it.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            //基础权限
            gvSubTradeRight.OptionsView.ShowFooter = false;
            //资金风控权限
            gvFund.OptionsView.ShowFooter = false;
            //品种交易权限
            gvProduct.OptionsView.ShowFooter = false;
            //数量资金权限
            gvTradeNum.OptionsView.ShowFooter = false;
            //净值风控权限
            gvRangeValue.OptionsView.ShowFooter = false;


            // Each Load makes new tables. Every column is typed string, so the numbers and
            // one-character codes put into ItemArray are held as text; the display handler and the
            // delete buttons later read them back with ToString, index [0] or Convert.
            dtBuySell = new DataTable();
            dtFunds = new DataTable();
            dtProduct = new DataTable();
            dtTradeNum = new DataTable();
            dtRangeValue = new DataTable();

            // Column order is the contract for ItemArray: account, 账户名称, forbidOpen, tradeTime.
            // Load and DataProcess must both write values in this order.
            dtBuySell.Columns.AddRange(new[]
            {
                new DataColumn("分账户", typeof(string)),
                new DataColumn("账户名称", typeof(string)),
                new DataColumn("开仓权限", typeof(string)),
                new DataColumn("允许交易时段", typeof(string))
            });

            // 资金参数 is filled with an empty string and gets its visible name only from
            // gv_CustomColumnDisplayText, which looks up the hidden 资金参数ID in column 2.
            dtFunds.Columns.AddRange(new[]
            {
                new DataColumn("分账户", typeof(string)),
                new DataColumn("账户名称", typeof(string)),
                new DataColumn("资金参数ID", typeof(string)),
                new DataColumn("资金参数", typeof(string)),
                new DataColumn("比较符", typeof(string)),
                new DataColumn("阈值", typeof(string)),
                new DataColumn("开仓权限", typeof(string)),
                new DataColumn("执行清仓", typeof(string))
            });
            // Four columns: account, 账户名称, product id and instrument type; the rows are keyed by
            // account plus product id.
            dtProduct.Columns.AddRange(new[]
            {
                new DataColumn("分账户", typeof(string)),
                new DataColumn("账户名称", typeof(string)),
                new DataColumn("品种代码", typeof(string)),
                new DataColumn("合约类型", typeof(string))
            });

            // Eight columns in the order written by both Load and DataProcess; 品种代码 is the third
            // column and, with the account, forms the row key.
            dtTradeNum.Columns.AddRange(new[]
            {
                new DataColumn("分账户", typeof(string)),
                new DataColumn("账户名称", typeof(string)),
                new DataColumn("品种代码", typeof(string)),
                new DataColumn("委托开仓手数", typeof(string)),
                new DataColumn("撤单笔数", typeof(string)),
                new DataColumn("净持仓手数", typeof(string)),
                new DataColumn("总持仓手数", typeof(string)),
                new DataColumn("单笔最大手数", typeof(string)),
            });
            // 预先参数 is left empty and named from the hidden 预先参数ID in column 2; 参数范围 holds begin
            // and end joined as "begin~end", which the display handler and delete button split on
            // '~'.
            dtRangeValue.Columns.AddRange(new[]
            {
                new DataColumn("分账户", typeof(string)),
                new DataColumn("账户名称", typeof(string)),
                new DataColumn("预先参数ID", typeof(string)),
                new DataColumn("预先参数", typeof(string)),
                new DataColumn("参数范围", typeof(string)),
                new DataColumn("控制参数", typeof(string)),
                new DataColumn("控制参数值", typeof(string)),
            });

            // An empty DefaultUser means every account is shown; otherwise the account is put in
            // the window caption, e.g. DefaultUser "A1" gives "权限设置[A1]".
            if (DefaultUser != "")
            {
                Text = "权限设置[" + DefaultUser + "]";
            }
            else
            {
                Text = "权限设置";
            }

            // This instrument snapshot is only handed to the product and trade-volume dialogs.
            Instruments = CallBack.RequestInstorment();

            //基础交易权限
            gcSubTradeRight.DataSource = dtBuySell;
            // The same two handlers serve all five views; the display handler picks its mapping by
            // column field name, and the style handler colours by the text that mapping produced.
            gvSubTradeRight.CustomColumnDisplayText += gv_CustomColumnDisplayText;
            gvSubTradeRight.RowCellStyle += gv_RowCellStyle;

            gcFund.DataSource = dtFunds;
            gvFund.CustomColumnDisplayText += gv_CustomColumnDisplayText;
            gvFund.RowCellStyle += gv_RowCellStyle;

            gcProduct.DataSource = dtProduct;
            gvProduct.CustomColumnDisplayText += gv_CustomColumnDisplayText;
            gvProduct.RowCellStyle += gv_RowCellStyle;

            gcTradeNum.DataSource = dtTradeNum;
            gvTradeNum.CustomColumnDisplayText += gv_CustomColumnDisplayText;
            gvTradeNum.RowCellStyle += gv_RowCellStyle;
            // Range-value tab uses the same binding and handlers as the other four.
            gcRangeValue.DataSource = dtRangeValue;
            gvRangeValue.CustomColumnDisplayText += gv_CustomColumnDisplayText;
            gvRangeValue.RowCellStyle += gv_RowCellStyle;

            //隐藏预先参数ID
            gvRangeValue.Columns[2].Visible = false;
            //隐藏资金参数ID
            gvFund.Columns[2].Visible = false;

            // Full snapshots, one per tab; only their Values are used, because each row's own key
            // is rebuilt from the field values.
            var fundRight = CallBack.RequestKnFundRightFields();
            var volumeRight = CallBack.RequestKnVolumeRightFields();
            var product = CallBack.RequestKnSubProductFields();
            var buySell = CallBack.RequestKnSubTradeRightFields();

            var rangeValue = CallBack.RequestKnSubRangeValueRights();

            // Locking the table object is the same lock DataProcess takes for this table, so the
            // initial fill and pushed changes never interleave on dtFunds or its key dictionary.
            lock (dtFunds)
            {
                dtFunds.Rows.Clear();
                // Table and dictionary are cleared together so that every dictionary entry points
                // at a row that is in the table.
                _FundSource.Clear();
                // With DefaultUser set, entries for any other account are skipped here, as
                // DataProcess skips their pushes.
                foreach (var field in fundRight.Values)
                {
                    if (DefaultUser != "")
                    {
                        if (field.account != DefaultUser)
                        {
                            continue;
                        }
                    }
                    var row = dtFunds.NewRow();
                    // Values are placed by column position, with an empty string in the 资金参数 slot
                    // for the display handler to fill from the ID.
                    row.ItemArray = new object[]
                    {
                        field.account, Investors[field.account].InvestorName, field.fundRiskParamID, "",
                        field.lessOrMore, field.paramValue, field.forbidOpen, field.adjustPosition
                    };
                    dtFunds.Rows.Add(row);
                    // The key is account, parameter ID and comparison code concatenated with no
                    // separator, e.g. "A1" + 12 + '0' gives "A1120". DataProcess builds the
                    // identical string for the same rule, so a pushed update finds this row
                    // instead of adding a second one.
                    _FundSource.Add(field.account + field.fundRiskParamID + field.lessOrMore, row);
                }
            }

            lock (dtTradeNum)
            {
                dtTradeNum.Rows.Clear();
                _VolumeSource.Clear();
                // The volume snapshot fills dtTradeNum with the same account filter.
                foreach (var field in volumeRight.Values)
                {
                    if (DefaultUser != "")
                    {
                        if (field.account != DefaultUser)
                        {
                            continue;
                        }
                    }
                    var row = dtTradeNum.NewRow();
                    // Eight values in column order: account, name, product id, then the five
                    // volume and count limits.
                    row.ItemArray = new object[]
                    {
                        field.account, Investors[field.account].InvestorName, field.product_id, field.orderOpenVolume,
                        field.cancelCount, field.positionNetVolume, field.positionTotalVolume,
                        field.onceOpenVolume
                    };
                    dtTradeNum.Rows.Add(row);
                    // Keyed by account plus product id, e.g. "A1" + "cu" gives "A1cu"; one row per
                    // account and product.
                    _VolumeSource.Add(field.account + field.product_id, row);
                }
            }

            lock (dtProduct)
            {
                dtProduct.Rows.Clear();
                _ProductSource.Clear();
                // The product snapshot fills dtProduct under the same account filter.
                foreach (var field in product.Values)
                {
                    if (DefaultUser != "")
                    {
                        if (field.account != DefaultUser)
                        {
                            continue;
                        }
                    }
                    var row = dtProduct.NewRow();
                    row.ItemArray = new object[]
                    {
                        field.account, Investors[field.account].InvestorName, field.product_id,
                        field.instrument_type
                    };
                    dtProduct.Rows.Add(row);
                    // Same key shape as the volume tab, but in its own dictionary, so the two tabs
                    // cannot collide.
                    _ProductSource.Add(field.account + field.product_id, row);
                }
            }


            lock (dtBuySell)
            {
                dtBuySell.Rows.Clear();
                _TradeSource.Clear();
                // Base-rights snapshot; one entry per account is expected by the key below.
                foreach (var field in buySell.Values)
                {
                    if (DefaultUser != "")
                    {
                        if (field.account != DefaultUser)
                        {
                            continue;
                        }
                    }
                    var row = dtBuySell.NewRow();
                    row.ItemArray = new object[]
                    {
                        field.account, Investors[field.account].InvestorName, field.forbidOpen, field.tradeTime
                    };
                    dtBuySell.Rows.Add(row);
                    // The key is the account alone, so this tab holds at most one row per account.
                    _TradeSource.Add(field.account, row);
                }
            }

            lock (dtRangeValue)
            {
                dtRangeValue.Rows.Clear();
                _RangeSource.Clear();
                // Range-value snapshot fills dtRangeValue under the account filter.
                foreach (var field in rangeValue.Values)
                {
                    if (DefaultUser != "")
                    {
                        if (field.account != DefaultUser)
                        {
                            continue;
                        }
                    }
                    var row = dtRangeValue.NewRow();
                    // Range is written as begin + "~" + end, e.g. 0.1 and 0.5 become "0.1~0.5";
                    // the display handler and delete button split on this '~'.
                    row.ItemArray = new object[]
                    {
                        field.account, Investors[field.account].InvestorName, field.fundRiskParamID, "",
                        field.begin_value + "~" + field.end_value, field.right_tiem,field.item_value
                    };
                    dtRangeValue.Rows.Add(row);
                    // Key is account, begin, end and parameter ID concatenated, e.g. "A1", 0.1,
                    // 0.5, 3 give "A10.10.53". The range itself is part of the key, which
                    // DataProcess rebuilds the same way.
                    _RangeSource.Add(field.account + field.begin_value + field.end_value + field.fundRiskParamID, row);
                }
            }
        }

        #endregion

        #region 数据处理 DataProcess

        /// <summary>
        /// Runs on the background thread started by Initialize(callback) and loops for the life of
        /// the process. Each pass takes everything PushData has queued, groups it by message type,
        /// and applies the five groups in a fixed order (base, product, fund, volume, range). For
        /// each group it opens a data update on the UI thread, changes rows on this thread under
        /// the table lock, then closes the update on the UI thread.
        /// </summary>
        private void DataProcess()
        {
            while (true)
            {
                // The pause batches every push that arrives within about 100 ms into one grid
                // update per tab, so a burst of messages costs one refresh instead of many.
                Thread.Sleep(100);
                BufferData[] buffers;
                lock (_BufferData)
                {
                    // continue leaves the lock and starts the next pass, which sleeps again before
                    // looking.
                    if (_BufferData.Count == 0)
                    {
                        continue;
                    }

                    // The queue is copied and cleared while locked, so PushData can keep adding
                    // while this batch is worked on outside the lock.
                    buffers = new BufferData[_BufferData.Count];
                    _BufferData.CopyTo(buffers);
                    _BufferData.Clear();
                }

                // Invoke needs a window handle, so without one the batch is dropped rather than
                // put back; a later Load reads the snapshots afresh.
                if (!IsHandleCreated || IsDisposed)
                {
                    continue;
                }

                // Each group keeps arrival order, so a later push for the same key overwrites an
                // earlier one within the batch. Message types other than these five are discarded
                // here.
                var queryFunds = buffers.Where(i => i.msgID == KNApiEnumMsgType.KN_RECEIVE_QRYSUBFUNDRIGHT).ToList(); //查询资金权限
                var queryBuySell = buffers.Where(i => i.msgID == KNApiEnumMsgType.KN_RECEIVE_QRYSUBTRADERIGHT).ToList(); //查询基础交易开仓权限
                var queryProduct = buffers.Where(i => i.msgID == KNApiEnumMsgType.KN_RECEIVE_QRYSUBPRODUCTRIGHT).ToList(); //查询品种交易权限
                var queryVolume = buffers.Where(i => i.msgID == KNApiEnumMsgType.KN_RECEIVE_QRYVOLUMERIGHT).ToList(); //查询交易数量权限
                var queryRangeValue = buffers.Where(i => i.msgID == KNApiEnumMsgType.KN_RESPONSE_RECEIVE_QRYSUBRANGEVALUERIGHTT).ToList();  //净值风控设置
                // Records which view has an open BeginDataUpdate, so the catch block can close it
                // if an exception cuts the group short.
                BaseView updatingView = null;
                try
                {
                    // Invoke blocks this thread until the UI thread has run the delegate. Redraw
                    // is turned off for BeginDataUpdate and back on in the same call; the view
                    // then waits for EndDataUpdate before refreshing from the table.
                    gcSubTradeRight.Invoke(new Action(() =>
                    {
                        SendMessage(gcSubTradeRight.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                        gvSubTradeRight.BeginDataUpdate();
                        updatingView = gvSubTradeRight;
                        SendMessage(gcSubTradeRight.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                    }));
                    // Row changes below run on this worker thread, between BeginDataUpdate and
                    // EndDataUpdate.
                    foreach (var queryBuySellBuffer in queryBuySell)
                    {
                        // The payload is cast to the field type for this message id; any other
                        // type throws InvalidCastException, which is caught below and ends the
                        // batch.
                        var buySell = (KNSubTradeRightField) queryBuySellBuffer.data;
                        if (DefaultUser != "")
                        {
                            if (buySell.account != DefaultUser)
                            {
                                continue;
                            }
                        }
                        lock (dtBuySell)
                        {
                            DataRow row = null;
                            // TryGetValue leaves row null when the account has no row yet.
                            _TradeSource.TryGetValue(buySell.account, out row);
                            // Action '0' adds or updates; any other action removes. Example: a
                            // push for "A1" with action '1' removes its row, while a '1' for an
                            // account with no row changes nothing.
                            if (buySell.action == '0')
                            {
                                if (row != null)
                                {
                                    // Replacing ItemArray keeps the same DataRow object, so the
                                    // dictionary's reference stays valid and no second row
                                    // appears.
                                    row.ItemArray = new object[]
                                    {
                                        buySell.account, GetInvestorName(buySell.account),
                                        buySell.forbidOpen,
                                        buySell.tradeTime
                                    };
                                }
                                else
                                {
                                    // New rows go into both the table and the dictionary, keeping
                                    // the two in step.
                                    row = dtBuySell.NewRow();
                                    row.ItemArray = new object[]
                                    {
                                        buySell.account, GetInvestorName(buySell.account),
                                        buySell.forbidOpen,
                                        buySell.tradeTime
                                    };
                                    dtBuySell.Rows.Add(row);
                                    _TradeSource.Add(buySell.account, row);
                                }
                            }
                            else
                            {
                                if (row != null)
                                {
                                    // Table and dictionary entry are removed together, so the key
                                    // cannot point at a detached row.
                                    dtBuySell.Rows.Remove(row);
                                    _TradeSource.Remove(buySell.account);
                                }
                            }
                        }
                    }
                    // Closes the data update on the UI thread so the grid refreshes, and clears
                    // updatingView so the catch block does not end it twice.
                    gcSubTradeRight.Invoke(new Action(() => { gvSubTradeRight.EndDataUpdate(); updatingView = null; }));

                    // Same open, apply, close cycle for the product tab.
                    gcProduct.Invoke(new Action(() =>
                    {
                        SendMessage(gcProduct.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                        gvProduct.BeginDataUpdate();
                        updatingView = gvProduct;
                        SendMessage(gcProduct.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                    }));
                    foreach (var queryProductBuffer in queryProduct)
                    {
                        var products = (KNSubProductField) queryProductBuffer.data;
                        if (DefaultUser != "")
                        {
                            if (products.account != DefaultUser)
                            {
                                continue;
                            }
                        }
                        lock (dtProduct)
                        {
                            DataRow row = null;
                            // Same account plus product id key that Load builds, e.g. "A1cu".
                            _ProductSource.TryGetValue(products.account + products.product_id, out row);
                            if (products.action == '0')
                            {
                                if (row != null)
                                {
                                    // In-place update refreshes the instrument type and name;
                                    // account and product id are the key and so are unchanged.
                                    row.ItemArray = new object[]
                                    {
                                        products.account, GetInvestorName(products.account),
                                        products.product_id,
                                        products.instrument_type
                                    };
                                }
                                else
                                {
                                    row = dtProduct.NewRow();
                                    row.ItemArray = new object[]
                                    {
                                        products.account, GetInvestorName(products.account),
                                        products.product_id,
                                        products.instrument_type
                                    };
                                    dtProduct.Rows.Add(row);
                                    // New product rows are indexed under the same key used for
                                    // lookup above.
                                    _ProductSource.Add(products.account + products.product_id, row);
                                }
                            }
                            else
                            {
                                if (row != null)
                                {
                                    dtProduct.Rows.Remove(row);
                                    // Removal uses the key rebuilt from the pushed fields.
                                    _ProductSource.Remove(products.account + products.product_id);
                                }
                            }
                        }
                    }
                    // Ends the product view's data update.
                    gcProduct.Invoke(new Action(() => { gvProduct.EndDataUpdate(); updatingView = null; }));

                    // Same cycle for the fund-rule tab.
                    gcFund.Invoke(new Action(() =>
                    {
                        SendMessage(gcFund.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                        gvFund.BeginDataUpdate();
                        updatingView = gvFund;
                        SendMessage(gcFund.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                    }));
                    foreach (var queryFundBuffer in queryFunds)
                    {
                        var funds = (KNFundRightField) queryFundBuffer.data;
                        if (DefaultUser != "")
                        {
                            if (funds.account != DefaultUser)
                            {
                                continue;
                            }
                        }
                        lock (dtFunds)
                        {
                            DataRow row = null;
                            // Key is account, parameter ID and comparison code, built exactly as
                            // in Load.
                            _FundSource.TryGetValue(
                                funds.account + funds.fundRiskParamID + funds.lessOrMore,
                                out row);
                            if (funds.action == '0')
                            {
                                if (row != null)
                                {
                                    // Keeps the empty 资金参数 slot; its text comes from the display
                                    // handler's ID lookup.
                                    row.ItemArray = new object[]
                                    {
                                        funds.account, GetInvestorName(funds.account),
                                        funds.fundRiskParamID, "",
                                        funds.lessOrMore, funds.paramValue, funds.forbidOpen,
                                        funds.adjustPosition
                                    };
                                }
                                else
                                {
                                    row = dtFunds.NewRow();
                                    row.ItemArray = new object[]
                                    {
                                        funds.account, GetInvestorName(funds.account),
                                        funds.fundRiskParamID, "",
                                        funds.lessOrMore, funds.paramValue, funds.forbidOpen,
                                        funds.adjustPosition
                                    };
                                    dtFunds.Rows.Add(row);
                                    // Indexed under the same key used for the lookup.
                                    _FundSource.Add(funds.account + funds.fundRiskParamID + funds.lessOrMore, row);
                                }
                            }
                            else
                            {
                                if (row != null)
                                {
                                    dtFunds.Rows.Remove(row);
                                    _FundSource.Remove(funds.account + funds.fundRiskParamID +
                                                       funds.lessOrMore);
                                }
                            }
                        }
                    }

                    // Ends the fund view's data update.
                    gcFund.Invoke(new Action(() => { gvFund.EndDataUpdate(); updatingView = null; }));

                    // Same cycle for the trade-volume tab.
                    gcTradeNum.Invoke(new Action(() =>
                    {
                        SendMessage(gcTradeNum.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                        gvTradeNum.BeginDataUpdate();
                        updatingView = gvTradeNum;
                        SendMessage(gcTradeNum.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                    }));
                    foreach (var queryVolumeBuffer in queryVolume)
                    {
                        var volumes = (KNVolumeRightField) queryVolumeBuffer.data;
                        if (DefaultUser != "")
                        {
                            if (volumes.account != DefaultUser)
                            {
                                continue;
                            }
                        }
                        lock (dtTradeNum)
                        {
                            DataRow row = null;
                            // Key account plus product id, as in Load.
                            _VolumeSource.TryGetValue(volumes.account + volumes.product_id, out row);
                            if (volumes.action == '0')
                            {
                                if (row != null)
                                {
                                    // Replaces all five limits and the name in the existing row.
                                    row.ItemArray = new object[]
                                    {
                                        volumes.account, GetInvestorName(volumes.account),
                                        volumes.product_id,
                                        volumes.orderOpenVolume, volumes.cancelCount,
                                        volumes.positionNetVolume, volumes.positionTotalVolume,
                                        volumes.onceOpenVolume
                                    };
                                }
                                else
                                {
                                    row = dtTradeNum.NewRow();
                                    row.ItemArray = new object[]
                                    {
                                        volumes.account, GetInvestorName(volumes.account),
                                        volumes.product_id,
                                        volumes.orderOpenVolume, volumes.cancelCount,
                                        volumes.positionNetVolume, volumes.positionTotalVolume,
                                        volumes.onceOpenVolume
                                    };
                                    dtTradeNum.Rows.Add(row);
                                    // New volume rows are indexed by account plus product id.
                                    _VolumeSource.Add(volumes.account + volumes.product_id, row);
                                }
                            }
                            else
                            {
                                if (row != null)
                                {
                                    dtTradeNum.Rows.Remove(row);
                                    _VolumeSource.Remove(volumes.account + volumes.product_id);
                                }
                            }
                        }
                    }
                    // Ends the volume view's data update.
                    gcTradeNum.Invoke(new Action(() => { gvTradeNum.EndDataUpdate(); updatingView = null; }));

                    // Same cycle for the range-value tab.
                    gcRangeValue.Invoke(new Action(() =>
                    {
                        SendMessage(gcRangeValue.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                        gvRangeValue.BeginDataUpdate();
                        updatingView = gvRangeValue;
                        SendMessage(gcRangeValue.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                    }));
                    foreach (var queryRangeValueBuffer in queryRangeValue)
                    {
                        var resultValue = (KNSubRangeValueRightField)queryRangeValueBuffer.data;
                        if (DefaultUser != "")
                        {
                            if (resultValue.account != DefaultUser)
                            {
                                continue;
                            }
                        }
                        lock (dtRangeValue)
                        {
                            DataRow row = null;
                            // Key includes begin and end values, built the same way as in Load.
                            _RangeSource.TryGetValue(resultValue.account + resultValue.begin_value + resultValue.end_value + resultValue.fundRiskParamID, out row);
                            if (resultValue.action == '0')
                            {
                                if (row != null)
                                {
                                    // Because the range is part of the key, a push with a
                                    // different range matches no row and adds a new one; only
                                    // right_tiem, item_value and the name are refreshed here.
                                    row.ItemArray = new object[]
                                    {
                                        resultValue.account, GetInvestorName(resultValue.account),resultValue.fundRiskParamID, "", resultValue.begin_value+"~"+ resultValue.end_value,
                                        resultValue.right_tiem,resultValue.item_value
                                    };
                                }
                                else
                                {
                                    row = dtRangeValue.NewRow();
                                    row.ItemArray = new object[]
                                    {
                                        resultValue.account, GetInvestorName(resultValue.account), resultValue.fundRiskParamID, "", resultValue.begin_value+"~"+ resultValue.end_value,
                                        resultValue.right_tiem,resultValue.item_value
                                    };
                                    dtRangeValue.Rows.Add(row);
                                    // New range rows are indexed under the full key including the
                                    // range.
                                    _RangeSource.Add(resultValue.account + resultValue.begin_value + resultValue.end_value + resultValue.fundRiskParamID, row);
                                }
                            }
                            else
                            {
                                if (row != null)
                                {
                                    dtRangeValue.Rows.Remove(row);
                                    // Removal must carry the same range and parameter ID to find
                                    // the row.
                                    _RangeSource.Remove(resultValue.account + resultValue.begin_value + resultValue.end_value + resultValue.fundRiskParamID);
                                }
                            }
                        }
                    }
                    // Ends the range view's data update; the batch is then finished.
                    gcRangeValue.Invoke(new Action(() => { gvRangeValue.EndDataUpdate(); updatingView = null; }));

                }
                catch (Exception ex)
                {
                    // Errors are written to standard error and the loop carries on; groups after
                    // the failing one in this batch are not applied.
                    Console.Error.WriteLine(ex.ToString());
                    // Copied to a local so the lambda captures the view that was open at the time
                    // of the failure.
                    var view = updatingView;
                    if (view != null)
                    {
                        try
                        {
                            // Ends the open data update on the UI thread so that grid does not
                            // stay locked; a failure here is only logged, so the loop keeps
                            // running.
                            view.GridControl.Invoke(new Action(() => { view.EndDataUpdate(); }));
                        }
                        catch (Exception endEx)
                        {
                            Console.Error.WriteLine(endEx.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads an account's name under the same lock PushData uses. An account not yet
        /// received gives an empty name.
        /// </summary>
        private string GetInvestorName(string account)
        {
            CThostFtdcInvestorField investor;
            lock (Investors)
            {
                return Investors.TryGetValue(account, out investor) ? investor.InvestorName : "";
            }
        }

        #endregion

        #region 格式化数据显示 gv_CustomColumnDisplayText、gv_RowCellStyle、FundRiskRightDisplayPercent、ResultValueDisplayPercent

        /// <summary>
        /// Colours a cell by its displayed text, which the display handler has already mapped: "禁止"
        /// is red, "允许" or a bare "0" is green, anything else keeps the default colour. It runs for
        /// every column, so for example a 开仓权限 code "0" shows as "允许" in green, and a volume limit
        /// of "0" is green too.
        /// </summary>
        private void gv_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // The sender is one of the five GridViews that Load hooked this handler to.
            var view = sender as GridView;
            switch (view.GetRowCellDisplayText(e.RowHandle, e.Column))
            {
                case "禁止":
                    e.Appearance.ForeColor = Color.Red;
                    break;
                case "允许":
                case "0":
                    e.Appearance.ForeColor = Color.Green;
                    break;
            }
        }

        /// <summary>
        /// 查询是否显示风控百分比
        /// </summary>
        /// <param name="paramID"></param>
        private bool FundRiskRightDisplayPercent(string paramID)
        {
            // Fetches the risk parameter table from CallBack on every call, which happens each
            // time a 阈值 or 参数范围 cell is drawn. It returns true only when a parameter with
            // displayPercent not equal to '0' has an ID whose string equals paramID; no match or
            // an empty table gives false.
            var fundRiskParams = CallBack.RequestQryFundRiskParam();
            var displayPercent = false;
            foreach (var param in fundRiskParams.Keys)
            {
                if (fundRiskParams[param].displayPercent != '0')
                {
                    // Compares as strings: the ID text read from the grid cell against
                    // fundRiskParamID.ToString(), e.g. "12" matches 12.
                    if (paramID == fundRiskParams[param].fundRiskParamID.ToString())
                    {
                        displayPercent = true;
                        break;
                    }
                }
            }
            return displayPercent;
        }

        /// <summary>
        /// 查询是否显示风控百分比
        /// </summary>
        /// <param name="paramID"></param>
        private bool ResultValueDisplayPercent(string paramID)
        {
            // Only the code "0" is shown as a percentage; any other 控制参数 value is shown as a plain
            // number.
            if (paramID == "0")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Shared display handler for all five grids. It chooses a mapping from the column's field
        /// name, which is the DataTable column name; columns not listed show their stored text. Any
        /// failure, such as a null value, a range without '~' or text that will not convert, is
        /// logged and the cell keeps its default text.
        /// </summary>
        private void gv_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    switch (e.Column.FieldName)
                    {
                        case "开仓权限":
                        case "撤单":
                            // Code "0" shows "允许"; any other value, including an empty one, shows
                            // "禁止".
                            e.DisplayText = e.Value.ToString() == "0" ? "允许" : "禁止";
                            break;
                        case "执行清仓":
                            // Only "1" shows "是"; every other value shows "否".
                            e.DisplayText = e.Value.ToString() == "1" ? "是" : "否";
                            break;
                        case "权限类别":
                            e.DisplayText = e.Value.ToString() == "0" ? "临时" : "永久";
                            break;
                        case "合约类型":
                            // "0" shows "全部合约"; any other code shows "主力合约".
                            e.DisplayText = e.Value.ToString() == "0" ? "全部合约" : "主力合约";
                            break;
                        case "风控指标":
                            e.DisplayText = e.Value.ToString() == "0" ? "净风险度" : "净合约价值";
                            break;
                        case "参数范围":
                            {
                                // Reads the hidden ID from gvRangeValue at this row handle; 参数范围
                                // exists only in that grid's table.
                                string paramID = gvRangeValue.GetRowCellValue(e.RowHandle, "预先参数ID").ToString();

                                var displayPercent = FundRiskRightDisplayPercent(paramID);

                                // "0.1~0.5" splits into "0.1" and "0.5"; text without '~' makes
                                // the [1] index throw, which the catch below logs.
                                var strRangeValue = e.Value.ToString().Split('~');



                                var begin_value = Convert.ToDouble(strRangeValue[0]);
                                var end_value = Convert.ToDouble(strRangeValue[1]);
                                // With percent display both ends are multiplied by 100, e.g. 0.1
                                // and 0.5 become 10 and 50.
                                if (displayPercent)
                                {
                                    begin_value = begin_value * 100.0;
                                    end_value = end_value * 100.0;
                                }

                                // Gives "10.000%~50.000%" for the percent case or "0.100~0.500"
                                // otherwise; three decimals in both.
                                e.DisplayText = begin_value.ToString("0.000") + (displayPercent ? "%" : "") + "~" + end_value.ToString("0.000") + (displayPercent ? "%" : "");
                            }
                            break;
                        case "比较符":
                            {
                                // "0" shows "小于等于"; any other code shows "大于等于".
                                e.DisplayText = e.Value.ToString() == "0" ? "小于等于" : "大于等于";
                            }
                            break;
                        case "控制参数":
                            {
                                // Only "0" and "1" are mapped; any other code keeps its stored
                                // text.
                                switch (e.Value.ToString())
                                {
                                    case "0":
                                        e.DisplayText = "净风险度";
                                        break;
                                    case "1":
                                        e.DisplayText = "净合约价值";
                                        break;

                                }
                            }
                            break;
                        case "阈值":
                            {
                                // The percent choice comes from the row's hidden 资金参数ID, read from
                                // gvFund, the only grid with a 阈值 column.
                                string paramID = gvFund.GetRowCellValue(e.RowHandle, "资金参数ID").ToString();

                                var displayPercent = FundRiskRightDisplayPercent(paramID);

                                var value = Convert.ToDouble(e.Value);
                                if (displayPercent)
                                {
                                    value = value * 100.0;
                                }
                                // e.g. 0.25 with a percent parameter shows "25.000%"; without one
                                // it shows "0.250".
                                e.DisplayText = value.ToString("0.000") + (displayPercent ? "%" : "");
                            }
                            break;
                        case "控制参数值":
                            {
                                // Reads the stored 控制参数 code, not its display text, so the "0"
                                // test in ResultValueDisplayPercent sees the raw value.
                                string paramID = gvRangeValue.GetRowCellValue(e.RowHandle, "控制参数").ToString();
                                var displayPercent = ResultValueDisplayPercent(paramID);
                                var resultValue = Convert.ToDouble(e.Value);
                                if (displayPercent)
                                {
                                    resultValue = resultValue * 100.0;
                                }
                                e.DisplayText = resultValue.ToString("0.000") + (displayPercent ? "%" : "");

                            }
                            break;
                        case "资金参数":
                            {
                                // The name comes from the parameter table by the hidden ID; an
                                // unknown ID leaves the empty stored text.
                                string paramID =
                                    gvFund.GetRowCellValue(e.RowHandle, "资金参数ID").ToString();
                                var fundRiskParams = CallBack.RequestQryFundRiskParam();
                                if (fundRiskParams.ContainsKey(paramID))
                                {
                                    e.DisplayText = fundRiskParams[paramID].fundRiskParamName;
                                }
                                break;
                            }
                        case "预先参数":
                            {
                                string paramID = gvRangeValue.GetRowCellValue(e.RowHandle, "预先参数ID").ToString();
                                var fundRiskParams = CallBack.RequestQryFundRiskParam();
                                // ID "0" is checked before the lookup and shows "无预先条件"; other IDs
                                // show the parameter name, or stay empty if unknown.
                                if (paramID == "0")
                                {
                                    e.DisplayText = "无预先条件";
                                }
                                else if (fundRiskParams.ContainsKey(paramID))
                                {
                                    e.DisplayText = fundRiskParams[paramID].fundRiskParamName;
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
            }
        }

        #endregion

        #region 设置监控权限 toolStripMenuItem、_toolstripmenuitem_Click

        /// <summary>
        /// Every read builds a new "设置" parent around the one shared _toolstripmenuitem and
        /// attaches _toolstripmenuitem_Click to it once more.
        /// </summary>
        public ToolStripMenuItem toolStripMenuItem
        {
            get
            {
                var _menuItem = new ToolStripMenuItem();
                _menuItem.Text = "设置";
                _toolstripmenuitem.Text = "权限设置";
                _toolstripmenuitem.Click += _toolstripmenuitem_Click;
                // Visibility comes from entry 1 of OperJs, and a missing entry hides the item.
                // OperJs is set in Initialize(callback), which therefore has to run before this
                // property is read.
                _toolstripmenuitem.Visible = OperJs.ContainsKey(1) ? OperJs[1] : false;
                _menuItem.DropDownItems.Add(_toolstripmenuitem);
                return _menuItem;
            }
        }

        private void _toolstripmenuitem_Click(object sender, EventArgs e)
        {
            // Opening from the menu clears the account filter, so DataProcess accepts pushes for
            // every account and the Add buttons open the multi-account dialogs.
            DefaultUser = "";
            this.ShowDialog();
        }

        #endregion

        #region 插件信息属性 _toolstripmenuitem、_BufferData、_TradeSource、_FundSource、_VolumeSource、_ProductSource

        public string PlugInName
        {
            // Name, version and description all come from the project resources.
            get { return Resources.PluginName; }
        }

        public string Version
        {
            get { return Resources.Version; }
        }

        public string Description
        {
            get { return Resources.Description; }
        }

        public object MainControl
        {
            // The host receives the form itself as the plugin's control.
            get { return this; }
        }

        /// <summary>
        /// Sets up the plugin; run it once, since each call starts another DataProcess thread. The
        /// cast uses as, so a callback that is not an IModuleRightCallBack leaves CallBack null and
        /// the next line throws.
        /// </summary>
        public void Initialize(ICallBackBase callback)
        {
            this.CallBack = callback as IModuleRightCallBack;
            // Login and monitor-right messages are requested explicitly; login pushes fill
            // Investors before the form loads.
            CallBack.RequestSubscriptionData(KNApiEnumMsgType.KN_CAPILA_LOGOIN_FRIST, this);
            CallBack.RequestSubscriptionData(KNApiEnumMsgType.KN_RESPONSE_RECEIVE_MASRIGHT, this);
            // Monitor rights are read once here; the menu item's visibility depends on them.
            OperJs = CallBack.RequestMonitorRight();
            // IsBackground lets the process exit without stopping this thread, which has no stop
            // signal of its own.
            _BufferThread = new Thread(DataProcess)
            { IsBackground = true };
            _BufferThread.Start();
        }

        /// <summary>
        /// The parameterless overload does nothing; all setup happens in Initialize(callback).
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Nothing is released here; the background thread keeps running.
        /// </summary>
        public void UnInitialize()
        {
        }

        /// <summary>
        /// Message types the host delivers to PushData. Login and the monitor-right command types
        /// are handled inside PushData, the five right types and the range type reach DataProcess,
        /// and the rest are queued but not used by DataProcess.
        /// </summary>
        public List<KNApiEnumMsgType> Subscription()
        {
            return new List<KNApiEnumMsgType>
            {
                //账户登录
                KNApiEnumMsgType.KN_CAPILA_LOGOIN_FRIST,
                //基础交易权限
                KNApiEnumMsgType.KN_RECEIVE_QRYSUBTRADERIGHT,
                //品种交易权限
                KNApiEnumMsgType.KN_RECEIVE_QRYSUBPRODUCTRIGHT,
                //资金权限
                KNApiEnumMsgType.KN_RECEIVE_QRYSUBFUNDRIGHT,
                //交易数量权限
                KNApiEnumMsgType.KN_RECEIVE_QRYVOLUMERIGHT,
                //查询资金参数
                KNApiEnumMsgType.KN_RECEVICE_QRY_FUNDRISKPARAM,
                //主管权限指令
                KNApiEnumMsgType.KN_RESPONSE_RECEIVE_MASRIGHTTYPE,
                //设置查询
                KNApiEnumMsgType.KN_RESPONSE_RECEIVE_APISETTING,
                //查询主管权限
                KNApiEnumMsgType.KN_RESPONSE_RECEIVE_MASRIGHT,
                //净值风控设置
                KNApiEnumMsgType.KN_RESPONSE_RECEIVE_QRYSUBRANGEVALUERIGHTT
            };
        }

        /// <summary>
        /// Entry point for host messages. Four types are handled inline and return; all others are
        /// queued for DataProcess once the form has a window handle.
        /// </summary>
        public void PushData(KNApiEnumMsgType MsgID, object obj)
        {
            switch (MsgID)
            {
                // Login pushes fill Investors, which supplies 账户名称 for every grid row. An account
                // must arrive here before its rights do, or FrmMain_Load throws and pushed rows
                // show a blank name.
                case KNApiEnumMsgType.KN_CAPILA_LOGOIN_FRIST:
                    // The payload is cast directly; a different type throws InvalidCastException
                    // to the caller.
                    var investor = (CThostFtdcInvestorField)obj;
                    lock (Investors)
                    {
                        // A repeated login replaces the stored investor, so the latest name wins;
                        // the same dictionary is passed by reference to the editor dialogs.
                        if (Investors.ContainsKey(investor.InvestorID))
                        {
                            Investors[investor.InvestorID] = investor;
                        }
                        else
                        {
                            Investors.Add(investor.InvestorID, investor);
                        }
                    }
                    return;
                case KNApiEnumMsgType.KN_RESPONSE_RECEIVE_APISETTING:
                    return;
                case KNApiEnumMsgType.KN_RESPONSE_RECEIVE_MASRIGHT:
                    var value = (MonitorRightRsp)obj;
                    return;
                case KNApiEnumMsgType.KN_RESPONSE_RECEIVE_MASRIGHTTYPE:
                    {
                        // A server push opens the dialog filtered to the pushed account. `as`
                        // gives null for a non-string payload. The dialog is shown on the UI
                        // thread, and a push that arrives while it is already open is ignored.
                        var account = obj as string;
                        // With no open form, or one without a handle, the push is dropped and no
                        // dialog appears. BeginInvoke does not wait, so this method returns at
                        // once.
                        var uiForm = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
                        if (uiForm != null && uiForm.IsHandleCreated)
                        {
                            uiForm.BeginInvoke(new Action(() =>
                            {
                                // The IsDisposed test keeps ShowDialog from being called on a
                                // disposed form.
                                if (!Visible && !IsDisposed)
                                {
                                    // Set before ShowDialog so Load and the Add buttons see the
                                    // account. A null account is not "", so the filters then skip
                                    // every row.
                                    DefaultUser = account;
                                    this.ShowDialog();
                                }
                            }));
                        }
                    }
                    return;
            }
            // Pushes that arrive before the form has a handle are not queued; Load takes full
            // snapshots instead when the form opens.
            if (this.IsHandleCreated && !IsDisposed)
            {
                var buffer = new BufferData();
                buffer.msgID = MsgID;
                buffer.data = obj;
                // Same lock DataProcess takes when it swaps the queue out.
                lock (_BufferData)
                {
                    _BufferData.Add(buffer);
                }
            }
        }

        /// <summary>
        /// Monitor rights from Initialize(callback); only key 1 is read, for the menu item's
        /// visibility.
        /// </summary>
        private Dictionary<int, bool> OperJs;

        /// <summary>
        /// Set once in Initialize(callback); all snapshots, queries, dialogs and delete requests go
        /// through it.
        /// </summary>
        private IModuleRightCallBack CallBack;

        /// <summary>
        /// One menu item shared across reads of toolStripMenuItem.
        /// </summary>
        private readonly ToolStripMenuItem _toolstripmenuitem = new ToolStripMenuItem();

        /// <summary>
        /// Queue filled by PushData and drained by DataProcess; both lock on this list.
        /// </summary>
        private readonly List<BufferData> _BufferData = new List<BufferData>();

        //基础交易权限

        #region 数据初始化 _TradeSource、_FundSource、_VolumeSource、_ProductSource、dtBuySell、dtFunds、dtTradeNum、dtProduct、_BufferThread

        private readonly Dictionary<string, DataRow> _TradeSource = new Dictionary<string, DataRow>();

        //资金风控权限

        private readonly Dictionary<string, DataRow> _FundSource = new Dictionary<string, DataRow>();

        //交易数量权限

        private readonly Dictionary<string, DataRow> _VolumeSource = new Dictionary<string, DataRow>();

        //品种交易权限

        private readonly Dictionary<string, DataRow> _ProductSource = new Dictionary<string, DataRow>();

        //净值风控权限

        private readonly Dictionary<string, DataRow> _RangeSource = new Dictionary<string, DataRow>();
        /// <summary>
        /// Created in FrmMain_Load. Each table also serves as the lock object for itself and its
        /// key dictionary.
        /// </summary>
        private DataTable dtBuySell;

        //资金风控权限

        private DataTable dtFunds;

        //品种交易权限

        private DataTable dtProduct;

        //交易数量权限

        private DataTable dtTradeNum;

        //净值风控权限

        private DataTable dtRangeValue;
        /// <summary>
        /// The DataProcess thread started in Initialize(callback).
        /// </summary>
        private Thread _BufferThread;

        #endregion

        #endregion

        #region 基础交易权限事件处理 btnUpdate_Click、btnAdd_Click、btnTradeRightDelete_Click

        /// <summary>
        /// Opens the base-rights editor for the focused row's account with a fresh snapshot.
        /// Nothing in the grid changes here; the row changes only when DataProcess applies the
        /// resulting push.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, e.g. an empty grid, so nothing
            // opens.
            if (gvSubTradeRight.FocusedRowHandle < 0)
            {
                return;
            }
            var frmSettingScope = new BuySellJurisShow(CallBack.RequestQrySubTradeRight(),
                gvSubTradeRight.GetFocusedRowCellValue("分账户").ToString(), CallBack, Investors);
            frmSettingScope.ShowDialog();
            frmSettingScope.Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Without a filter the multi-account add dialog opens; with one, the edit dialog opens
            // fixed to DefaultUser, whose constructor takes the account first.
            if (DefaultUser == "")
            {
                var frmSettingScope = new AddsBuySellJurisShow(CallBack, Investors);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
            else
            {
                var frmSettingScope = new BuySellJurisShow(DefaultUser, CallBack.RequestQrySubTradeRight(), CallBack,
                    Investors);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
        }

        private void btnTradeRightDelete_Click(object sender, EventArgs e)
        {
            if (gvSubTradeRight.FocusedRowHandle < 0)
            {
                return;
            }
            // All three values are read from stored text, not display text, so forbidOpen is the
            // raw code such as "0".
            var account = gvSubTradeRight.GetFocusedRowCellValue("分账户").ToString();
            var forbidOpen = gvSubTradeRight.GetFocusedRowCellValue("开仓权限").ToString();
            var tradeTime = gvSubTradeRight.GetFocusedRowCellValue("允许交易时段").ToString();
            // The request is sent only on OK; Cancel leaves everything unchanged.
            if (MessageBox.Show("是否要删除基础交易权限[" + account + "]", "系统提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                // Sends the row's values back with action '1'; [0] turns "0" into '0'. The grid
                // row goes away only when a matching push with an action other than '0' reaches
                // DataProcess.
                CallBack.ReqSetSubTradeRight(account, forbidOpen[0], tradeTime,
                    '1');
            }
        }

        #endregion

        #region 资金风控权限事件处理 btnFundAdd_Click、btnFundUpdate_Click、btnFundRightDelete_Click

        private void btnFundAdd_Click(object sender, EventArgs e)
        {
            // Unfiltered opens the multi-account add dialog; filtered opens the fund editor for
            // DefaultUser with a fresh snapshot.
            if (DefaultUser == "")
            {
                var frmSettingScope = new AddsFundsJurisShow(CallBack, Investors);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
            else
            {
                var frmSettingScope = new FundsJurisShow(DefaultUser, CallBack.RequestQryFundRight(), CallBack,
                    Investors);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
        }

        private void btnFundUpdate_Click(object sender, EventArgs e)
        {
            if (gvFund.FocusedRowHandle < 0)
            {
                return;
            }
            // Identifies the rule by account, the hidden parameter ID converted with
            // Convert.ToInt32, and the first character of the stored 比较符 code.
            var frmSettingScope = new FundsJurisShow(
                CallBack.RequestQryFundRight(),
                gvFund.GetFocusedRowCellValue("分账户").ToString(),
                Convert.ToInt32(gvFund.GetFocusedRowCellValue("资金参数ID")),
                gvFund.GetFocusedRowCellValue("比较符").ToString()[0],
                CallBack, Investors);
            frmSettingScope.ShowDialog();
            frmSettingScope.Close();
        }

        private void btnFundRightDelete_Click(object sender, EventArgs e)
        {
            if (gvFund.FocusedRowHandle < 0)
            {
                return;
            }
            var account = gvFund.GetFocusedRowCellValue("分账户").ToString();
            var paramID = Convert.ToInt32(gvFund.GetFocusedRowCellValue("资金参数ID").ToString());
            var relation = gvFund.GetFocusedRowCellValue("比较符").ToString()[0];
            // The 阈值 text is parsed as a double here; text that is not a number throws
            // FormatException out of this handler.
            var lessOrMore = Convert.ToDouble(gvFund.GetFocusedRowCellValue("阈值").ToString());
            var forbidOpen = gvFund.GetFocusedRowCellValue("开仓权限").ToString()[0];
            var adjustPosition = gvFund.GetFocusedRowCellValue("执行清仓").ToString()[0];
            // The parameter table is used only to put a readable name in the confirmation prompt.
            var fundRiskParams = CallBack.RequestQryFundRiskParam();

            var fundRiskParamName = string.Empty;
            // An unknown ID leaves the name empty in the prompt; the request still uses the
            // numeric ID.
            if (fundRiskParams.ContainsKey(paramID.ToString()))
            {
                fundRiskParamName = fundRiskParams[paramID.ToString()].fundRiskParamName;
            }
            if (MessageBox.Show("是否要删除资金风控指标[" + account + "-" + fundRiskParamName + "]", "系统提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                // All row values are sent back with action '1' so the request names exactly this
                // rule.
                CallBack.ReqSetFundRight(account, paramID, relation, lessOrMore, forbidOpen,
                    adjustPosition, '1');
            }
        }

        #endregion

        #region 交易数量权限处理 btnTradeNumAdd_Click、btnTradeNumUpdate_Click、btnTradeNumDelete_Click

        private void btnTradeNumAdd_Click(object sender, EventArgs e)
        {
            // Unfiltered opens the multi-account add dialog; the volume dialogs also get the
            // instrument snapshot from Load.
            if (DefaultUser == "")
            {
                var frmSettingScope = new AddsTradeCountJurisShow(CallBack, Investors, Instruments);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
            else
            {
                var frmSettingScope = new TradeCountJurisShow(DefaultUser,
                    CallBack.RequestQryVolumeRight(), CallBack,
                    Investors, Instruments);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
        }

        private void btnTradeNumUpdate_Click(object sender, EventArgs e)
        {
            if (gvTradeNum.FocusedRowHandle < 0)
            {
                return;
            }
            // Opens the volume editor keyed by the focused row's account and 品种代码.
            var frmSettingScope = new TradeCountJurisShow(
                CallBack.RequestQryVolumeRight(),
                gvTradeNum.GetFocusedRowCellValue("分账户").ToString(),
                CallBack,
                gvTradeNum.GetFocusedRowCellValue("品种代码").ToString(),
                Investors, Instruments);
            frmSettingScope.ShowDialog();
            frmSettingScope.Close();
        }

        private void btnTradeNumDelete_Click(object sender, EventArgs e)
        {
            if (gvTradeNum.FocusedRowHandle < 0)
            {
                return;
            }
            var account = gvTradeNum.GetFocusedRowCellValue("分账户").ToString();
            var productId = gvTradeNum.GetFocusedRowCellValue("品种代码").ToString();
            // Each limit is parsed back from its stored text with Convert.ToInt32; text that is
            // not an integer throws FormatException before any prompt.
            var orderOpenVolume = Convert.ToInt32(gvTradeNum.GetFocusedRowCellValue("委托开仓手数").ToString());
            var cancelCount =
                Convert.ToInt32(gvTradeNum.GetFocusedRowCellValue("撤单笔数").ToString());
            var positionNetVolume =
                Convert.ToInt32(gvTradeNum.GetFocusedRowCellValue("净持仓手数").ToString());
            var positionTotalVolume =
                Convert.ToInt32(gvTradeNum.GetFocusedRowCellValue("总持仓手数").ToString());
            var onceOpenVolume =
                Convert.ToInt32(gvTradeNum.GetFocusedRowCellValue("单笔最大手数").ToString());
            // On OK the row's current limits are sent with action '1'; Cancel sends nothing.
            if (MessageBox.Show("是否要删除品种交易数量权限[" + account + "-" + productId + "]", "系统提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                CallBack.ReqSetVolumeRight(account,
                    productId,
                    orderOpenVolume,
                    cancelCount,
                    positionNetVolume,
                    positionTotalVolume,
                    onceOpenVolume,
                    '1');
            }
        }

        #endregion

        #region 品种权限处理 btnProductAdd_Click、btnProductUpdate_Click、sbProductDelete_Click

        private void btnProductAdd_Click(object sender, EventArgs e)
        {
            // Unfiltered opens the multi-account product dialog; filtered opens the product editor
            // for DefaultUser.
            if (DefaultUser == "")
            {
                var frmSettingScope = new AddsVarietiesJurisShow(CallBack, Investors, Instruments);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
            else
            {
                var frmSettingScope = new VarietiesJurisShow(DefaultUser,
                    CallBack.RequestQryProductRight(), CallBack,
                    Investors, Instruments);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
        }

        private void btnProductUpdate_Click(object sender, EventArgs e)
        {
            if (gvProduct.FocusedRowHandle < 0)
            {
                return;
            }
            // Opens the product editor keyed by the focused account and 品种代码.
            var frmSettingScope = new VarietiesJurisShow(
                CallBack.RequestQryProductRight(),
                gvProduct.GetFocusedRowCellValue("分账户").ToString(),
                CallBack,
                gvProduct.GetFocusedRowCellValue("品种代码").ToString(),
                Investors, Instruments);
            frmSettingScope.ShowDialog();
            frmSettingScope.Close();
        }

        private void sbProductDelete_Click(object sender, EventArgs e)
        {
            if (gvProduct.FocusedRowHandle < 0)
            {
                return;
            }
            var account = gvProduct.GetFocusedRowCellValue("分账户").ToString();
            var productId = gvProduct.GetFocusedRowCellValue("品种代码").ToString();
            // Takes the first character of the stored 合约类型 code, e.g. "0", not the displayed
            // "全部合约".
            var instrumentType = gvProduct.GetFocusedRowCellValue("合约类型").ToString()[0];
            if (MessageBox.Show("是否要删除品种权限[" + account + "-" + productId + "]", "系统提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                // Action '1' with the row's account, product and type; the row leaves the grid
                // when the matching push arrives.
                CallBack.ReqSetSubProductRight(account, productId,
                    instrumentType, '1');
            }
        }

        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
            // return that value.
            DialogResult = DialogResult.OK;
        }

        public int toolStripMenuIndex
        {
            get { return 5; }
        }

        #region 净值风控权限

        private void btnNetValueAdd_Click(object sender, EventArgs e)
        {
            // Unfiltered opens the multi-account range dialog; filtered opens the range editor for
            // DefaultUser with a fresh snapshot.
            if (DefaultUser == "")
            {
                var frmSettingScope = new AddsRangeValueShow(CallBack, Investors);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
            else
            {
                var frmSettingScope = new RangeValueShow(DefaultUser, CallBack.RequestQryRangeValueRight(), CallBack, Investors);
                frmSettingScope.ShowDialog();
                frmSettingScope.Close();
            }
        }

        private void btnNetValueUpdate_Click(object sender, EventArgs e)
        {
            if (gvRangeValue.FocusedRowHandle < 0)
            {
                return;
            }

            // Passes the stored "begin~end" text, not the percent display, plus the hidden 预先参数ID
            // converted to int.
            var frmSettingScope = new RangeValueShow(CallBack.RequestQryRangeValueRight(), gvRangeValue.GetFocusedRowCellValue("分账户").ToString(),
                gvRangeValue.GetFocusedRowCellValue("参数范围").ToString(), Convert.ToInt32(gvRangeValue.GetFocusedRowCellValue("预先参数ID")), CallBack, Investors);
            frmSettingScope.ShowDialog();
            frmSettingScope.Close();
        }

        private void sbNetValueDelete_Click(object sender, EventArgs e)
        {
            if (gvRangeValue.FocusedRowHandle < 0)
            {
                return;
            }
            var account = gvRangeValue.GetFocusedRowCellValue("分账户").ToString();
            var paramID = Convert.ToInt32(gvRangeValue.GetFocusedRowCellValue("预先参数ID"));
            var strRangeValue = gvRangeValue.GetFocusedRowCellValue("参数范围").ToString();

            // Splits the stored text, e.g. "0.1~0.5" gives 0.1 and 0.5; missing '~' or non-numeric
            // parts throw before the prompt.
            var begin_value = Convert.ToDouble(strRangeValue.Split('~')[0]);
            var end_value = Convert.ToDouble(strRangeValue.Split('~')[1]);
            // First character of the stored 控制参数 code, e.g. "0".
            var parameterValue = gvRangeValue.GetFocusedRowCellValue("控制参数").ToString()[0];
            var value = Convert.ToDouble(gvRangeValue.GetFocusedRowCellValue("控制参数值"));

            // Parameter table is used only for the name in the confirmation text.
            var fundRiskParams = CallBack.RequestQryFundRiskParam();
            var fundRiskParamName = string.Empty;
            if (fundRiskParams.ContainsKey(paramID.ToString()))
            {
                fundRiskParamName = fundRiskParams[paramID.ToString()].fundRiskParamName;
            }
            // The prompt shows the raw range text, e.g. "0.1~0.5", not the percent form.
            if (MessageBox.Show("是否要删除预先条件权限[" + account + "-" + fundRiskParamName + "-(" + strRangeValue + ")]", "系统提示"
                , MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                // All identifying values go back with action '1'; the row is removed when the
                // matching push reaches DataProcess.
                CallBack.ReqSetRangeValueRight(account, paramID, begin_value, end_value, parameterValue, value, '1');
            }
        }
        #endregion


    }
}
