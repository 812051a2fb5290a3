/*
 * Shows live quotes for one instrument group in a DevExpress grid and turns clicks on bid and ask
 * cells into order-panel calls to the host. The host sends everything through PushData. A quote is
 * stored newest-first per instrument in DataBufferApi and in the marketData cache. A background
 * thread drains that buffer every 50 ms and formats each quote into a row dictionary with
 * QueueComputeWarning. A second thread applies the queued rows to the bound DataTable every 500
 * ms, inside one grid data update. Initialize must run first: it sets CallBack, loads or creates
 * the XML configs, builds the table and columns, and subscribes the current group; switching
 * groups clears the buffers and table and re-queues cached quotes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Module.Grid.ConfigForm;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using BralezaIPlugIn.IModule;

namespace IxveVan
{
    /// <summary>
    /// 自定义控件
    /// </summary>
    public partial class CusMarketDatas : UserControl, IPlate, IPlugIn, IGridDataShare
    {
        /// <summary>
        /// Win32 message that switches painting of a window off (wParam 0) or back on (wParam 1).
        /// The UI worker sends it to the grid's handle around BeginDataUpdate.
        /// </summary>
        const int WM_SETREDRAW = 0x000B;  //系统刷新消息
        //回调等
        private IMarketDatasBack CallBack;

        /// <summary>
        /// Table bound to the grid. reg_DataTable replaces it with one column per configured column
        /// plus a trailing string "ID" column. Writers take the dicSource lock before changing its
        /// rows.
        /// </summary>
        private DataTable dtSource = new DataTable();
        /// <summary>
        /// 存放DT中每一行的集合
        /// </summary>
        private Dictionary<string, DataRow> dicSource = new Dictionary<string, DataRow>();

        /// <summary>
        /// Latest quote per instrument ID, filled on enCFUNCPPushFieldsAll. It survives table
        /// clears, so group switches and column changes can re-queue an instrument's last known
        /// quote at once instead of waiting for its next tick.
        /// </summary>
        private Dictionary<string, sMarketField> marketData = new Dictionary<string, sMarketField>();

        /// <summary>
        /// Contract specs per instrument ID, filled on PushInstruments. QueueComputeWarning reads
        /// VolumeMultiple for the average price and PriceTick to choose how many decimals every
        /// price of that instrument is formatted with.
        /// </summary>
        private Dictionary<string, CThostFtdcInstrumentField> instruments = new Dictionary<string, CThostFtdcInstrumentField>();

        //设置文件对象
        public PlugInConfig PlugInConfig = new PlugInConfig();

        /// <summary>
        /// View that the Load handlers are hooked to and that set_Grid installs as the grid's
        /// MainView when the config's IsShow is true. It is a separate object from the designer's
        /// gridView1.
        /// </summary>
        private GridView gridView = new GridView();

        /// <summary>
        /// Coalescing buffer of raw quotes keyed by instrument ID. PushData overwrites an existing
        /// entry, so if several ticks for one instrument arrive within one 50 ms drain, only the
        /// newest is formatted. Every user in this file locks on the dictionary itself.
        /// </summary>
        public Dictionary<string, object> DataBufferApi = new Dictionary<string, object>();

        /// <summary>
        /// Queue of row dictionaries built by QueueComputeWarning and drained by the UI worker.
        /// Order is kept, so two entries for one instrument are applied in turn and the later one
        /// wins. Users lock on the list itself.
        /// </summary>
        public List<object> DataBufferComputeWarning = new List<object>();

        /// <summary>
        /// Instrument groups loaded from XML. The code indexes it by group ID and then by
        /// instrument ID and tests the results against null. Readers lock on it, and the UI worker
        /// works on a copy.
        /// </summary>
        private InstrumentGroups IGroups = new InstrumentGroups();

        private Image IGroup_Img;
		
        /// <summary>
        /// Fore colour of the header button for the group in use. The other group buttons are set
        /// to black.
        /// </summary>
        private Color IGroup_Fore = Color.Red;

        /// <summary>
        /// ID of the group whose instruments the grid shows. It stays -1 until Initialize or a
        /// group update picks one.
        /// </summary>
        private int UseIGroupID = -1;

        /// <summary>
        /// Header buttons on the dock panel, keyed by group ID, so a click can recolour both the
        /// old and the new group's button.
        /// </summary>
        private Dictionary<int, CustomHeaderButton> IGroupButtons = new Dictionary<int, CustomHeaderButton>();

        /// <summary>
        /// 1 while left Ctrl is held, 0 otherwise, tracked from the host's key messages. When the
        /// matching trade parameter is "0", it flips the business direction used by grid clicks.
        /// </summary>
        private int CtrlIsDown = 0;

        /// <summary>
        /// Set by the UI worker when a row for tempSelectInstrument has just been written, so that
        /// row can be focused once the batch is in the view.
        /// </summary>
        public bool tempIsgo;

        /// <summary>
        /// Dock panel handed over by enCFUNCPWindow. Its custom header buttons serve as the group
        /// switcher and are rebuilt on group updates.
        /// </summary>
        private DockPanel thisDp;


        #region 自定义设置内容
        /// <summary>
        /// 涨跌颜色设置内容
        /// </summary>
        private MarketDataConfig MarkDataColor = new MarketDataConfig();
        /// <summary>
        /// Click-to-order settings. Loaded from XML in Initialize and replaced on
        /// enCFUNCPTradeParamChange. The click handler acts on its string flags when they equal
        /// "0".
        /// </summary>
        private TradeParam tradeParam = new TradeParam();
        #endregion

        /// <summary>
        /// 行情最新价先前字典
        /// </summary>
        private Dictionary<string, double> LastPrices = new Dictionary<string, double>();
        /// <summary>
        /// 行情买价先前字典
        /// </summary>
        private Dictionary<string, double> BidPrices = new Dictionary<string, double>();
        /// <summary>
        /// 行情卖价先前字典
        /// </summary>
        private Dictionary<string, double> AskPrices = new Dictionary<string, double>();


        /// <summary>
        /// Instrument shown in addition to the current group after enCFUNCPOrderFromMarket names
        /// one outside it, and empty otherwise. The UI worker lets its rows past the group filter,
        /// and the next such message removes its row.
        /// </summary>
        private string tempInstrument = "";
        /// <summary>
        /// Instrument waiting to be focused once its row exists. SelectedInstrument clears it when
        /// it finds the row.
        /// </summary>
        private string tempSelectInstrument = "";
        /// <summary>
        /// Fore colours for price cells when ULValue is positive or negative. They are set from
        /// MarketDataConfig, with red and green as fallbacks.
        /// </summary>
        public Color upColor = Color.Red;
        public Color loColor = Color.Green;
        /// <summary>
        /// Highlight colour for a price that differs from the value painted last time for that
        /// instrument.
        /// </summary>
        public Color changeColor = Color.White;
        /// <summary>
        /// "0" paints the change highlight as fore colour; any other value paints it as back
        /// colour.
        /// </summary>
        public string changeValue = "0";
        /// <summary>
        /// Gate for the UI worker. It starts signalled. Mouse down on the grid resets it, so no
        /// batch is applied while a button is pressed. Mouse up or loss of focus sets it again.
        /// </summary>
        public AutoResetEvent uiEvent = new AutoResetEvent(true);

        /// <summary>
        /// 向窗口发送消息
        /// hwnd：目标窗口的句柄。
        /// wMsg：具体的消息。
        /// wParam、lParam：发送特定消息用的参数。
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        /// <summary>
        /// Builds only the designer controls. The bound table and columns come from Initialize, and
        /// the worker threads start in the Load event.
        /// </summary>
        public CusMarketDatas()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Runs when the control loads. It hooks the grid events and starts the two background
        /// loops that move quotes into the grid. Both loops log their errors through CallBack,
        /// which Initialize sets.
        /// </summary>
        private void CusFunds_Load(object sender, EventArgs e)
        {
            // The handlers go on gridView, the view set_Grid makes the MainView. Column moves and
            // resizes are therefore copied back into PlugInConfig as they happen.
            gridView.ColumnPositionChanged += gridview_ColumnPositionChanged;
            gridView.ColumnWidthChanged += gridview_ColumnWidthChanged;
            // Mouse down and up on the grid close and reopen uiEvent, so batches wait while a
            // button is held on the grid.
            gridControl.MouseDown += gridControl_MouseDown;
            gridControl.MouseUp += gridControl_MouseUp;
            gridView.LostFocus += gridView_LostFocus;
            gridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
            gridView.RowCellStyle += new RowCellStyleEventHandler(gridView_RowCellStyle);
            gridView.CustomSummaryExists += new DevExpress.Data.CustomSummaryExistEventHandler(gridView_CustomSummaryExists);
            gridView.RowCellClick += new RowCellClickEventHandler(gridView_RowCellClick);
            gridView.ShowFilterPopupCheckedListBox += new FilterPopupCheckedListBoxEventHandler(gridView_ShowFilterPopupCheckedListBox);

            DoubleBuffered = true;
            //合并消息图channel
            new Thread(() =>
            {
                // Quote drain, every 50 ms. It takes a snapshot of DataBufferApi's values and
                // empties the buffer under the lock. Each quote is then formatted outside the
                // lock, so PushData can keep adding ticks while QueueComputeWarning runs.
                while (true)
                {
                    try
                    {
                        object[] keysArray = null;
                        lock (DataBufferApi)
                        {
                            if (DataBufferApi.Count > 0)
                            {
                                keysArray = new object[DataBufferApi.Count()];
                                // Only the values are taken. The keys are instrument IDs; each
                                // value is the sMarketField that QueueComputeWarning casts back.
                                DataBufferApi.Values.ToList().CopyTo(keysArray);

                                DataBufferApi.Clear();
                            }
                        }

                        if (keysArray != null)
                            foreach (var item in keysArray)
                                QueueComputeWarning(item);
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and the loop goes on. Items of the snapshot after the
                        // failing one are not formatted this round.
                        CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                            ex.Message + "\r\n" + ex.StackTrace);
                    }

                    Thread.Sleep(50);
                }


            })
            { IsBackground = true }.Start();

            // UI worker, every 500 ms. It drains DataBufferComputeWarning and writes the whole
            // batch into dtSource between BeginDataUpdate and EndDataUpdate, run on the grid's
            // thread, so the grid refreshes once per batch rather than once per row.
            new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        // Blocks while uiEvent is reset. The Set right after is needed because the
                        // event is auto-reset: without it, the gate would stay closed after this
                        // pass.
                        uiEvent.WaitOne();
                        uiEvent.Set();

                        object[] keysArray = null;
                        lock (DataBufferComputeWarning)
                        {
                            if (DataBufferComputeWarning.Count > 0)
                            {
                                keysArray = new object[DataBufferComputeWarning.Count()];
                                DataBufferComputeWarning.CopyTo(keysArray);
                                DataBufferComputeWarning.Clear();
                            }
                        }

                        if (keysArray != null)
                        {
                            int columnCount = 0;
                            // Before the grid has a window handle, Invoke cannot be used. The loop
                            // waits a second and starts over, and the batch already drained is
                            // dropped.
                            if (!gridControl.IsHandleCreated)
                            {
                                Thread.Sleep(1000);
                                continue;
                            }
                            // Runs on the UI thread. It reads the column count that rows are
                            // checked against. Painting is switched off with WM_SETREDRAW only
                            // while BeginDataUpdate runs, then switched back on.
                            gridControl.Invoke(new Action(() =>
                            {
                                columnCount = this.gridView.Columns.Count;
                                SendMessage(gridControl.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
                                this.gridView.BeginDataUpdate();
                                SendMessage(gridControl.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
                            }
                           ));
                            try
                            {
                                // Group membership is tested against a copy, so the IGroups lock
                                // is held only while copying, not for the whole batch.
                                InstrumentGroups newIGroups = null;
                                lock (IGroups)
                                { newIGroups = this.IGroups.Copy(); }

                                // Each item is a dictionary from QueueComputeWarning: the
                                // configured column values in config order, followed by "ID".
                                foreach (Dictionary<string, object> item in keysArray)
                                {
                                    string id = item["ID"].ToString();
                                    // Rows for instruments outside the current group are skipped,
                                    // except tempInstrument, which is shown as an extra row.
                                    // Example: with group {A, B} and tempInstrument C, rows for A,
                                    // B and C pass, and a row for D still queued from an older
                                    // group is dropped.
                                    if (id != tempInstrument)
                                        if (newIGroups[UseIGroupID][item["ID"].ToString()] == null) continue;
                                    if (id == tempSelectInstrument)
                                    {
                                        tempIsgo = true;
                                    }
                                    lock (dicSource)
                                    {
                                        // ItemArray is filled by position, so a row is applied
                                        // only when it has exactly one value per grid column. Rows
                                        // built for a different column layout are skipped.
                                        if (item.Count != columnCount) { continue; }
                                        // For a known instrument, the existing row is overwritten
                                        // in place. For a new one, a row is added and remembered
                                        // by ID, so later updates find it without searching the
                                        // table.
                                        if (this.dicSource.TryGetValue(id, out var s))
                                        {
                                            s.ItemArray = item.Values.ToArray();
                                        }
                                        else
                                        {
                                            s = this.dtSource.NewRow();
                                            s.ItemArray = item.Values.ToArray();
                                            dtSource.Rows.Add(s);
                                            dicSource.Add(id, s);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                                    ex.Message + "\r\n" + ex.StackTrace);
                                Console.WriteLine(ex.ToString());

                            }
                            finally
                            {
                                // EndDataUpdate runs in finally, so a failure in the batch does
                                // not leave the grid inside a data update.
                                this.gridControl.Invoke(new Action(() =>
                                {
                                    this.gridView.EndDataUpdate();
                                }
                                ));
                            }

                            // Focuses the newly added row of the instrument that
                            // enCFUNCPOrderFromMarket asked for. This runs after EndDataUpdate, so
                            // the row is already in the view.
                            if (tempIsgo)
                            {
                                SelectedInstrument(tempInstrument);
                                tempIsgo = false;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                    }

                    Thread.Sleep(500);
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 合约行情双击打开委托面板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Clicks are ignored when the grid is empty or no row is focused. The focused row, not
            // e.RowHandle, supplies the instrument.
            if (gridView.RowCount == 0 || gridView.FocusedRowHandle <= -1) return;
            int index = gridView.FocusedRowHandle;

            //合约代码
            string ins = gridView.GetRowCellValue(index, "InstrumentID").ToString();

            // A double click sends an order request only when MarketDoubleClickOpenOrder is "0",
            // and only on the bid or ask price and volume columns.
            if (e.Clicks == 2)
            {
                if (tradeParam.MarketDoubleClickOpenOrder == "0")
                {
                    // col is the side passed to the host: '0' for a bid cell, '1' for an ask cell.
                    // It stays 'a' for any other column, and the handler then returns.
                    char col = 'a';//买卖方向
                    if (e.Column.FieldName == "BidPrice1" || e.Column.FieldName == "BidVolume1")
                    {
                        col = '0';
                    }
                    if (e.Column.FieldName == "AskPrice1" || e.Column.FieldName == "AskVolume1")
                    {
                        col = '1';
                    }
                    if (col != '0' && col != '1') { return; }

                    char tcol = '0';//开平方向
                    string businessDirection = tradeParam.MarketDoubleClickOpenOrderBusinessDirection;
                    // When MarketDoubleClickOpenOrderDownCtrlUseOpposite is "0" and left Ctrl is
                    // held, the configured direction flips: "0" becomes "1", and any other value
                    // becomes "0".
                    if (tradeParam.MarketDoubleClickOpenOrderDownCtrlUseOpposite == "0" && CtrlIsDown == 1)
                    {
                        businessDirection = tradeParam.MarketDoubleClickOpenOrderBusinessDirection == "0" ? "1" : "0";
                    }
                    // The open/close flag is the opposite of businessDirection on the bid side and
                    // the direction itself on the ask side. Example: direction "0" gives tcol '1'
                    // for a bid cell and '0' for an ask cell; with Ctrl and the opposite option,
                    // these become '0' and '1'.
                    if (e.Column.FieldName == "BidPrice1" || e.Column.FieldName == "BidVolume1")
                    {
                        tcol = businessDirection == "0" ? '1' : '0';
                    }

                    else if (e.Column.FieldName == "AskPrice1" || e.Column.FieldName == "AskVolume1")
                    {
                        // Convert.ToChar on a string accepts only a one-character string. Any
                        // other length throws, and this handler has no catch around it.
                        tcol = Convert.ToChar(businessDirection);
                    }
                    // Host call with the instrument, the open/close flag, the side, and a fixed
                    // "0".
                    CallBack.ReqNormalOrderInsertToOrderPlate(ins, tcol, col, "0");
                }
            }
            else
            {
                // A single click fills the order panel instead of sending a request. Cells outside
                // the bid and ask columns do this too, with the flags left at '0'.
                char cusTc = '0';//开平方向
                char cusCol = '0';// 买卖方向

                string cusBusinessDirection = tradeParam.MarketClickBusinessDirection;
                if (tradeParam.MarketClickDownCtrlUseOpposite == "0" && CtrlIsDown == 1)
                {
                    cusBusinessDirection = tradeParam.MarketClickBusinessDirection == "0" ? "1" : "0";
                }

                char col = 'a';//买卖方向默认值
                if (e.Column.FieldName == "BidPrice1" || e.Column.FieldName == "BidVolume1")
                {
                    col = '0';
                }
                if (e.Column.FieldName == "AskPrice1" || e.Column.FieldName == "AskVolume1")
                {
                    col = '1';
                }
                // Non-price columns fall back to side '0' here, where the double-click branch
                // returns instead.
                if (col != '0' && col != '1') { col = '0'; }

                // cusTc follows the double click's bid/ask rule, using
                // MarketClickBusinessDirection and MarketClickDownCtrlUseOpposite. cusCol becomes
                // '1' only for an ask cell and stays '0' otherwise.
                if (e.Column.FieldName == "BidPrice1" || e.Column.FieldName == "BidVolume1")
                {
                    cusTc = cusBusinessDirection == "0" ? '1' : '0';
                }
                else if (e.Column.FieldName == "AskPrice1" || e.Column.FieldName == "AskVolume1")
                {
                    cusTc = Convert.ToChar(cusBusinessDirection);
                    cusCol = '1';
                }

                // Fills the order panel for the instrument, then moves focus inside the panel to
                // the position named by MarketClickFocusPosition.
                CallBack.SetOrderPlate(ins, cusTc, cusCol, col, '0');
                CallBack.SetOrderPlateFocus(tradeParam.MarketClickFocusPosition);
            }
        }

        /// <summary>
        /// Filter popups are checked lists, set in set_GridColumn. This handler records which
        /// column the popup belongs to, for the custom filter dialog, and inserts a "(自定义)" item at
        /// the top of the list.
        /// </summary>
        private void gridView_ShowFilterPopupCheckedListBox(object sender, FilterPopupCheckedListBoxEventArgs e)
        {
            CheckedColumn = e.Column;
            e.CheckedComboBox.PopupFormMinSize = new System.Drawing.Size(250, 160);
            // BeginUpdate and EndUpdate wrap the insert so the list repaints once. EndUpdate sits
            // in finally, so a failed insert does not leave the list frozen.
            e.CheckedComboBox.BeginUpdate();
            try
            {
                try
                {
                    DevExpress.XtraEditors.Controls.CheckedListBoxItem item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem("(自定义)");
                    e.CheckedComboBox.Items.Insert(0, item);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            finally
            {
                e.CheckedComboBox.EndUpdate();
            }
            // Popup is hooked each time a filter list is shown. SubscribeToEvent removes the mouse
            // handler before adding it, so each list control keeps a single copy of it.
            e.CheckedComboBox.Popup += CheckedComboBox_Popup;
        }

        private void CheckedComboBox_Popup(object sender, EventArgs e)
        {

            // Gets the popup's form so its child controls can be searched for the checked list
            // box.
            DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup.FilterCheckedPopupContainerForm popupForm =
                ((sender as DevExpress.Utils.Win.IPopupControl).PopupWindow as DevExpress.XtraGrid.Views.Base.CheckedColumnFilterPopup.FilterCheckedPopupContainerForm);

            SubscribeToEvent(popupForm);
        }

        /// <summary>
        /// Depth-first search of a control tree for a CheckedListBoxControl. The -= before += keeps
        /// repeated popups from stacking handlers. The break ends only the current level; parent
        /// levels go on walking their other children.
        /// </summary>
        private void SubscribeToEvent(System.Windows.Forms.Control control)
        {
            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                if (c is DevExpress.XtraEditors.CheckedListBoxControl)
                {
                    (c as DevExpress.XtraEditors.CheckedListBoxControl).MouseDown -= new MouseEventHandler(CusFunds_MouseDown);
                    (c as DevExpress.XtraEditors.CheckedListBoxControl).MouseDown += new MouseEventHandler(CusFunds_MouseDown);
                    break;
                }
                SubscribeToEvent(c);
            }


        }

        private void CusFunds_MouseDown(object sender, MouseEventArgs e)
        {
            // A click inside the item at index 1 opens the grid's custom filter dialog for the
            // column recorded when the popup opened, then unchecks that item.
            CheckedListBoxControl box = sender as CheckedListBoxControl;
            if (box != null)
            {
                //Find Item
                Rectangle ctmr = box.GetItemRectangle(1);

                if (ctmr.Contains(e.Location))
                {
                    this.gridView.ShowCustomFilterDialog(CheckedColumn);
                    box.Items[1].CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// The grid raises this when it checks whether summaries exist. The handler uses that
        /// moment to copy the current column summaries into PlugInConfig.
        /// </summary>
        private void gridView_CustomSummaryExists(object sender, DevExpress.Data.CustomSummaryExistEventArgs e)
        {
            SaveSummary();
        }

        private void gridControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Closes the gate the UI worker waits on, pausing batch updates while the button is
            // down.
            uiEvent.Reset();
        }
        private void gridControl_MouseUp(object sender, MouseEventArgs e)
        {
            // Reopens the gate. Losing focus reopens it as well.
            uiEvent.Set();
        }
        private void gridView_LostFocus(object sender, EventArgs e)
        {
            uiEvent.Set();
        }

        #region GridView显示数据事件
        /// <summary> 
        /// 通过此事件可将空数据以特定样式显示
        /// </summary> 
        private void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Replaces the text of values that cannot be shown with the default text from
            // resources. Prices reach the grid as formatted strings, so string columns other than
            // InstrumentID are parsed back to double for the check.
            try
            {
                if (e != null)
                {
                    if (e.Column.ColumnType.FullName.ToLower() == "system.string")
                    {
                        if (e.Value == null) { e.DisplayText = Properties.Resources.Grid_Default_Value; }

                        // Text that does not parse as a number throws here; this includes the
                        // empty string QueueComputeWarning writes for names it has no value for.
                        // The catch logs it, and the cell keeps its text.
                        if (e.Column.Name != "InstrumentID" &&
                            (double.IsInfinity(Convert.ToDouble(e.Value)) || double.IsNaN(Convert.ToDouble(e.Value)) || Convert.ToDouble(e.Value) == Double.MaxValue || Convert.ToDouble(e.Value) == Double.MinValue))
                            e.DisplayText = Properties.Resources.Grid_Default_Value;
                    }
                    else if (e.Column.ColumnType.FullName.ToLower() == "system.double")
                    {
                        // Double columns get the same test, applied to their value.
                        if (double.IsInfinity(Convert.ToDouble(e.Value)) || double.IsNaN(Convert.ToDouble(e.Value)) || Convert.ToDouble(e.Value) == Double.MaxValue ||
                            Convert.ToDouble(e.Value) == Double.MinValue) e.DisplayText = Properties.Resources.Grid_Default_Value;
                    }
                }
            }
            catch (Exception ex)
            {

                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Colours price cells. First it picks a direction colour from the sign of ULValue. Then,
        /// once, it highlights a price that differs from the value seen on the previous paint of
        /// that cell.
        /// </summary>
        void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "ULValue" || e.Column.FieldName == "LastPrice" || e.Column.FieldName == "BidPrice1" || e.Column.FieldName == "AskPrice1")
            {
                double upLo = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "ULValue"));
                if (upLo > 0) e.Appearance.ForeColor = upColor;
                else if (upLo < 0) e.Appearance.ForeColor = loColor;
                else e.Appearance.ForeColor = Color.White;
            }

            // LastPrices, BidPrices and AskPrices hold the value last painted per instrument. The
            // first paint only records it. A later paint with a different value gets changeColor
            // and stores the new value. Example: 100 then 101 is highlighted; a further paint at
            // 101 is not.
            if (e.Column.Name.Equals("LastPrice"))
            {
                string key = gridView.GetRowCellValue(e.RowHandle, "InstrumentID").ToString();
                double vaule = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "LastPrice"));
                if (LastPrices.ContainsKey(key))
                {
                    if (LastPrices[key] != vaule)
                    {
                        // With changeValue "0", the highlight replaces the direction fore colour
                        // set just above.
                        if (changeValue == "0") { e.Appearance.ForeColor = changeColor; }
                        else e.Appearance.BackColor = changeColor;

                        LastPrices[key] = vaule;
                    }
                }
                else
                {
                    LastPrices.Add(key, vaule);
                    return;
                }
            }
            else if (e.Column.Name.Equals("BidPrice1"))
            {
                string key = gridView.GetRowCellValue(e.RowHandle, "InstrumentID").ToString();
                double vaule = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "BidPrice1"));
                if (BidPrices.ContainsKey(key))
                {
                    if (BidPrices[key] != vaule)
                    {
                        if (changeValue == "0") { e.Appearance.ForeColor = changeColor; }
                        else e.Appearance.BackColor = changeColor;


                        BidPrices[key] = vaule;
                    }
                }
                else
                {
                    BidPrices.Add(key, vaule);
                    return;
                }
            }
            else if (e.Column.Name.Equals("AskPrice1"))
            {
                string key = gridView.GetRowCellValue(e.RowHandle, "InstrumentID").ToString();
                double vaule = Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "AskPrice1"));
                if (AskPrices.ContainsKey(key))
                {
                    if (AskPrices[key] != vaule)
                    {
                        if (changeValue == "0") { e.Appearance.ForeColor = changeColor; }
                        else e.Appearance.BackColor = changeColor;

                        AskPrices[key] = vaule;
                    }
                }
                else
                {
                    AskPrices.Add(key, vaule);
                }
            }
        }



        /// <summary> 
        /// 预警比较器
        /// </summary> 
        private void QueueComputeWarning(object bufferData)
        {
            // Turns one raw quote into a row dictionary and queues it for the UI worker. It is
            // called from the 50 ms drain, and directly by the group and column handlers when they
            // refill the grid from cached quotes.
            try
            {
                // A failed cast or any other error is logged, and the quote is dropped.
                var item = (sMarketField)bufferData;

                string InstrumentID = item.marketField.InstrumentID;
                // Quotes with an empty instrument ID are ignored. An instrument with no cached
                // quote arrives here as a fresh sMarketField with only its ID filled in.
                if (InstrumentID.Equals("")) { return; }

                //合约乘数
                double vMultiple = 1;
                // Decimal count used for every price of this quote. It stays -1 until the lookup
                // below sets it.
                int PriceTick = -1;

                lock (instruments)
                {
                    if (instruments.ContainsKey(item.marketField.InstrumentID))
                    {
                        vMultiple = instruments[item.marketField.InstrumentID].VolumeMultiple;

                        // Decimals are counted from the tick's text. 0.2 prints as "0.2", with one
                        // digit after the point, so 1; 0.05 gives 2; a whole tick such as 5 has no
                        // point, so 0. Instruments without a spec use 4.
                        var priceTick = instruments[item.marketField.InstrumentID].PriceTick;
                        var tempStr = priceTick.ToString();
                        var pointIndex = tempStr.IndexOf('.');
                        if (pointIndex == -1)
                        {
                            PriceTick = 0;
                        }
                        else
                        {
                            PriceTick = tempStr.Length - pointIndex - 1;
                        }
                    }
                    else
                    {
                        PriceTick = 4;
                    }
                }

                string formatPriceTick = "";
                // Counts from 0 to 4 pick a fixed pattern. Any other count leaves the empty
                // string, which double.ToString treats as the general format.
                switch (PriceTick)
                {
                    case 0:
                        formatPriceTick = "0";
                        break;
                    case 1:
                        formatPriceTick = "0.0";
                        break;
                    case 2:
                        formatPriceTick = "0.00";
                        break;
                    case 3:
                        formatPriceTick = "0.000";
                        break;
                    case 4:
                        formatPriceTick = "0.0000";
                        break;
                }

                // Average price = turnover / volume / multiplier. Example: turnover 1,000,000,
                // volume 10 and multiplier 10 give 10000, printed in the tick's format.
                double AvgPrice = item.marketField.Turnover / item.marketField.Volume / vMultiple;
                var AvgStrPrice = AvgPrice.ToString(formatPriceTick);

                // For exchange ID "CZCE", the turnover is divided by volume only, without the
                // multiplier.
                if (item.ExchangeID == "CZCE")
                {
                    var czcePrice = item.marketField.Turnover / item.marketField.Volume;
                    AvgStrPrice = czcePrice.ToString(formatPriceTick);
                }
                // A turnover within ±1e-9 counts as zero. The average then shows the previous
                // settlement price instead.
                if (item.marketField.Turnover < 1e-09 && item.marketField.Turnover > -1e-09)
                {
                    AvgStrPrice = item.marketField.PreSettlementPrice.ToString(formatPriceTick);
                }

                // The keys are the column names the config can refer to. Prices become strings in
                // the tick's format; volumes and interest stay numeric. ULValue is last price
                // minus previous settlement, e.g. 3512 − 3500 = 12 with 0 decimals. DiffPosition
                // is open interest minus previous open interest.
                var dv = new Dictionary<string, object>
                    {
                        {"InstrumentID", item.marketField.InstrumentID},
                        {"LastPrice", item.marketField.LastPrice.ToString(formatPriceTick)},
                        {"BidPrice1",item.marketField.BidPrice1.ToString(formatPriceTick)},
                        {"BidVolume1",item.marketField.BidVolume1},
                        {"AskPrice1", item.marketField.AskPrice1.ToString(formatPriceTick)},
                        {"AskVolume1", item.marketField.AskVolume1},
                        {"ULValue", (item.marketField.LastPrice-item.marketField.PreSettlementPrice).ToString(formatPriceTick)},
                        {"OpenPrice", item.marketField.OpenPrice.ToString(formatPriceTick)},
                        {"PreClosePrice", item.marketField.PreClosePrice.ToString(formatPriceTick)},
                        {"UpperLimitPrice", item.marketField.UpperLimitPrice.ToString(formatPriceTick)},
                        {"LowerLimitPrice",item.marketField.LowerLimitPrice.ToString(formatPriceTick)},
                        {"Volume", item.marketField.Volume},
                        {"OpenInterest", item.marketField.OpenInterest},
                        {"PreOpenInterest", item.marketField.PreOpenInterest},
                        {"HighestPrice", item.marketField.HighestPrice.ToString(formatPriceTick)},
                        {"LowestPrice", item.marketField.LowestPrice.ToString(formatPriceTick)},
                        {"PreSettlementPrice", item.marketField.PreSettlementPrice.ToString(formatPriceTick)},
                        {"ClosePrice", item.marketField.ClosePrice.ToString(formatPriceTick)},
                        {"SettlementPrice",item.marketField.SettlementPrice.ToString(formatPriceTick)},
                        {"Turnover",item.marketField.Turnover.ToString(formatPriceTick)},
                        {"AvgPrice", AvgStrPrice},
                        {"DiffPosition",item.marketField.OpenInterest-item.marketField.PreOpenInterest}
                    };

                // The row holds one value for each configured column of ColumnType "0", in config
                // order, with an empty string for names dv lacks, and then the ID. This matches
                // the column layout built by reg_DataTable.
                Dictionary<string, object> WarningDataSub = new Dictionary<string, object>();

                foreach (var v in PlugInConfig.SubGridView.Columns)
                {
                    if (v.ColumnType.Equals("0"))//行情取值
                    {
                        if (dv.ContainsKey(v.Name))
                        {
                            WarningDataSub.Add(v.Name, dv[v.Name]);
                        }
                        else
                        {
                            WarningDataSub.Add(v.Name, "");
                        }
                    }
                }
                WarningDataSub.Add("ID", InstrumentID);

                // Appended under the list's lock, because the UI worker drains the same list.
                lock (DataBufferComputeWarning)
                {
                    DataBufferComputeWarning.Add(WarningDataSub);
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// After a drag, every grid column with a config entry has its visible index written back
        /// as ShowIndex. A hidden column (index -1) is marked IsShow "False". Only the in-memory
        /// config changes; later saves such as UnInitialize write it to XML.
        /// </summary>
        private void gridview_ColumnPositionChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                if (PlugInConfig.SubGridView[gridView.Columns[i].Name] != null)
                {
                    if (gridView.Columns[i].VisibleIndex == -1) PlugInConfig.SubGridView[gridView.Columns[i].Name].IsShow = "False";
                    else PlugInConfig.SubGridView[gridView.Columns[i].Name].IsShow = "True";

                    PlugInConfig.SubGridView[gridView.Columns[i].Name].ShowIndex = gridView.Columns[i].VisibleIndex.ToString();
                }
            }
        }

        /// <summary>
        /// Copies every column's current width into its config entry as text.
        /// </summary>
        private void gridview_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                if (PlugInConfig.SubGridView[gridView.Columns[i].Name] != null)
                {
                    PlugInConfig.SubGridView[gridView.Columns[i].Name].Width = gridView.Columns[i].Width.ToString();
                }
            }
        }

        /// <summary>
        /// 右键快捷菜单---条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miThisAllData_Click(object sender, EventArgs e)
        {
            set_Filter("");//这里需要注意单机右键时table视图内的内容
        }

        /// <summary>
        /// 右键快捷菜单---显示列设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miColumnHeader_Click(object sender, EventArgs e)
        {
            // The column dialog works on a copy, so cancelling leaves the live config untouched.
            try
            {
                var ncopy = PlugInConfig.Copy();

                // In the copy, the content fore colour is set to black for the dialog. The saved
                // value is put back on the result, so the grid keeps its colour.
                var fg = ncopy.SubGridView.ContentStyle.ForeColor;
                ncopy.SubGridView.ContentStyle.ForeColor = Color.Black.ToArgb().ToString();
                FrmColumnConfig frm = new FrmColumnConfig(ncopy);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.subGridView.ContentStyle.ForeColor = fg;
                    // Accepting rebuilds everything that depends on the column set. Both buffers
                    // are cleared so rows built for the old layout are not applied, ShowIndex is
                    // renumbered, the table and grid columns are recreated, the config is saved,
                    // and the current group is re-queued.
                    PlugInConfig.SubGridView = frm.subGridView;
                    //数据和DatagridView绑定

                    lock (this.DataBufferApi)
                        this.DataBufferApi.Clear();
                    lock (this.DataBufferComputeWarning)
                        this.DataBufferComputeWarning.Clear();

                    SortColumnIndex();

                    reg_DataTable();
                    set_GridColumn();

                    XmlHelper.XmlSerializeToFile(PlugInConfig, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");

                    // Rows are refilled from marketData at once instead of waiting for new ticks.
                    // The group itself is unchanged, so no new subscription is made.
                    if (IGroups.IGs.Count > 0)
                    {
                        var tiGroup1 = IGroups[UseIGroupID];

                        if (tiGroup1 == null) return;

                        for (int i = 0; i < tiGroup1.Instruments.Count; i++)
                        {
                            sMarketField thisFieldPush = new sMarketField();
                            lock (this.marketData)
                            {
                                if (this.marketData.ContainsKey(tiGroup1.Instruments[i].InstrumentID))
                                {
                                    thisFieldPush = this.marketData[tiGroup1.Instruments[i].InstrumentID];
                                }
                                else
                                {
                                    thisFieldPush.marketField.InstrumentID = tiGroup1.Instruments[i].InstrumentID;
                                }
                            }
                            this.QueueComputeWarning(thisFieldPush);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 右键快捷菜单---自动调整宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miAuto_Click(object sender, EventArgs e)
        {
            // BestFitColumns is posted to the grid's thread.
            gridControl.BeginInvoke(new Action(() => gridView.BestFitColumns()));
        }

        /// <summary>
        /// 右键快捷菜单---样式设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miStyle_Click(object sender, EventArgs e)
        {
            // The style dialog edits both the grid config and the colour config.
            FrmStyleConfig frm = new FrmStyleConfig(PlugInConfig, MarkDataColor);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // updateAll hands the new style to the host through CallBack.AllGridStyle, which
                // gives it to every grid's set_AppiontStyle, this one's too. The colours stay.
                if (frm.updateAll)
                {
                    CallBack.AllGridStyle = frm.plugInConfig;
                }
                else
                {
                    // Local apply: the colours are taken under the MarkDataColor lock, then the
                    // grid is restyled and both configs are written to their XML files.
                    PlugInConfig = frm.plugInConfig;
                    lock (MarkDataColor)
                    {
                        MarkDataColor = frm.marketDataConfig;
                        upColor = FuncHelper.getColor(MarkDataColor.UpColor, Color.Red);
                        loColor = FuncHelper.getColor(MarkDataColor.DownColor, Color.Green);
                        changeColor = FuncHelper.getColor(MarkDataColor.ChangeColor, Color.White);
                        changeValue = MarkDataColor.ChangeValue;
                    }
                    set_Grid(gridControl, gridView, PlugInConfig);
                    XmlHelper.XmlSerializeToFile(PlugInConfig, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
                    XmlHelper.XmlSerializeToFile(MarkDataColor, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + "_assist.xml");
                }
            }
        }

        /// <summary>
        /// 实时数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miImportData_Click(object sender, EventArgs e)
        {
            // The dialog starts in the host's output folder. The file name is the grid's
            // DisplayName, then a yy_MM_ddHHmmss timestamp, then .csv.
            var fbDlg = new FolderBrowserDialog();
            fbDlg.SelectedPath = CallBack.Setting.OutSavePath;
            if (fbDlg.ShowDialog() == DialogResult.OK)
            {
                MTSaveDataTo(fbDlg.SelectedPath + "\\" + PlugInConfig.SubGridView.DisplayName + DateTime.Now.ToString("yy_MM_ddHHmmss") + ".csv");
            }
        }

        private void gridview_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

        }

        #region 插件内容
        /// <summary>
        /// 插件名称
        /// </summary>
        public string PlugInName
        {
            get { return Properties.Resources.PlugInName; }
        }

        /// <summary>
        /// 插件版本
        /// </summary>
        public string Version
        {
            get { return Properties.Resources.PlugInVersion; }
        }

        /// <summary>
        /// 插件描述
        /// </summary>
        public string Description
        {
            get { return Properties.Resources.PlugInDescription; }
        }

        /// <summary>
        /// 插件实体
        /// </summary>
        public object MainControl
        {
            // The host embeds the control itself.
            get { return this; }
        }



        /// <summary>
        /// 获取数据的通道
        /// </summary>
        /// <param name="MsgID"></param>
        /// <param name="obj"></param>
        public void PushData(KNApiEnumMsgType MsgID, object obj)
        {
            // Entry point for everything the host sends. Each message is handled on the caller's
            // thread; UI work is marshalled with Invoke. Exceptions are logged only when CallBack
            // is set.
            try
            {
                switch (MsgID)
                {
                    //启动
                    case KNApiEnumMsgType.enCFUNCPWindow:
                        {
                            // Builds one header button per group on the dock panel, coloured
                            // IGroup_Fore for the group in use, and routes their clicks to
                            // dp_CustomButtonClick.
                            if (obj is DockPanel)
                            {
                                thisDp = obj as DockPanel;
                                this.Invoke(new Action(() =>
                                {
                                    DockPanel dp = thisDp;
                                    Font font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "True");
                                    foreach (InstrumentGroup item in this.IGroups.IGs)
                                    {
                                        CustomHeaderButton button1 = new CustomHeaderButton();
                                        button1.Caption = item.GroupName;
                                        button1.Appearance.Font = font;
                                        button1.Tag = item.GroupID;
                                        // Group IDs are compared as text here but stored as int
                                        // keys in IGroupButtons.
                                        if (UseIGroupID.ToString() == item.GroupID) button1.Appearance.ForeColor = IGroup_Fore;

                                        dp.CustomHeaderButtons.Add(button1);
                                        IGroupButtons.Add(Convert.ToInt32(item.GroupID), button1);
                                    }

                                    dp.CustomButtonClick += new ButtonEventHandler(dp_CustomButtonClick);

                                }));
                            }
                        }
                        break;
                    //更新合约分组
                    case KNApiEnumMsgType.enCFUNCPUpdateInstrumentGroup:
                        {
                            // The group file changed: reload it, rebuild the buttons, empty the
                            // buffers and the table, then refill and subscribe the new current
                            // group.
                            if (System.IO.File.Exists(Properties.Resources.ConfigInstrumentGroup + "/" + Properties.Resources.ConfigInstrumentGroupFile + ".xml"))
                            {
                                lock (this.IGroups)
                                {
                                    this.IGroups = XmlHelper.XmlDeserializeFromFile<InstrumentGroups>(Properties.Resources.ConfigInstrumentGroup + "\\" + Properties.Resources.ConfigInstrumentGroupFile + ".xml");
                                    this.IGroups.IGs.Reverse();
                                }
                            }

                            this.Invoke(new Action(() =>
                            {
                                thisDp.CustomHeaderButtons.Clear();
                                IGroupButtons.Clear();
                                foreach (InstrumentGroup item in this.IGroups.IGs)
                                {
                                    CustomHeaderButton button1 = new CustomHeaderButton();
                                    button1.Caption = item.GroupName;
                                    button1.Appearance.Font = FuncHelper.getFont("微软雅黑", "9", "9", "False", "False", "False", "True");
                                    button1.Tag = item.GroupID;

                                    // UseIGroupID is set on every pass, so the group in use ends
                                    // up as the last one in IGs, and every button is left black.
                                    this.UseIGroupID = Convert.ToInt32(item.GroupID);
                                    button1.Appearance.ForeColor = System.Drawing.Color.Black;
                                    thisDp.CustomHeaderButtons.Add(button1);
                                    IGroupButtons.Add(Convert.ToInt32(item.GroupID), button1);
                                }
                            }));

                            // Clearing before re-queueing drops quotes queued for the old group,
                            // so they cannot reach the new table.
                            lock (this.DataBufferApi)
                                this.DataBufferApi.Clear();
                            lock (this.DataBufferComputeWarning)
                                this.DataBufferComputeWarning.Clear();
                            lock (dicSource)
                            {
                                dtSource.Rows.Clear();
                                dicSource.Clear();
                            }

                            // str collects the group's instrument IDs as "A;B;C;" for
                            // SubscribeMarketData, which also receives their count.
                            string str = "";

                            lock (IGroups)
                            {
                                for (int i = 0; i < IGroups[UseIGroupID].Instruments.Count; i++)
                                {
                                    str += IGroups[UseIGroupID].Instruments[i].InstrumentID + ";";
                                    sMarketField thisFieldPush = new sMarketField();
                                    lock (this.marketData)
                                    {
                                        if (this.marketData.ContainsKey(IGroups[UseIGroupID].Instruments[i].InstrumentID))
                                        {
                                            thisFieldPush = this.marketData[IGroups[UseIGroupID].Instruments[i].InstrumentID];
                                        }
                                        else
                                        {
                                            thisFieldPush.marketField.InstrumentID = IGroups[UseIGroupID].Instruments[i].InstrumentID;
                                        }
                                    }
                                    this.QueueComputeWarning(thisFieldPush);
                                }
                                CallBack.SubscribeMarketData(str, IGroups[UseIGroupID].Instruments.Count());
                            }
                        }
                        break;
                    //交易参数更改
                    case KNApiEnumMsgType.enCFUNCPTradeParamChange:
                        {
                            // From here on, the click handlers read the new settings.
                            tradeParam = (obj as TradeParam).Copy();
                        }
                        break;
                    //按键抬起
                    case KNApiEnumMsgType.enCFUNCPKeyUp:
                        {
                            // Only left Ctrl is tracked; other keys are ignored.
                            Keys keys = (Keys)obj;
                            if (keys == Keys.LControlKey)
                            {
                                CtrlIsDown = 0;
                            }
                        }
                        break;
                    //按键按下
                    case KNApiEnumMsgType.enCFUNCPKeyDown:
                        {
                            Keys keys = (Keys)obj;
                            if (keys == Keys.LControlKey)
                            {
                                CtrlIsDown = 1;
                            }
                        }
                        break;
                    //点击合约，请求切换合约组
                    case KNApiEnumMsgType.enCFUNCPOrderFromMarket:
                        {
                            // Another panel asks to show an instrument. The previous extra row is
                            // removed first. If the instrument is outside the current group, it is
                            // queued and subscribed alone, and the UI worker focuses it once its
                            // row arrives. If it is in the group, its row is focused at once.
                            Instrument istGroup = null;
                            if (tempInstrument != "")
                            {
                                lock (this.dicSource)
                                {
                                    if (this.dicSource.ContainsKey(tempInstrument))
                                    {
                                        // Removes the old extra row from both the table and the ID
                                        // index.
                                        this.dtSource.Rows.Remove(this.dicSource[tempInstrument]);
                                        this.dicSource.Remove(tempInstrument);
                                    }
                                }
                            }

                            lock (this.IGroups)
                            {
                                tempInstrument = obj as string;
                                tempSelectInstrument = tempInstrument;
                                // Reset so a flag left over from a previous request does not
                                // trigger focusing before the new row is written.
                                tempIsgo = false;
                                istGroup = IGroups[this.UseIGroupID][tempInstrument];
                            }

                            if (istGroup == null)
                            {
                                sMarketField thisFieldPush = new sMarketField();
                                lock (this.marketData)
                                {
                                    if (this.marketData.ContainsKey(tempInstrument))
                                    {
                                        thisFieldPush = this.marketData[tempInstrument];
                                    }
                                    else
                                    {
                                        thisFieldPush.marketField.InstrumentID = tempInstrument;
                                    }
                                }
                                this.QueueComputeWarning(thisFieldPush);
                                CallBack.SubscribeMarketData(tempInstrument, 1);
                            }
                            else
                            {
                                // If the row is not in the table yet, tempSelectInstrument stays
                                // set.
                                SelectedInstrument();
                                tempInstrument = "";
                            }

                        break;

                        }
                    //行情数据
                    case KNApiEnumMsgType.enCFUNCPPushFieldsAll:
                        {
                            // Quote tick: it replaces any unprocessed quote for the instrument in
                            // the drain buffer and updates the cached last quote. Nothing touches
                            // the grid on this thread.
                            var keymarketField = (sMarketField)obj;
                            var keyi = keymarketField.marketField.InstrumentID;
                            lock (this.DataBufferApi)
                            {
                                if (this.DataBufferApi.ContainsKey(keyi))
                                {
                                    this.DataBufferApi[keyi] = obj;
                                }
                                else
                                {
                                    this.DataBufferApi.Add(keyi, obj);
                                }
                            }
                            lock (this.marketData)
                            {
                                if (this.marketData.ContainsKey(((sMarketField)obj).marketField.InstrumentID))
                                {
                                    this.marketData[((sMarketField)obj).marketField.InstrumentID] = (sMarketField)obj;
                                }
                                else
                                {
                                    this.marketData.Add(((sMarketField)obj).marketField.InstrumentID, (sMarketField)obj);
                                }
                            }
                            break;
                        }
                    case KNApiEnumMsgType.PushInstruments:
                        {
                            // Contract spec, kept per ID for tick size and multiplier lookups. A
                            // later spec for the same ID replaces the earlier one.
                            CThostFtdcInstrumentField instrument = (CThostFtdcInstrumentField)obj;

                            lock (this.instruments)
                            {
                                if (this.instruments.ContainsKey(instrument.InstrumentID))
                                {
                                    this.instruments[instrument.InstrumentID] = instrument;
                                }
                                else
                                {
                                    this.instruments.Add(instrument.InstrumentID, instrument);
                                }
                            }
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                if (CallBack != null)
                    CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                      ex.ToString());
            }
        }

        /// <summary>
        /// Finds the instrument's table row by a linear scan, then focuses and selects it on the
        /// grid's thread. The DataTable index is used directly as the grid row handle.
        /// tempSelectInstrument is cleared only when the row is found.
        /// </summary>
        private void SelectedInstrument(string temp)
        {
            int focuseHandle = -1;
            for (int i = 0; i < this.dtSource.Rows.Count; i++)
            {
                if (this.dtSource.Rows[i]["InstrumentID"].ToString() == temp)
                {
                    focuseHandle = i;
                    break;
                }
            }
            if (focuseHandle != -1)
            {
                this.gridControl.BeginInvoke(new Action(() =>
                {
                    gridView.FocusedRowHandle = focuseHandle;

                    this.gridView.SelectRows(focuseHandle, focuseHandle);
                }));
                tempSelectInstrument = "";
            }
        }

        /// <summary>
        /// Same as the overload above, for tempInstrument.
        /// </summary>
        private void SelectedInstrument()
        {
            int focuseHandle = -1;
            for (int i = 0; i < this.dtSource.Rows.Count; i++)
            {
                if (this.dtSource.Rows[i]["InstrumentID"].ToString() == tempInstrument)
                {
                    focuseHandle = i;
                    break;
                }
            }
            if (focuseHandle != -1)
            {
                this.gridControl.BeginInvoke(new Action(() =>
                {
                    gridView.FocusedRowHandle = focuseHandle;

                    this.gridView.SelectRows(focuseHandle, focuseHandle);
                }));
                tempSelectInstrument = "";
            }
        }

        /// <summary>
        /// Group button click. The button's Tag holds the group ID, and clicking the group already
        /// in use does nothing. Otherwise the buttons are recoloured, the buffers and table
        /// cleared, the new group's rows re-queued from cached quotes, and its instruments
        /// subscribed.
        /// </summary>
        private void dp_CustomButtonClick(object sender, ButtonEventArgs e)
        {
            try
            {
                int button1 = Convert.ToInt32(e.Button.Properties.Tag);

                if (button1 == UseIGroupID) return;

                // A group ID missing from IGroupButtons throws before UseIGroupID changes; the
                // catch logs it.
                IGroupButtons[UseIGroupID].Appearance.ForeColor = System.Drawing.Color.Black;
                IGroupButtons[UseIGroupID].Image = null;

                IGroupButtons[button1].Appearance.ForeColor = IGroup_Fore;

                string str = "";

                lock (this.IGroups)
                {
                    foreach (var item in IGroups[UseIGroupID].Instruments)
                    {
                        str += item.InstrumentID + ";";
                    }
                }


                lock (this.DataBufferApi)
                    this.DataBufferApi.Clear();
                lock (this.DataBufferComputeWarning)
                    this.DataBufferComputeWarning.Clear();
                lock (dicSource)
                {
                    dtSource.Rows.Clear();
                    dicSource.Clear();
                }

                // The switch comes after clearing, so rows queued from here on are tested against
                // the new group.
                UseIGroupID = button1;
                str = "";

                lock (this.IGroups)
                {
                    for (int i = 0; i < IGroups[UseIGroupID].Instruments.Count; i++)
                    {
                        str += IGroups[UseIGroupID].Instruments[i].InstrumentID + ";";
                        sMarketField thisFieldPush = new sMarketField();
                        lock (this.marketData)
                        {
                            if (this.marketData.ContainsKey(IGroups[UseIGroupID].Instruments[i].InstrumentID))
                            {
                                thisFieldPush = this.marketData[IGroups[UseIGroupID].Instruments[i].InstrumentID];
                            }
                            else
                            {
                                thisFieldPush.marketField.InstrumentID = IGroups[UseIGroupID].Instruments[i].InstrumentID;
                            }
                        }
                        this.QueueComputeWarning(thisFieldPush);
                    }
                    CallBack.SubscribeMarketData(str, IGroups[UseIGroupID].Instruments.Count());
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                 ex.ToString());
            }
        }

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
            // CallBack is set through an as cast, so a host callback of another type leaves it
            // null.
            CallBack = callback as IMarketDatasBack;

            try
            {
                // A handle is forced so that Invoke and BeginInvoke from the workers and PushData
                // can work before the control is shown.
                if (!this.IsHandleCreated) // 如果没有创建背景窗口的句柄，则调用CreateHandle方法
                {
                    this.CreateHandle();
                }
                // With a saved config: load it, renumber ShowIndex to 0..n-1 in display order, and
                // write it back. Without one: build the default columns and style, and save them.
                if (System.IO.File.Exists(Properties.Resources.ConfigPath + "/" + Properties.Resources.PlugInName + ".xml"))
                {
                    PlugInConfig = XmlHelper.XmlDeserializeFromFile<PlugInConfig>(Properties.Resources.ConfigPath +
                                                                                  "\\" + Properties.Resources.PlugInName + ".xml");
                    SortColumnIndex();
                    XmlHelper.XmlSerializeToFile(PlugInConfig, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
                }
                else
                {
                    PlugInConfig.Descriptions = Properties.Resources.PlugInName;
                    PlugInConfig.SubGridView.Name = Properties.Resources.PlugInName;
                    PlugInConfig.SubGridView.DisplayName = Properties.Resources.PlugInDescription;
                    set_DefaultColumn(PlugInConfig);
                    CopyDefaultStyle();
                    XmlHelper.XmlSerializeToFile(PlugInConfig, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
                }

                if (System.IO.File.Exists(Properties.Resources.ConfigInstrumentGroup + "/" + Properties.Resources.ConfigInstrumentGroupFile + ".xml"))
                {
                    this.IGroups = XmlHelper.XmlDeserializeFromFile<InstrumentGroups>(Properties.Resources.ConfigInstrumentGroup + "\\" + Properties.Resources.ConfigInstrumentGroupFile + ".xml");
                    this.IGroups.IGs.Reverse();
                }

                // Trade parameters are read from the instrument group folder when their file
                // exists. Otherwise the field's default object stays.
                if (System.IO.File.Exists(Properties.Resources.ConfigInstrumentGroup + "/" + Properties.Resources.ConfigTradeParamFile + ".xml"))
                {
                    tradeParam = XmlHelper.XmlDeserializeFromFile<TradeParam>(Properties.Resources.ConfigInstrumentGroup + "\\" + Properties.Resources.ConfigTradeParamFile + ".xml");
                }

                #region 自定

                // Colour settings are loaded, or created and saved. In the created branch,
                // changeValue keeps its field default "0".
                if (System.IO.File.Exists(Properties.Resources.ConfigPath + "/" + Properties.Resources.PlugInName + "_assist.xml"))
                {
                    MarkDataColor = XmlHelper.XmlDeserializeFromFile<MarketDataConfig>(Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + "_assist.xml");

                    upColor = FuncHelper.getColor(MarkDataColor.UpColor, Color.Red);
                    loColor = FuncHelper.getColor(MarkDataColor.DownColor, Color.Green);
                    changeColor = FuncHelper.getColor(MarkDataColor.ChangeColor, Color.White);
                    changeValue = MarkDataColor.ChangeValue;
                }
                else
                {
                    MarkDataColor = new MarketDataConfig();
                    upColor = FuncHelper.getColor(MarkDataColor.UpColor, Color.Red);
                    loColor = FuncHelper.getColor(MarkDataColor.DownColor, Color.Green);
                    changeColor = FuncHelper.getColor(MarkDataColor.ChangeColor, Color.White);
                    XmlHelper.XmlSerializeToFile(MarkDataColor, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + "_assist.xml");
                }

                #endregion

                // The image is loaded from a resource path. A missing file throws, and the catch
                // below then skips all remaining setup.
                this.IGroup_Img = Image.FromFile(Properties.Resources.Cus_InstrumentGroup_Image);

                set_Menu();

                #region 表格设置
                // Order matters. set_Grid installs gridView as MainView. reg_DataTable binds a new
                // table, so the grid generates its columns from it. set_GridColumn then styles
                // those columns by name.
                set_Grid(gridControl, gridView, PlugInConfig);
                reg_DataTable();
                set_GridColumn();
                #endregion



                // The last group in IGs becomes the group in use. Every group's instruments are
                // subscribed, but only the current group's are queued into the grid. The count
                // passed is the total over all groups.
                if (IGroups.IGs.Count > 0)
                {
                    var g = IGroups.IGs.Last();
                    // A null last group returns before the data subscriptions below are requested.
                    if (g == null) return;
                    UseIGroupID = Convert.ToInt32(IGroups.IGs.Last().GroupID);
                    string str = "";

                    foreach (var item in IGroups.IGs)
                    {
                        for (int i = 0; i < item.Instruments.Count; i++)
                        {
                            if (Convert.ToInt32(item.GroupID) == UseIGroupID)
                            {
                                str += IGroups[UseIGroupID].Instruments[i].InstrumentID + ";";
                                sMarketField thisFieldPush = new sMarketField();
                                lock (this.marketData)
                                {
                                    if (this.marketData.ContainsKey(IGroups[UseIGroupID].Instruments[i].InstrumentID))
                                    {
                                        thisFieldPush = this.marketData[IGroups[UseIGroupID].Instruments[i].InstrumentID];
                                    }
                                    else
                                    {
                                        thisFieldPush.marketField.InstrumentID = IGroups[UseIGroupID].Instruments[i].InstrumentID;
                                    }
                                }
                                this.QueueComputeWarning(thisFieldPush);
                            }
                            else
                            {
                                str += item.Instruments[i].InstrumentID + ";";
                            }
                        }
                    }
                    CallBack.SubscribeMarketData(str, IGroups.IGs.Sum(i => i.Instruments.Count));
                }
                // Asks the host to push quotes and instrument specs to this plugin.
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.enCFUNCPPushFieldsAll, this);
                CallBack.RequestSubscriptionData(KNApiEnumMsgType.PushInstruments, this);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// 订阅数据
        /// </summary>
        /// <returns></returns>
        public List<KNApiEnumMsgType> Subscription()
        {
            // The message types this plugin asks the host for.
            return new List<KNApiEnumMsgType>()
            {
                KNApiEnumMsgType.enCFUNCPPushFieldsAll,
                KNApiEnumMsgType.enCFUNCPWindow,
                KNApiEnumMsgType.enCFUNCPUpdateInstrumentGroup,
                KNApiEnumMsgType.enCFUNCPTradeParamChange,
                KNApiEnumMsgType.enCFUNCPKeyDown,
                KNApiEnumMsgType.enCFUNCPKeyUp,
                KNApiEnumMsgType.PushInstruments,
            };

        }

        /// <summary>
        /// 还原样式
        /// </summary>
        public void set_DefaultStyle()
        {
            // Restores the default style sections and restyles the grid. The config is not saved
            // here.
            CopyDefaultStyle();
            set_Grid(gridControl, gridView, PlugInConfig);
        }

        /// <summary>
        /// 还原样式-----内部调用
        /// </summary>
        private void CopyDefaultStyle()
        {
            // Only the style sections are taken from the default file; columns are left as they
            // are.
            PlugInConfig lastVersionConfig = XmlHelper.XmlDeserializeFromFile<PlugInConfig>(Properties.Resources.DefaultConfig_Path);
            PlugInConfig.Skin = lastVersionConfig.Skin;
            PlugInConfig.SubGridView.ContentStyle = lastVersionConfig.SubGridView.ContentStyle;
            PlugInConfig.SubGridView.FooterPanel = lastVersionConfig.SubGridView.FooterPanel;
            PlugInConfig.SubGridView.GridParam = lastVersionConfig.SubGridView.GridParam;
            PlugInConfig.SubGridView.HeaderStyle = lastVersionConfig.SubGridView.HeaderStyle;
            PlugInConfig.SubGridView.Other = lastVersionConfig.SubGridView.Other;
            PlugInConfig.SubGridView.RowHideSelectedStyle = lastVersionConfig.SubGridView.RowHideSelectedStyle;
            PlugInConfig.SubGridView.RowSelectedStyle = lastVersionConfig.SubGridView.RowSelectedStyle;
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void UnInitialize()
        {
            //保存界面设置到XML文件
            SaveSummary();
            // Saves the config, including the summaries just captured.
            XmlHelper.XmlSerializeToFile(PlugInConfig, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
        }

        /// <summary>
        /// 记录统计方式
        /// </summary>
        private void SaveSummary()
        {
            // For each grid column with a config entry, the saved summaries are replaced by the
            // column's current ones, each with its display format from InitSummaryFormat.
            for (int j = 0; j < gridView.Columns.Count; j++)
            {
                if (PlugInConfig.SubGridView[this.gridView.Columns[j].Name] != null)
                {

                    PlugInConfig.SubGridView[this.gridView.Columns[j].Name].Summarys.Clear();
                    for (int i = 0; i < this.gridView.Columns[j].Summary.Count; i++)
                    {

                        PlugInConfig.SubGridView[this.gridView.Columns[j].Name].Summarys.Add(
                            new ColumnSummary()
                            {
                                Summary = this.gridView.Columns[j].Summary[i].SummaryType.ToString(),
                                SummaryFormat = InitSummaryFormat(this.gridView.Columns[j].Summary[i].SummaryType)
                            });
                    }

                }
            }
        }

        /// <summary> 
        /// 按条件更新表格中首个匹配行的指定列数据
        /// </summary> 
        public void PushTypeData(object data, string mark, string colName)
        {
            // Writes one value into the first row matched by mark, a DataTable.Select filter
            // expression such as "ID = 'X'". Nothing happens if no row matches or the control has
            // no handle. Off the grid's thread, the write is posted with BeginInvoke.
            if (!this.IsHandleCreated) return;
            try
            {
                if (!this.gridControl.InvokeRequired)
                {
                    lock (dicSource)
                    {
                        var dataRows = this.dtSource.Select(mark);
                        if (dataRows.Length == 0) return;
                        dataRows[0].BeginEdit();
                        dataRows[0][colName] = data;
                        dataRows[0].EndEdit();
                    }
                }
                else
                {
                    this.gridControl.BeginInvoke(new Action(() =>
                    {
                        lock (dicSource)
                        {
                            var dataRows = this.dtSource.Select(mark);
                            if (dataRows.Length == 0) return;
                            dataRows[0].BeginEdit();
                            dataRows[0][colName] = data;
                            dataRows[0].EndEdit();
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public void RemoveExchangeAlarm(string mark, string key, string colName)
        {
        }

        #endregion


        /// <summary>
        /// 设置DevGridView属性
        /// </summary>
        /// <param name="plugin"></param>
        public void set_AppiontStyle(PlugInConfig plugin)
        {
            // As 007's: the style parts are copied, the grid restyled and the config saved at once.
            this.PlugInConfig.Skin = plugin.Skin.Copy();
            this.PlugInConfig.SubGridView.ContentStyle = plugin.SubGridView.ContentStyle.Copy();
            this.PlugInConfig.SubGridView.FooterPanel = plugin.SubGridView.FooterPanel.Copy();
            this.PlugInConfig.SubGridView.GridParam = plugin.SubGridView.GridParam.Copy();
            this.PlugInConfig.SubGridView.HeaderStyle = plugin.SubGridView.HeaderStyle.Copy();
            this.PlugInConfig.SubGridView.Other = plugin.SubGridView.Other.Copy();
            this.PlugInConfig.SubGridView.RowHideSelectedStyle = plugin.SubGridView.RowHideSelectedStyle.Copy();
            this.PlugInConfig.SubGridView.RowSelectedStyle = plugin.SubGridView.RowSelectedStyle.Copy();
            this.set_Grid(gridControl, gridView, PlugInConfig);
            XmlHelper.XmlSerializeToFile(this.PlugInConfig, Properties.Resources.ConfigPath + "\\" + Properties.Resources.PlugInName + ".xml");
        }

        #region 获取样式类型

        /// <summary>
        /// Footer format for each summary type. Example: a Sum of 1234.5 shows "Σ  1,234.50" under
        /// en-US, and a Count of 7 shows "N  7". Other types get an empty format.
        /// </summary>
        private string InitSummaryFormat(DevExpress.Data.SummaryItemType summaryType)
        {
            switch (summaryType)
            {
                case DevExpress.Data.SummaryItemType.Sum:
                    return "Σ  {0:N2}";
                case DevExpress.Data.SummaryItemType.Max:
                    return "↑  {0:N2}";
                case DevExpress.Data.SummaryItemType.Min:
                    return "↓  {0:N2}";
                case DevExpress.Data.SummaryItemType.Count:
                    return "N  {0}";
                case DevExpress.Data.SummaryItemType.Average:
                    return "Σ/n  {0:N2}";
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region 表格设置
        /// <summary>
        /// Sorts the columns by numeric ShowIndex, with 0 as getNumber's fallback argument, then
        /// renumbers them 0..n-1. Example: "3", "-1", "8" become "1", "0", "2". Visibility is kept
        /// in IsShow, not in the index.
        /// </summary>
        void SortColumnIndex()
        {
            PlugInConfig.SubGridView.Columns.Sort(delegate (global::LorsaTra.Module.Grid.Column left, global::LorsaTra.Module.Grid.Column right)
            {
                if (FuncHelper.getNumber(left.ShowIndex, 0) > FuncHelper.getNumber(right.ShowIndex, 0))
                    return 1;
                else if (FuncHelper.getNumber(left.ShowIndex, 0) == FuncHelper.getNumber(right.ShowIndex, 0))
                    return 0;
                else
                    return -1;
            });

            for (int i = 0; i < PlugInConfig.SubGridView.Columns.Count; i++)
            {
                PlugInConfig.SubGridView.Columns[i].ShowIndex = i.ToString();

            }
        }

        /// <summary>
        /// 设置菜单
        /// </summary>
        public void set_Menu()
        {
            // Builds a new context menu on each call and replaces the grid's: clear filter, auto
            // width, style, columns, instrument groups and export, with separators between the
            // groups of items.
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem thisAllData = new ToolStripMenuItem();
            thisAllData.Text = Properties.Resources.Menu_ThisAllData;
            thisAllData.Click += new EventHandler(miThisAllData_Click);
            menu.Items.Add(thisAllData);

            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            menu.Items.Add(toolStripSeparator1);

            ToolStripMenuItem auto = new ToolStripMenuItem();
            auto.Text = Properties.Resources.Menu_Auto;
            auto.Click += new EventHandler(miAuto_Click);
            menu.Items.Add(auto);

            ToolStripMenuItem style = new ToolStripMenuItem();
            style.Text = Properties.Resources.Menu_Style;
            style.Click += new EventHandler(miStyle_Click);
            menu.Items.Add(style);

            ToolStripMenuItem columnHeader = new ToolStripMenuItem();
            columnHeader.Text = Properties.Resources.Menu_ColumnHeader;
            columnHeader.Click += new EventHandler(miColumnHeader_Click);
            menu.Items.Add(columnHeader);

            ToolStripSeparator toolStripSeparator = new ToolStripSeparator();
            menu.Items.Add(toolStripSeparator);

            ToolStripMenuItem InstrumentGroup = new ToolStripMenuItem();
            InstrumentGroup.Text = Properties.Resources.Menu_InstrumentGroup;
            InstrumentGroup.Click += new EventHandler(miInstrumentGroup_Click);
            menu.Items.Add(InstrumentGroup);

            ToolStripSeparator toolStripSeparator2 = new ToolStripSeparator();
            menu.Items.Add(toolStripSeparator2);


            ToolStripMenuItem importData = new ToolStripMenuItem();
            importData.Text = Properties.Resources.Menu_ImportData;
            importData.Click += new EventHandler(miImportData_Click);
            menu.Items.Add(importData);

            this.gridControl.ContextMenuStrip = menu;
        }

        private void miInstrumentGroup_Click(object sender, EventArgs e)
        {
            // Asks the host to open the instrument group editor.
            CallBack.OpenInstrumentGroupForm();
        }

        /// <summary>
        /// 设置gridControl，gridView内容
        /// </summary>
        /// <param name="pluginConfig"></param>
        public void set_Grid(GridControl gControl, GridView gView, PlugInConfig pluginConfig)
        {
            // Applies skin, behaviour and appearance from the config to a grid and view. Enum
            // values are stored as names and parsed with Enum.Parse. A name that does not parse
            // throws; the catch logs it, and the remaining settings are skipped.
            try
            {

                // With IsShow false, the grid gets no main view.
                if (FuncHelper.getBool(pluginConfig.SubGridView.IsShow))
                {
                    gControl.MainView = gView;
                }
                else
                {
                    gControl.MainView = null;
                }
                //节点皮肤相关
                gControl.LookAndFeel.SkinName = pluginConfig.Skin.SkinName;
                gControl.LookAndFeel.Style =
                (System.Enum.Parse(typeof(DevExpress.LookAndFeel.LookAndFeelStyle),
                 pluginConfig.Skin.Style) as DevExpress.LookAndFeel.LookAndFeelStyle?).Value;
                gControl.LookAndFeel.UseDefaultLookAndFeel = FuncHelper.getBool(pluginConfig.Skin.UseDefault);
                //设置表格属性

                gView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
                gView.Name = pluginConfig.SubGridView.Name;
                gView.FocusRectStyle = (DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle)System.Enum.Parse(typeof(DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle), pluginConfig.SubGridView.GridParam.FocusRectStyle);
                gView.OptionsBehavior.Editable = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.Editable);
                gView.OptionsSelection.EnableAppearanceFocusedCell = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableAppearanceFocusedCell);
                gView.OptionsHint.ShowCellHints = false;//提示
                // Sorting is off for users regardless of the config.
                gView.OptionsCustomization.AllowSort = false;
                gView.OptionsCustomization.AllowColumnMoving = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.AllowColumnMoving);
                gView.OptionsView.ColumnAutoWidth = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ColumnAutoWidth);
                gView.OptionsMenu.EnableColumnMenu = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableColumnMenu);

                //表格线条是否可见
                gView.Appearance.FixedLine.BackColor = System.Drawing.Color.Transparent;
                //固定列的相对表格的左边界
                gView.FixedLineWidth = 0;//固定条的宽度为0
                //设置各行行高
                gView.RowHeight = FuncHelper.getNumber(pluginConfig.SubGridView.GridParam.RowHeight, 25);
                //设置表格的显示方式（如分组栏等）
                gView.OptionsView.ShowGroupPanel = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowGroupPanel);
                gView.OptionsView.ShowIndicator = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowIndicator);
                //设置正文
                gView.Appearance.Row.Font =
                    FuncHelper.getFont(pluginConfig.SubGridView.ContentStyle.FontName, pluginConfig.SubGridView.ContentStyle.FontSize, Properties.Resources.FontSize
                    , pluginConfig.SubGridView.ContentStyle.IsBold, pluginConfig.SubGridView.ContentStyle.IsItalic, pluginConfig.SubGridView.ContentStyle.IsStriteout,
                    pluginConfig.SubGridView.ContentStyle.IsUnderline);
                gView.Appearance.Row.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, System.Drawing.Color.Black);
                gView.Appearance.Empty.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor, System.Drawing.Color.White);
                //空白处背景色
                gView.Appearance.Empty.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor2, System.Drawing.Color.White);
                //空白处起始渐变色
                gView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)
                (System.Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.ContentStyle.GradientMode) as System.Drawing.Drawing2D.LinearGradientMode?).Value;
                //空白处渐变方式

                //设置表格的标题格式
                gView.Appearance.HeaderPanel.Font = FuncHelper.getFont(pluginConfig.SubGridView.HeaderStyle.FontName, pluginConfig.SubGridView.HeaderStyle.FontSize,
                    Properties.Resources.FontSize, pluginConfig.SubGridView.HeaderStyle.IsBold,
                    pluginConfig.SubGridView.HeaderStyle.IsItalic, pluginConfig.SubGridView.HeaderStyle.IsStriteout,
                    pluginConfig.SubGridView.HeaderStyle.IsUnderline);
                gView.Appearance.HeaderPanel.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.ForeColor, System.Drawing.Color.Black);
                gView.Appearance.HeaderPanel.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor, System.Drawing.Color.White);
                gView.Appearance.HeaderPanel.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor2, System.Drawing.Color.White);
                gView.Appearance.HeaderPanel.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)
                    (System.Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.HeaderStyle.GradientMode) as System.Drawing.Drawing2D.LinearGradientMode?).Value;

                //是否显示统计行
                gView.OptionsView.ShowFooter = false;
                //设置统计行
                gView.Appearance.FooterPanel.Font = FuncHelper.getFont(pluginConfig.SubGridView.FooterPanel.FontName, pluginConfig.SubGridView.FooterPanel.FontSize, Properties.Resources.FontSize, "False", "False", "False", "False");
                gView.Appearance.FooterPanel.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.ForeColor, System.Drawing.Color.Black);
                gView.Appearance.FooterPanel.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor, System.Drawing.Color.White);
                gView.Appearance.FooterPanel.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor2, System.Drawing.Color.White);
                //footer的文本展示方向
                gView.Appearance.FooterPanel.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)System.Enum.Parse(typeof(DevExpress.Utils.HorzAlignment), pluginConfig.SubGridView.FooterPanel.HAlignment);
                gView.Appearance.FooterPanel.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)
                (System.Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.FooterPanel.GradientMode) as System.Drawing.Drawing2D.LinearGradientMode?).Value;

                //设置其它属性
                gView.OptionsView.EnableAppearanceOddRow = true;
                //奇数行显示指定格式
                gView.OptionsView.EnableAppearanceEvenRow = true;//偶数行样式
                gView.Appearance.OddRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.Other.OddRowColor, System.Drawing.Color.White); ;//奇数行背景色
                gView.Appearance.EvenRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.Other.EvenRowColor, System.Drawing.Color.Gray);//偶数行背景色
                gView.Appearance.VertLine.BackColor = FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine)
                    ? FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, System.Drawing.Color.Blue) : System.Drawing.Color.Transparent;
                gView.Appearance.HorzLine.BackColor = FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine)
                    ? FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, System.Drawing.Color.Blue) : System.Drawing.Color.Transparent;
                //设置正文被选中时的格式
                gView.Appearance.FocusedRow.Font =
                FuncHelper.getFont(pluginConfig.SubGridView.ContentStyle.FontName, pluginConfig.SubGridView.ContentStyle.FontSize,
                    Properties.Resources.FontSize, pluginConfig.SubGridView.ContentStyle.IsBold,
                    pluginConfig.SubGridView.ContentStyle.IsItalic, pluginConfig.SubGridView.ContentStyle.IsStriteout,
                    pluginConfig.SubGridView.ContentStyle.IsUnderline);

                gView.Appearance.FocusedRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)
                (System.Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.ContentStyle.GradientMode) as System.Drawing.Drawing2D.LinearGradientMode?).Value;

                // The focused row takes its fore colour from ContentStyle, falling back to white,
                // and its back colours from RowSelectedStyle.
                gView.Appearance.FocusedRow.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, System.Drawing.Color.White);
                gView.Appearance.FocusedRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor, System.Drawing.Color.White);
                gView.Appearance.FocusedRow.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor2, System.Drawing.Color.White);
                //设置非聚焦的行被选中时的样式
                gView.Appearance.HideSelectionRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.RowHideSelectedStyle.BackColor, System.Drawing.Color.White);
                gView.Appearance.HideSelectionRow.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, System.Drawing.Color.Black);
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 读取图像形式的字符串
        /// </summary>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        private byte[] get_ImageByte(string imagePath)
        {
            // Reads the whole file into a buffer sized to its length.
            System.IO.FileStream file = new System.IO.FileStream(imagePath, System.IO.FileMode.Open);
            byte[] byteArray = new byte[file.Length];
            file.Read(byteArray, 0, byteArray.Length);
            file.Close();
            return byteArray;
        }

        /// <summary>
        /// Replaces the bound table. It gets one column per configured column, typed by prefixing
        /// DataType with "System." ("String", "Int32"), then a string "ID" column last. Clearing
        /// gridView.Columns first lets the grid generate columns for the new table, and the ID
        /// index is cleared with it.
        /// </summary>
        public void reg_DataTable()
        {
            try
            {
                lock (dicSource)
                {
                    this.dtSource = new DataTable();
                    this.dicSource.Clear();
                    this.gridView.Columns.Clear();
                    foreach (var item in PlugInConfig.SubGridView.Columns)
                    {
                        dtSource.Columns.Add(item.Name, Type.GetType("System." + item.DataType));
                    }
                    dtSource.Columns.Add("ID", typeof(string));

                    gridControl.DataSource = this.dtSource;
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }


        /// <summary>
        /// 设置表格columns
        /// </summary>
        public void set_GridColumn()
        {
            try
            {
                //复制当前gridview中需要的Column
                SubGridView temptSubGridView = PlugInConfig.SubGridView.Copy();
                // Works on a copy of SubGridView. Each column is looked up by its field name, so
                // every config column needs a table column from reg_DataTable. The config's
                // summaries are added back to each column.
                foreach (var item in temptSubGridView.Columns)
                {

                    // These are the checked-list filter popups that the
                    // ShowFilterPopupCheckedListBox handler extends.
                    gridView.Columns[item.Name].OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;
                    this.gridView.Columns[item.Name].Name = item.Name;//Column绑定属性
                    this.gridView.Columns[item.Name].Caption = item.DisplayName;//Column自定义显示名称
                    this.gridView.Columns[item.Name].Width = FuncHelper.getNumber(item.Width, 80);//Column宽度
                    this.gridView.Columns[item.Name].AppearanceCell.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)
                    System.Enum.Parse(typeof(DevExpress.Utils.HorzAlignment), item.Alignment);
                    this.gridView.Columns[item.Name].AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)
                    System.Enum.Parse(typeof(DevExpress.Utils.HorzAlignment), item.Alignment);
                    //设置固定行
                    this.gridView.Columns[item.Name].Fixed = (DevExpress.XtraGrid.Columns.FixedStyle)
                    System.Enum.Parse(typeof(DevExpress.XtraGrid.Columns.FixedStyle), item.Fixed);
                    //设置显示顺序
                    this.gridView.Columns[item.Name].VisibleIndex = FuncHelper.getNumber(item.ShowIndex, 0);
                    //设置显示与否
                    this.gridView.Columns[item.Name].Visible = FuncHelper.getBool(item.IsShow);

                    //添加统计
                    foreach (var Summarys in item.Summarys)
                    {
                        this.gridView.Columns[item.Name].Summary.Add((DevExpress.Data.SummaryItemType)
                        System.Enum.Parse(typeof(DevExpress.Data.SummaryItemType), Summarys.Summary), item.Name, Summarys.SummaryFormat);
                    }
                }
                // ID serves only as the row key: it is named and hidden.
                this.gridView.Columns["ID"].Name = "ID";
                this.gridView.Columns["ID"].Visible = false;
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                 ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 快捷菜单选择过滤条件查询
        /// </summary>
        /// <param name="filter"></param>
        public void set_Filter(string filter)
        {
            // Sets the grid's filter string; an empty string clears it.
            this.gridView.ActiveFilterString = filter;
        }

        /// <summary>
        /// 设置表格列
        /// </summary>
        /// <param name="pluginConfig"></param>
        public void set_DefaultColumn(PlugInConfig pluginConfig)
        {

            //设置列
            pluginConfig.SubGridView.Columns = new List<global::LorsaTra.Module.Grid.Column>()
            {
                // Default layout of 22 columns, whose names match the keys of the row dictionary
                // in QueueComputeWarning. Prices are String because they arrive formatted to the
                // tick's decimals; volumes and interest are Int32.
                new global::LorsaTra.Module.Grid.Column(){Name="InstrumentID",DisplayName="合约",ShowIndex="0",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="LastPrice",DisplayName="最新价",ShowIndex="1",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="BidPrice1",DisplayName="买价",ShowIndex="2",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column(){Name="BidVolume1",DisplayName="买量",ShowIndex="3",Alignment="Near",Fixed="None",Width="87",DataType="Int32"},
                new global::LorsaTra.Module.Grid.Column() {Name="AskPrice1",DisplayName="卖价",ShowIndex="4",Alignment="Near",Fixed="None",Width="107",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="AskVolume1",DisplayName="卖量",ShowIndex="5",Alignment="Near",Fixed="None",Width="87",DataType="Int32"},
                new global::LorsaTra.Module.Grid.Column() {Name="ULValue",DisplayName="涨跌",ShowIndex="6",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="OpenPrice",DisplayName="今开盘",ShowIndex="7",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="PreClosePrice",DisplayName="昨收盘",ShowIndex="8",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="UpperLimitPrice",DisplayName="涨停价",ShowIndex="9",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="LowerLimitPrice",DisplayName="跌停价",ShowIndex="10",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="Volume",DisplayName="成交量",ShowIndex="11",Alignment="Near",Fixed="None",Width="87",DataType="Int32"},
                new global::LorsaTra.Module.Grid.Column() {Name="OpenInterest",DisplayName="持仓量",ShowIndex="12",Alignment="Near",Fixed="None",Width="87",DataType="Int32"},
                new global::LorsaTra.Module.Grid.Column() {Name="PreOpenInterest",DisplayName="昨持仓量",ShowIndex="13",Alignment="Near",Fixed="None",Width="87",DataType="Int32"},
                new global::LorsaTra.Module.Grid.Column() {Name="HighestPrice",DisplayName="最高价",ShowIndex="14",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="LowestPrice",DisplayName="最低价",ShowIndex="15",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="PreSettlementPrice",DisplayName="昨结算",ShowIndex="10",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="ClosePrice",DisplayName="今收盘",ShowIndex="16",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="SettlementPrice",DisplayName="结算价",ShowIndex="17",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="Turnover",DisplayName="成交额",ShowIndex="18",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="AvgPrice",DisplayName="当日均价",ShowIndex="19",Alignment="Near",Fixed="None",Width="87",DataType="String"},
                new global::LorsaTra.Module.Grid.Column() {Name="DiffPosition",DisplayName="仓差",ShowIndex="20",Alignment="Near",Fixed="None",Width="87",DataType="Int32"}
            };
        }

        #endregion

        /// <summary> 
        /// 本地导出Excell
        /// </summary> 
        public void SaveDataTo(string path)
        {
            // Exports a snapshot of the table. The table and config are copied under their locks,
            // ID is dropped, columns are renamed to their display names, and columns with
            // ShowIndex "-1" move to the end. ExportToSvc also gets a name built from
            // "TradeTotals" and a yy_MM_ddHHmmss timestamp.
            try
            {
                DataTable dt = new DataTable();
                PlugInConfig pConfig = null;

                lock (dicSource)
                {
                    dt = dtSource.Copy();
                }

                lock (PlugInConfig)
                {
                    pConfig = PlugInConfig.Copy();
                }

                if (dt.Columns.Contains("ID"))
                {
                    dt.Columns.Remove("ID");
                }

                pConfig.SubGridView.Columns.ForEach(s =>
                {
                    if (dt.Columns.Contains(s.Name))
                    {
                        var dc = dt.Columns[s.Name];
                        dc.ColumnName = s.DisplayName;
                        // SetOrdinal(Count - 1) moves the column to the last position.
                        if (s.ShowIndex == "-1")
                        {
                            dc.SetOrdinal(dt.Columns.Count - 1);
                        }
                    }
                });

                FuncHelper.ExportToSvc(dt, path, $@"{"TradeTotals"}_{DateTime.Now.ToString("yy_MM_ddHHmmss")}");
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary> 
        /// 本地导出Excell
        /// </summary> 
        public void MTSaveDataTo(string path)
        {
            // Same preparation as SaveDataTo, but the caller's full path is passed on, and a
            // confirmation box is shown after the export.
            try
            {
                DataTable dt = new DataTable();
                PlugInConfig pConfig = null;

                lock (dicSource)
                {
                    dt = dtSource.Copy();
                }

                lock (PlugInConfig)
                {
                    pConfig = PlugInConfig.Copy();
                }

                if (dt.Columns.Contains("ID"))
                {
                    dt.Columns.Remove("ID");
                }

                pConfig.SubGridView.Columns.ForEach(s =>
                {
                    if (dt.Columns.Contains(s.Name))
                    {
                        var dc = dt.Columns[s.Name];
                        dc.ColumnName = s.DisplayName;
                        if (s.ShowIndex == "-1")
                        {
                            dc.SetOrdinal(dt.Columns.Count - 1);
                        }
                    }
                });

                FuncHelper.ExportToSvc(dt, path);
                MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.DEBUG, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount,
                    ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary> 
        /// 获取绑定的表格数据
        /// </summary> 
        public object GridDataByFocusColumn(string column)
        {
            // Returns the value in the given column of the first selected row, or null when
            // nothing is selected. When called from another thread, the cell read is marshalled to
            // the grid's thread.
            int[] selectRowHanler = this.gridView.GetSelectedRows();
            if (selectRowHanler.Count() <= 0) return null;

            int rowIndex = selectRowHanler[0];

            if (this.gridControl.InvokeRequired)
            {
                object value = null;
                this.gridControl.Invoke(new Action(() => { value = gridView.GetRowCellValue(rowIndex, column); }));
                return value;
            }
            else
            {
                return gridView.GetRowCellValue(rowIndex, column);
            }
        }



    }
}
