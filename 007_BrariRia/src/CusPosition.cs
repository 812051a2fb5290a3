/*
 * Shows the trading positions in a DevExpress grid and links row clicks to the order plate through
 * the CallBack interface. On load it binds the grid's and tooltip's events and starts three
 * background loops. One drains DataBufferApi every 100 ms into QueueComputeWarning, one runs
 * ProcessWarningBuffer, and one ticks once a second over _CancelProfitList to cancel or
 * force-trigger stop-loss/take-profit orders. The catch blocks log through CallBack, so it has to
 * be assigned before loading or clicking.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Trade;
using BralezaIPlugIn;
using BralezaIPlugIn.IModule;
using IFactory = BralezaIPlugIn.IFactory;
using DevExpress.XtraGrid.Views.Layout;
using Threading = System.Threading;

namespace BrariRia
{
    /// <summary>
    /// 持仓列表UI
    /// </summary>
    public partial class CusPosition : UserControl, IPlate, IPlugIn
    {
        #region 字段
        /// <summary>
        /// Win32 message id that switches a window's redrawing on or off, meant to be sent through
        /// the SendMessage import below.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        /// <summary>
        /// 回调接口
        /// </summary>
        private IFactory.IPositionCallBack CallBack;
        /// <summary>
        /// Thread handle for clearing positions; this part of the class neither starts nor assigns
        /// it.
        /// </summary>
        private System.Threading.Thread ThreadClearPosition;


        private ProductDefaultVolum productDefaultVolum = new ProductDefaultVolum();
        /// <summary>
        /// Position table with a key-to-row map beside it, so a row can be found without scanning
        /// the table.
        /// </summary>
        private DataTable dtSource = new DataTable();
        private Dictionary<string, DataRow> dicSource = new Dictionary<string, DataRow>();
        /// <summary>
        /// Shared lock object for code that must serialize access to the position data.
        /// </summary>
        private Object objLock = new object();
        /// <summary>
        /// 外部传入的持仓
        /// </summary>
        private DataTable ExternalSource;
        private string instrumentID = "";
        public bool IsOpen = false;
        /// <summary>
        /// 策略是否开启的标签
        /// </summary>
        public bool IsStart = true;
        private DockPanel dockPanel;
        public int nudVolum;
        private GridColumn CheckedColumn;
        private IContainer components;
        private GridControl gridControl;
        private GridView gridView1;
        private ToolTipController tpMsg;
        private Dictionary<string, string> Matchup = new Dictionary<string, string>();
        /// <summary>
        /// 插件列表配置
        /// </summary>
        public PlugInConfig PlugInConfig = new PlugInConfig();
        /// <summary>
        /// A separate view instance from gridView1; the load handler binds its events to this one,
        /// and the click handler reads rows from it.
        /// </summary>
        private GridView gridView = new GridView();
        /// <summary>
        /// 投资者信息
        /// </summary>
        public Dictionary<string, CThostFtdcInvestorField> Investors = new Dictionary<string, CThostFtdcInvestorField>();        
        private Dictionary<string, CThostFtdcInstrumentField> instruments =
                    new Dictionary<string, CThostFtdcInstrumentField>();
        /// <summary>
        /// 接口查询
        /// </summary>
        public Dictionary<string, object> DataBufferApi = new Dictionary<string, object>();
        /// <summary>
        /// 计算预警
        /// </summary>
        public Dictionary<string, object> DataBufferComputeWarning = new Dictionary<string, object>();
        /// <summary>
        /// 账户是否触发预警
        /// </summary>
        public Dictionary<string, bool> AccountBackIsAlarm = new Dictionary<string, bool>();
        private Dictionary<string, string> formulas = new Dictionary<string, string>();
        /// <summary>
        /// 自定义面板平本账户按钮
        /// </summary>
        private CustomHeaderButton Chb_CloseOut_Account = new CustomHeaderButton();

        /// <summary>
        /// 自定义面板平全部持仓按钮
        /// </summary>
        private CustomHeaderButton chb_CloseOut_All = new CustomHeaderButton();
        /// <summary>
        /// 自定义面板平选中持仓按钮
        /// </summary>
        private CustomHeaderButton chb_CloseOut_Selected = new CustomHeaderButton();
        /// <summary>
        /// 右键菜单：
        /// 平本账户
        /// </summary>
        private ToolStripMenuItem miCloseUser = new ToolStripMenuItem();
        /// <summary>
        /// 右键菜单：
        /// 平选中持仓
        /// </summary>
        private ToolStripMenuItem miCloseSelected = new ToolStripMenuItem();
        /// <summary>
        /// 右键菜单：
        /// 平全部持仓
        /// </summary>
        private ToolStripMenuItem miCloseAll = new ToolStripMenuItem();
        /// <summary>
        /// 止损止盈模块 在右键菜单中的位置
        /// </summary>
        private ToolStripMenuItem miLossProfit = new ToolStripMenuItem();
        /// <summary>
        /// 反手的按钮
        /// </summary>
        private ToolStripMenuItem miBackHand = new ToolStripMenuItem();
        private ToolStripSeparator menuLine3 = new ToolStripSeparator();
        public static event MarketDoing evt_MarketDoing;
        public static event PositionsDoing evt_PositionsDoingg;
        /// <summary>
        /// 交易参数设置
        /// </summary>
        private TradeParam tradeParam = new TradeParam();
        /// <summary>
        /// 止损止盈中的“总亏损止损”、“总盈利止盈” 配置
        /// </summary>
        private LossProfitConfigs _LpConfig = new LossProfitConfigs();
        /// <summary>
        /// 止损止盈中的配置
        /// </summary>
        private ProfitConditions ProfitLossconfig = new ProfitConditions();
        /// <summary>
        /// 止损止盈的参数
        /// </summary>
        private ProfitConfig _ProfitParams=new ProfitConfig();
        /// <summary>
        /// Conditions whose orders are tracked by the once-a-second loop in load, which counts
        /// their seconds and drops them once the cancel timeout is reached.
        /// </summary>
        private List<ProfitCondition> _TriggerProfitList = new List<ProfitCondition>();
        private List<ProfitCondition> _CancelProfitList = new List<ProfitCondition>();
        /// <summary>
        /// Messages for positions near their profit or loss thresholds, keyed by string.
        /// </summary>
        private Dictionary<string, string> _NearProfitMsg = new Dictionary<string, string>();
        private Dictionary<string, string> _NearLossMsg = new Dictionary<string, string>();
        private Dictionary<string, List<string>> nullInvertorKeys = new Dictionary<string, List<string>>();
        public Dictionary<string, ExchangeStatus> ExchangeStatu = new Dictionary<string, ExchangeStatus>();
        public Dictionary<string, CThostFtdcRspUserLoginField> LoginInfo = new Dictionary<string, CThostFtdcRspUserLoginField>();
        public Dictionary<string, CThostFtdcInvestorPositionField> allPositions = new Dictionary<string, CThostFtdcInvestorPositionField>();
        /// <summary>
        /// Starts signalled, so the first WaitOne on it returns at once and later waits need a Set.
        /// </summary>
        public AutoResetEvent uiEvent = new AutoResetEvent(true);
        public Dictionary<string, LPDetail> TriggerLP = new Dictionary<string, LPDetail>();
        /// <summary>
        /// Lock object reserved for menu handling.
        /// </summary>
        private object MenuControl = new object();
        #endregion
        /// <summary>
        /// Raw user32 SendMessage, paired with WM_SETREDRAW to pause and resume painting of a
        /// control.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);   
    
        
        /// <summary>
        /// UI 初始化
        /// </summary>
        public CusPosition()
        {
            InitializeComponent();
            // Fills the host container, such as the dock panel the plate is placed in.
            this.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// ui 加载
        /// </summary>
        private void CusFunds_Load(object sender, EventArgs e)
        {
            //自定义绑定事件
            try
            {
                // Event wiring happens in load, not the constructor, and targets the gridView
                // field. Running load twice would attach every handler a second time.
                gridView.ColumnPositionChanged += new EventHandler(gridview_ColumnPositionChanged);
                gridView.ColumnWidthChanged += new ColumnEventHandler(gridview_ColumnWidthChanged);
                gridView.CustomDrawCell += new RowCellCustomDrawEventHandler(gridview_CustomDrawCell);
                gridView.RowCellStyle += new RowCellStyleEventHandler(gridView_RowCellStyle);
                gridView.RowClick += new RowClickEventHandler(gridView_RowClick);
                gridView.RowCellClick += new RowCellClickEventHandler(gridView_RowCellClick);
                gridControl.MouseDown += new MouseEventHandler(gridControl_MouseDown);
                gridControl.MouseUp += new MouseEventHandler(gridControl_MouseUp);
                gridView.LostFocus += new EventHandler(gridView_LostFocus);
                gridView.CustomSummaryExists += new CustomSummaryExistEventHandler(gridView_CustomSummaryExists);
                gridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
                gridView.FocusedRowChanged += new FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
                gridView.RowCountChanged += new EventHandler(gridView_RowCountChanged);
                gridView.ShowFilterPopupCheckedListBox += new FilterPopupCheckedListBoxEventHandler(gridView_ShowFilterPopupCheckedListBox);

                // Supplies tooltip content on demand when the pointer rests over a grid element.
                tpMsg.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(tpMsg_GetActiveObjectInfo);

                this.DoubleBuffered = true;
                // Loop that moves API query results into warning computation, off the UI thread.
                System.Threading.Thread theComputeData = new System.Threading.Thread(() =>
                {
                    while (true)
                    {
                        try
                        {
                            // Stays null when the buffer was empty, so that pass does no work
                            // beyond the sleep.
                            object[] temp = null;
                            // Snapshot and clear happen under one lock, so values added during
                            // computation wait for the next pass instead of being lost. Because
                            // the buffer is keyed, at most one value per key is handled per pass.
                            lock (DataBufferApi)
                            {
                                if (DataBufferApi.Count > 0)
                                {
                                    // Sized to the current count, e.g. 3 buffered values become a
                                    // 3-slot array filled from Values.
                                    temp = new object[DataBufferApi.Count()];
                                    DataBufferApi.Values.ToList().CopyTo(temp);

                                    DataBufferApi.Clear();
                                }
                            }

                            // Computation runs outside the lock, so producers are not blocked
                            // while warnings are worked out.
                            if (temp != null)
                            {
                                foreach (object objValue in temp)
                                {
                                    QueueComputeWarning(objValue);
                                }
                            }


                        }
                        catch (Exception ee)
                        {
                            // Errors are logged with the exchange time and main account, and the
                            // loop keeps running.
                            CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ee.Message + "\r\n" + ee.StackTrace);
                        }
                        // A 100 ms pause sets how often the buffer is drained; any value that
                        // arrives waits at most about one interval.
                        Thread.Sleep(100);
                    }
                });
                // Background threads end with the process rather than keeping it alive, since the
                // loops never exit.
                theComputeData.IsBackground = true;
                theComputeData.Start();




                // Second worker that processes the warning buffer in its own loop.
                System.Threading.Thread theLPData = new System.Threading.Thread(ProcessWarningBuffer);
                theLPData.IsBackground = true;
                theLPData.Start();

                // Once-a-second timer over stop-loss/take-profit orders still open. TriggerTime
                // counts the seconds a condition has had an order outstanding.
                System.Threading.Thread theLPPlateData = new System.Threading.Thread(() =>
                {
                    while (true)
                    {
                        // Removal is deferred to a second list because the foreach enumeration
                        // cannot have items removed from the list it walks.
                        List<ProfitCondition> removeConditions = new List<ProfitCondition>();
                        foreach (ProfitCondition LPCondition in this._CancelProfitList)
                        {
                            // Only conditions with an order sent (a plain or today order id) are
                            // counted; the rest are left untouched.
                            if (!LPCondition.OrderSysID.Equals(String.Empty) || !LPCondition.OrderSysIDToday.Equals(String.Empty))
                            {
                                // Each pass adds one, so with the 1000 ms sleep TriggerTime is
                                // seconds since the order went out.
                                LPCondition.TriggerTime = LPCondition.TriggerTime + 1;
                                // A value of 0 turns the timeout off. With CancelSendOrderSec 5,
                                // both legs are cancelled when TriggerTime reaches 5 and the
                                // condition leaves the list. With InsertSendOrderSec 2, the branch
                                // below also fires at 2 and 4, cancelling and setting Status true
                                // again so the condition is re-triggered.
                                if (_ProfitParams.CancelSendOrderSec != 0 && LPCondition.TriggerTime >= _ProfitParams.CancelSendOrderSec)
                               {
                                    if (!LPCondition.OrderSysID.Equals(string.Empty))
                                    {
                                        CallBack.ReqCancelOrderAction(LPCondition.UserID, LPCondition.OrderSysID,
                                            LPCondition.ExchangeID);
                                    }
                                    if (!LPCondition.OrderSysIDToday.Equals(string.Empty))
                                    {
                                        CallBack.ReqCancelOrderAction(LPCondition.UserID, LPCondition.OrderSysIDToday,
                                            LPCondition.ExchangeIDToday);
                                    }
                                    // Dropped from tracking after the final cancel, so its orders
                                    // are not cancelled again on later passes.
                                    removeConditions.Add(LPCondition);
                                }
                                //到了相应的时间  就进行条件的强制触发， 达到 强平的目的
                                if (_ProfitParams.InsertSendOrderSec != 0 && LPCondition.TriggerTime % _ProfitParams.InsertSendOrderSec == 0)
                                {
                                    //喊撤单，强制触发
                                    LPCondition.Status = true;
                                    // Forced re-trigger: the outstanding orders are cancelled so a
                                    // new close order can replace them once Status is true.
                                    if (!LPCondition.OrderSysID.Equals(string.Empty))
                                    {
                                        CallBack.ReqCancelOrderAction(LPCondition.UserID, LPCondition.OrderSysID,
                                            LPCondition.ExchangeID);
                                    }
                                    if (!LPCondition.OrderSysIDToday.Equals(string.Empty))
                                    {
                                        CallBack.ReqCancelOrderAction(LPCondition.UserID, LPCondition.OrderSysIDToday,
                                            LPCondition.ExchangeIDToday);
                                    }


                                }
                            }
                            
                        }
                        // Applies the removals collected in this pass after the enumeration has
                        // finished.
                        foreach (ProfitCondition LPCondition in removeConditions)
                        {
                            _CancelProfitList.Remove(LPCondition);
                        }
                        // One-second tick; the timeouts above are counted in these passes, not in
                        // wall-clock time.
                        Thread.Sleep(1000);
                    }
                });
                theLPPlateData.IsBackground = true;
                theLPPlateData.Start();
            }
            catch(Exception ee)
            {
                // Failure while wiring events or starting threads is logged; any thread started
                // before the failure keeps running.
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ee.Message + "\r\n" + ee.StackTrace);
            }
        }






        /// <summary>
        /// 快捷下单
        /// </summary>
        void gridView_RowClick(object sender, RowClickEventArgs e)
        {
            // No rows, or a negative focused handle (none focused, or a group row), leaves nothing
            // to read.
            if (gridView.RowCount == 0 ||  gridView.FocusedRowHandle <= -1)
            {
                return;
            }
            // Uses the focused row, so the click is read as acting on the row that the grid has
            // focused.
            int RowIndex = gridView.FocusedRowHandle; 
            try
            {
                // Single click fills the order plate; double click sends the close order,
                // depending on the trade setting.
                if (e.Clicks == 1)
                {
                    // A missing cell value makes ToString throw; the outer catch then writes it to
                    // the console and nothing is sent.
                    string instrumentID = gridView.GetRowCellValue(RowIndex, "InstrumentID").ToString();
                    string orderpriceType = "";
                    string buyorsell = gridView.GetRowCellValue(RowIndex, "Direction").ToString();
                    // CloseNum is the closable volume; it is filled into the plate as the default
                    // quantity.
                    int volume = Convert.ToInt32(gridView.GetRowCellValue(RowIndex, "CloseNum"));
                    string hedgeflag = gridView.GetRowCellValue(RowIndex, "HedgeFlag").ToString();
                    // Hedge flag text maps to "1", "2" or "3". Any other text leaves
                    // orderpriceType empty and it is passed on that way.
                    switch (hedgeflag)
                    {
                        case ("Speculation"): orderpriceType = "1"; break;
                        case ("Arbitrage"): orderpriceType = "2"; break;
                        case ("Hedge"): orderpriceType = "3"; break;
                    }
                    // Switches the temporary instrument first so the market-data view follows the
                    // clicked position before the plate is set.
                    CallBack.SetTempInstrument(instrumentID, "MarketData");
                    // The direction is flipped to offset the position: a Buy row passes '1' (the
                    // CTP sell flag), and any other direction passes '0' (buy).
                    CallBack.SetOrderPlate(instrumentID, orderpriceType, '1', (buyorsell == "Buy" ? '1' : '0'), volume, '1');
                }
                else if (e.Clicks == 2)
                {
                    //持仓双击平仓开关未打开（即双击默认双击打开，开关关闭）时执行下单方法
                    if (tradeParam.PositionDoubleClickOpenOrder == "0")
                    {
                        string instrumentID = gridView.GetRowCellValue(RowIndex, "InstrumentID").ToString();
                        string buyorsell = gridView.GetRowCellValue(RowIndex, "Direction").ToString();
                        int volume = Convert.ToInt32(gridView.GetRowCellValue(RowIndex, "CloseNum"));
                        // With nothing to close the user is told so, and no order request is made.
                        if (volume == 0)
                        {
                            MessageBox.Show("可平量不足", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // Passes the same flipped direction as the single-click path, so the order
                        // closes the held side.
                        CallBack.ReqNormalOrderInsertToOrderPlate(instrumentID, (buyorsell == "Buy" ? '1' : '0'));
                    }
                }
            }
            catch (Exception  ee)
            {
                // Errors from reading cells or from the callbacks go only to the console, not to
                // the log used elsewhere in this class.
                Console.WriteLine(ee.ToString());
            }
        }


         

    }
}
