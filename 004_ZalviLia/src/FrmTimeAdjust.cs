/*
 * Shows scheduled position-adjustment rules for sub-accounts in a DevExpress grid and opens the
 * dialogs that add, edit or batch-add them. On load the form queries the current rules and fund
 * risk parameters through the callback, then feeds each rule to PushTimeRight. PushTimeRight keeps
 * a lookup keyed by account plus arrival time and queues the record in a shared buffer. A
 * background thread drains that buffer every 100 ms, builds a multi-line description for each
 * rule, and applies the insert, replace or removal to the grid's DataTable on the UI thread
 * through Invoke. Deletion sends requests through the callback; the grid itself changes only when
 * records come back through PushTimeRight.
 */
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LorsaTra;
using LorsaTra.Trade;
using KN_Common.Kn_EntityClass;
using GridCheckMarksSelection = KN_Common.Kn_GridCheckBox;
using BralezaIPlugIn.IFactory;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace ZalviLia
{
    public class FrmTimeAdjust : Form
    {
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// Plugin owner passed in by the caller; stored but not read anywhere in this form.
        /// </summary>
        private CusFunds _Parent;
        /// <summary>
        /// Gateway for every query and set request; it is also handed on to the add and batch-add
        /// dialogs.
        /// </summary>
        private IFundsCallBack _CallBack;

        private IContainer components = null;
        private GridControl gcMain;
        private GridView gvMain;
        private Panel panel1;
        private SimpleButton btnCancel;

        /// <summary>
        /// Grid data source whose columns are added in the constructor; after that it is changed
        /// only inside the delegate the worker thread runs through Invoke, so all row edits happen
        /// on the UI thread.
        /// </summary>
        private DataTable _DtSource = new DataTable();

        /// <summary>
        /// Latest non-removed record per rule, keyed by subAccount followed directly by
        /// arrivalTime; btnUpdate_Click reads it to pass the full record to the edit dialog.
        /// </summary>
        private Dictionary<string, KNSubTimeRightField> _TempSource = new Dictionary<string, KNSubTimeRightField>();

        private Dictionary<string, CThostFtdcInvestorField> _Investors = new Dictionary<string, CThostFtdcInvestorField>();
        /// <summary>
        /// Replaced in FrmTimeAdjust_Load by the callback's query result plus a placeholder entry
        /// under key "0"; the description builder looks up parameter names and the percent flag
        /// here.
        /// </summary>
        private Dictionary<string, KNFundRiskParamField> _FundRiskParams = new Dictionary<string, KNFundRiskParamField>();
        private Dictionary<string, CThostFtdcInstrumentField> _Instruments = new Dictionary<string, CThostFtdcInstrumentField>();

        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        private SimpleButton btnAdd;
        private SimpleButton btnUpdate;
        private SimpleButton btnDelete;
        private SimpleButton btnBatchAdd;
        private GridColumn gcAccount;
        private GridColumn gcAccountName;
        private GridColumn gcProduct;
        private GridColumn gcIndicator;
        private GridColumn gcForbidOpen;
        private GridColumn gcTime;
        private GridColumn gcTimeRightID;
        private GridColumn gcRowHeight;
        private GridColumn gcDetailCount;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GridColumn gcEndTime;

        /// <summary>
        /// The investor and instrument dictionaries are kept by reference and handed on unchanged
        /// to each dialog the form opens.
        /// </summary>
        public FrmTimeAdjust(CusFunds plugin, IFundsCallBack callBack, Dictionary<string, CThostFtdcInvestorField> investor, Dictionary<string, CThostFtdcInstrumentField> instruments)
        {
            _Parent = plugin;
            _CallBack = callBack;
            _Investors = investor;
            _Instruments = instruments;

            // Must run before the grid and columns below are touched, because it creates them.
            InitializeComponent();

            // Column order matters: the object array built on the worker thread is assigned
            // through ItemArray, so its ten values must stay in this same order.
            _DtSource.Columns.Add("TimeRightID", typeof(int));
            _DtSource.Columns.Add("AccountID", typeof(string));
            _DtSource.Columns.Add("AccountName", typeof(string));
            _DtSource.Columns.Add("TimeTo", typeof(string));
            _DtSource.Columns.Add("Products", typeof(string));
            _DtSource.Columns.Add("Indicator", typeof(string));
            _DtSource.Columns.Add("Forbid", typeof(string));//0:未禁止开仓，1:禁止开仓
            _DtSource.Columns.Add("ForbidTo", typeof(string));
            _DtSource.Columns.Add("DetailCount", typeof(string));
            _DtSource.Columns.Add("RowHeight", typeof(int));
            gcMain.DataSource = _DtSource;

            // Replaces the instance created by the field initializer with one attached to gvMain,
            // and shows its check column first.
            _Selection = new GridCheckMarksSelection(gvMain);
            _Selection.CheckMarkColumn.VisibleIndex = 0;

            // A memo editor with AutoHeight, together with the designer's RowAutoHeight, lets the
            // multi-line Indicator text make its row taller.
            RepositoryItemMemoEdit colMemo = new RepositoryItemMemoEdit() { AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True, AutoHeight = true };
            gvMain.Columns["Indicator"].ColumnEdit = colMemo;

            gcAccount.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            gcAccountName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            gcTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            gcTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcProduct.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            gcIndicator.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            gcForbidOpen.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            gcForbidOpen.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcForbidOpen.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gcEndTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            gcEndTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gvMain.Columns["CheckMarkSelection"].AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;

            gvMain.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gvMain.OptionsSelection.EnableAppearanceFocusedCell = false;

            gcAccount.Width = 78;
            gcAccountName.Width = 78;
            gcTime.Width = 66;
            gcProduct.Width = 78;
            gcIndicator.Width = 645;
            gcEndTime.Width = 66;
            gcForbidOpen.Width = 50;

            // Overrides the designer's Editable = false; since every visible data column below is
            // made read-only, in practice only the check-mark column accepts edits.
            gvMain.OptionsBehavior.Editable = true;
            gcAccount.OptionsColumn.AllowEdit = false;
            gcAccountName.OptionsColumn.AllowEdit = false;
            gcTime.OptionsColumn.AllowEdit = false;
            gcProduct.OptionsColumn.AllowEdit = false;
            gcIndicator.OptionsColumn.AllowEdit = false;
            gcEndTime.OptionsColumn.AllowEdit = false;
            gcForbidOpen.OptionsColumn.AllowEdit = false;

            //增加高度
            if (Screen.PrimaryScreen.Bounds.Height > 800)
            {
                // On screens taller than 800 pixels the form opens at the same size as its
                // designer MaximumSize.
                Size = new Size(1263, 797);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog gets no reference to this form, so any new rule reaches the grid only
            // through a later PushTimeRight call.
            FrmTimeAdjustAdd frmAdd = new FrmTimeAdjustAdd(_CallBack, _Investors, _Instruments);
            frmAdd.ShowDialog();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to edit.
            if (gvMain.FocusedRowHandle < 0)
            {
                return;
            }

            string accountId = (gvMain.GetFocusedRowCellValue("AccountID")).ToString();
            string timeTo = (gvMain.GetFocusedRowCellValue("TimeTo")).ToString();

            // Uses the same concatenated key as PushTimeRight; a row whose record was already
            // removed from the lookup opens no dialog.
            if (!_TempSource.ContainsKey(accountId + timeTo))
            {
                return;
            }

            FrmTimeAdjustAdd frmAdd = new FrmTimeAdjustAdd(_CallBack, _Investors, _Instruments, _TempSource[accountId + timeTo]);
            frmAdd.ShowDialog();
        }

        public void gvMain_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // A double click on any cell acts as the edit button for the focused row.
            if (e.Clicks == 2)
            {
                btnUpdate_Click(sender, new EventArgs());
            }
        }

        private void btnBatchAdd_Click(object sender, EventArgs e)
        {
            FrmTimeAdjustBatchAdd frmDetails = new FrmTimeAdjustBatchAdd(_CallBack, _Investors, _Instruments);
            frmDetails.ShowDialog();
        }

        /// <summary>
        /// Linear scan over all loaded parameters; returns true only when one has the given ID and
        /// its displayPercent flag is anything other than '0'.
        /// </summary>
        private bool FundRiskRightDisplayPercent(string paramID)
        {
            bool displayPercent = false;

            foreach (string riskParamID in _FundRiskParams.Keys)
            {
                // IDs are compared as strings because the caller passes
                // preFundRiskParamID.ToString().
                if (_FundRiskParams[riskParamID].displayPercent != '0' && paramID == _FundRiskParams[riskParamID].fundRiskParamID.ToString())
                {
                    displayPercent = true;
                    break;
                }
            }

            return displayPercent;
        }

        /// <summary>
        /// 目标指标为风险度、净风险度，则显示比例
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        private bool ResultValueDisplayPercent(string paramID)
        {
            // The caller passes resultParam.ToString(), so the char codes '0' and '2' become "0"
            // and "2"; these match the codes GetAdjustParamName maps to 风险度 and 净风险度.
            return paramID == "0" || paramID == "2";
        }

        /// <summary>
        /// Maps the single-char result parameter code to its display name; any code outside '0' to
        /// '4' yields "未知".
        /// </summary>
        public static string GetAdjustParamName(char param)
        {
            switch (param)
            {
                case '0':
                    return "风险度";
                case '1':
                    return "保证金";
                case '2':
                    return "净风险度";
                case '3':
                    return "净持仓价值";
                case '4':
                    return "劣后风险度";
                default:
                    return "未知";
            }
        }

        private GridCheckMarksSelection _Selection = new GridCheckMarksSelection();

        private void FrmTimeAdjust_Load(object sender, EventArgs e)
        {
            // Both queries run synchronously on the UI thread before the form is shown.
            Dictionary<string, KNSubTimeRightField> subTimes = _CallBack.RequestQryTimeRight();
            _FundRiskParams = _CallBack.RequestQryFundRiskParam();
            // Placeholder parameter for details that have no precondition; its name fills the
            // "当【…】时" text when preFundRiskParamID is 0.
            KNFundRiskParamField noParam = new KNFundRiskParamField();
            noParam.fundRiskParamID = 0;
            noParam.fundRiskParamName = "无预先条件";
            noParam.canForFund = '0';
            noParam.canForRange = '1';
            // Add throws if the query result already holds the key "0", so that key must be left
            // free for this entry.
            _FundRiskParams.Add("0", noParam);

            // Initial records go through the same path as live updates, so the grid is first
            // filled by the worker thread, not here.
            foreach (KNSubTimeRightField subTime in subTimes.Values)
            {
                PushTimeRight(subTime);
            }

            // Background thread, so it does not keep the process alive; it runs until the form has
            // no handle or an Invoke call fails.
            new Thread(new ThreadStart(delegate
            {
                while (true)
                {
                    Thread.Sleep(100);

                    List<KNSubTimeRightField> currRiskRights = new List<KNSubTimeRightField>();
                    // Copying and clearing under the lock, then formatting outside it, keeps
                    // PushTimeRight callers blocked only for the copy; continue inside the lock
                    // also releases it.
                    lock (_Buffer)
                    {
                        if (_Buffer.Count == 0)
                        {
                            continue;
                        }
                        foreach (KNSubTimeRightField right in _Buffer)
                        {
                            currRiskRights.Add(right);
                        }
                        _Buffer.Clear();
                    }

                    bool findError = false;
                    foreach (KNSubTimeRightField right in currRiskRights)
                    {
                        Action invokeActon = null;

                        string rightDetailDescription = string.Empty;

                        // Builds one line per detail; timeRightDetailCount decides how many
                        // entries of timeRightDetail are read.
                        for (int itemDetail = 0; itemDetail < right.timeRightDetailCount; itemDetail++)
                        {
                            Kn_SubTimeRightDetailDefine rightDetail = right.timeRightDetail[itemDetail];
                            // Throws KeyNotFoundException if a detail's preFundRiskParamID is not
                            // among the loaded parameters or the "0" placeholder, which ends this
                            // thread.
                            string indicatorId = _FundRiskParams[rightDetail.preFundRiskParamID.ToString()].fundRiskParamName;
                            bool preParamDisplayPercent = FundRiskRightDisplayPercent(rightDetail.preFundRiskParamID.ToString());
                            bool resultParamDisplayPercent = ResultValueDisplayPercent(rightDetail.resultParam.ToString());

                            // When the percent flag holds, values are scaled by 100 and given a
                            // percent sign, e.g. 0.5 becomes "50%"; otherwise the raw number is
                            // shown.
                            string beginValue = preParamDisplayPercent ? (rightDetail.beginValue * 100).ToString() + "%" : rightDetail.beginValue.ToString();
                            string endValue = preParamDisplayPercent ? (rightDetail.endValue * 100).ToString() + "%" : rightDetail.endValue.ToString();
                            string resultValue = resultParamDisplayPercent ? (rightDetail.paramValue * 100).ToString() + "%" : rightDetail.paramValue.ToString();

                            // Only a real precondition parameter gets the inclusive begin/end
                            // range; ID 0 shows just the placeholder name.
                            if (rightDetail.preFundRiskParamID != 0)
                            {
                                rightDetailDescription += string.Format("当【{0}】大于等于 {1} 且 小于等于 {2} 时，", indicatorId, beginValue, endValue);
                            }
                            else
                            {
                                rightDetailDescription += string.Format("当【{0}】时，", indicatorId);
                            }

                            // Adjustment type '2' also names the target parameter and the value it
                            // must fall to or below; other types show only the type name.
                            if (rightDetail.adjustPosition != '2')
                            {
                                rightDetailDescription += string.Format("{0}", FuncHelper.GetAdjustTypeName(rightDetail.adjustPosition));
                            }
                            else
                            {
                                rightDetailDescription += string.Format("{0} 到 【{1}】小于等于 {2}", FuncHelper.GetAdjustTypeName(rightDetail.adjustPosition), GetAdjustParamName(rightDetail.resultParam), resultValue);
                            }

                            // Separates details with CRLF but adds none after the last, so the
                            // memo cell has no trailing blank line.
                            if (itemDetail != right.timeRightDetailCount - 1)
                            {
                                rightDetailDescription += "\r\n";
                            }
                        }

                        string investorName = string.Empty;
                        // Accounts missing from the investor list get an empty name, not an error.
                        if (_Investors.ContainsKey(right.subAccount))
                        {
                            investorName = _Investors[right.subAccount].InvestorName;
                        }

                        string productIds = right.productIDs;

                        // Long product lists are cut to the first two entries plus "等": "a;b;c"
                        // splits into three parts and shows "a;b等"; "a;b;" also splits into three
                        // and shows the same.
                        string[] production = productIds.Split(';');
                        if (production.Count() > 2)
                        {
                            productIds = production[0] + ";" + production[1] + "等";
                        }

                        // Values in DataTable column order; RowHeight is 25 per detail with a
                        // floor of 25, so 0 details gives 25 and 3 details gives 75.
                        object[] dr = {
                                          right.timeRightID,
                                          right.subAccount, investorName,
                                          right.arrivalTime, productIds,
                                          rightDetailDescription,
                                          right.forbidOpen, right.forbidEndTime,
                                          right.timeRightDetailCount,
                                          right.timeRightDetailCount == 0 ? 25 : right.timeRightDetailCount * 25
                                      };

                        // Exits the whole thread delegate, not just this record, so no later
                        // updates are drained.
                        if (!IsHandleCreated)
                        {
                            return;
                        }

                        try
                        {
                            if (invokeActon == null)
                            {
                                invokeActon = () =>
                                {
                                    DataRow row = null;
                                    int insertRowIndex = -1;
                                    // Rows are matched on AccountID and TimeTo, the same identity
                                    // used as the _TempSource key.
                                    for (int itemRow = 0; itemRow < _DtSource.Rows.Count; itemRow++)
                                    {
                                        if (_DtSource.Rows[itemRow]["AccountID"].ToString() == right.subAccount && _DtSource.Rows[itemRow]["TimeTo"].ToString() == right.arrivalTime)
                                        {
                                            row = _DtSource.Rows[itemRow];
                                            insertRowIndex = itemRow;
                                            break;
                                        }
                                    }
                                    // Action '1' is a removal here and in PushTimeRight; removing
                                    // a row that is not shown does nothing.
                                    if (right.action == '1')
                                    {
                                        if (row != null)
                                        {
                                            _DtSource.Rows.Remove(row);
                                        }
                                    }
                                    else
                                    {
                                        if (row != null)
                                        {
                                            // Remove, then insert at the old index, so an updated
                                            // rule keeps its place in the grid.
                                            _DtSource.Rows.Remove(row);
                                            row = _DtSource.NewRow();
                                            row.ItemArray = dr;
                                            _DtSource.Rows.InsertAt(row, insertRowIndex);
                                        }
                                        else
                                        {
                                            // The assignment expression yields dr itself, so
                                            // Rows.Add receives the object array and appends a new
                                            // row built from it.
                                            _DtSource.Rows.Add(_DtSource.NewRow().ItemArray = dr);
                                        }
                                    }
                                };
                            }

                            // Invoke blocks this thread until the UI thread has applied the
                            // change, so records are applied one at a time and in buffer order.
                            Invoke(invokeActon);
                        }
                        catch (Exception)
                        {
                            // Any failure, such as the form being disposed mid-update, stops
                            // processing and ends the thread through the check below.
                            findError = true;
                            break;
                        }
                    }
                    if (findError)
                    {
                        break;
                    }
                }
            })) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Hand-off queue between PushTimeRight and the worker thread; every access locks on the
        /// list itself.
        /// </summary>
        private List<KNSubTimeRightField> _Buffer = new List<KNSubTimeRightField>();
        /// <summary>
        /// Updates the lookup right away on the calling thread, while the grid change waits for the
        /// worker's next 100 ms pass.
        /// </summary>
        public void PushTimeRight(KNSubTimeRightField timeRight)
        {
            if (_TempSource.ContainsKey(timeRight.subAccount + timeRight.arrivalTime))
            {
                // Removal of a known key drops it; any other action replaces the stored record
                // with the newer one.
                if (timeRight.action == '1')
                {
                    _TempSource.Remove(timeRight.subAccount + timeRight.arrivalTime);
                }
                else
                {
                    _TempSource[timeRight.subAccount + timeRight.arrivalTime] = timeRight;
                }
            }
            else
            {
                // A removal for an unknown key changes nothing in the lookup but is still queued
                // below.
                if (timeRight.action != '1')
                {
                    _TempSource.Add(timeRight.subAccount + timeRight.arrivalTime, timeRight);
                }
            }
            lock (_Buffer)
            {
                _Buffer.Add(timeRight);
            }
        }

        private void gvMain_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            GridViewInfo gInfo = gvMain.GetViewInfo() as GridViewInfo;

            GridRowInfo row = gInfo.RowsInfo.FindRow(e.RowHandle);
            row.CalcRectangle(new Rectangle(row.Bounds.X, row.Bounds.Y, row.Bounds.Width, 50));
            row.Bounds = new Rectangle(row.Bounds.X, row.Bounds.Y, row.Bounds.Width, 50);
        }

        private void gvMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Forbid shows 不禁止 only for the string "0" and 禁止 for every other value.
            if (e.Column.FieldName == "Forbid")
            {
                e.DisplayText = e.Value.ToString() == "0" ? "不禁止" : "禁止";
            }
            else if (e.Column.FieldName == "Products")
            {
                // An empty product list is shown as 全部品种.
                e.DisplayText = e.Value.ToString() == string.Empty ? "全部品种" : e.Value.ToString();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The confirmation appears once, at the first checked row; cancelling it sends no
            // requests at all.
            bool hasConfirm = false;
            for (int itemRow = 0; itemRow < gvMain.RowCount; itemRow++)
            {
                // The check column value is read through its string form, so it must be "True" or
                // "False" for Convert.ToBoolean.
                bool selected = Convert.ToBoolean(gvMain.GetRowCellValue(itemRow, "CheckMarkSelection").ToString());
                if (selected)
                {
                    if (!hasConfirm)
                    {
                        if (MessageBox.Show("是否要删除选中定时仓位调整信息", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                        {
                            return;
                        }
                        hasConfirm = true;
                    }

                    string accountId = gvMain.GetRowCellValue(itemRow, "AccountID").ToString();
                    int timeRightId = Convert.ToInt32(gvMain.GetRowCellValue(itemRow, "TimeRightID"));
                    string timeTo = gvMain.GetRowCellValue(itemRow, "TimeTo").ToString();
                    string products = gvMain.GetRowCellValue(itemRow, "Products").ToString();
                    // Sends one request per checked row and leaves the table untouched; rows leave
                    // the grid only once a matching record with action '1' arrives through
                    // PushTimeRight.
                    _CallBack.ReqSetTimeRight(accountId, timeRightId, timeTo, products, IntPtr.Zero, 0, '0', "0000", '1');
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gvMain_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "Forbid")
            {
                if (e.CellValue.ToString() == "0")
                {
                    e.Appearance.ForeColor = Color.Green;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the worker thread is not
            // stopped by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAccountName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProduct = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcForbidOpen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIndicator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTimeRightID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRowHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDetailCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnBatchAdd = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(3, 19);
            this.gcMain.MainView = this.gvMain;
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(749, 478);
            this.gcMain.TabIndex = 2;
            this.gcMain.TabStop = false;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvMain.Appearance.Empty.Options.UseFont = true;
            this.gvMain.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvMain.Appearance.EvenRow.Options.UseFont = true;
            this.gvMain.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvMain.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvMain.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(214)))), ((int)(((byte)(219)))));
            this.gvMain.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvMain.Appearance.OddRow.Options.UseBackColor = true;
            this.gvMain.Appearance.OddRow.Options.UseFont = true;
            this.gvMain.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gvMain.Appearance.Row.Options.UseFont = true;
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcAccount,
            this.gcAccountName,
            this.gcTime,
            this.gcProduct,
            this.gcForbidOpen,
            this.gcIndicator,
            this.gcEndTime,
            this.gcTimeRightID,
            this.gcRowHeight,
            this.gcDetailCount});
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gvMain.OptionsBehavior.Editable = false;
            this.gvMain.OptionsSelection.MultiSelect = true;
            this.gvMain.OptionsView.AllowHtmlDrawHeaders = true;
            this.gvMain.OptionsView.ColumnAutoWidth = false;
            this.gvMain.OptionsView.RowAutoHeight = true;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.OptionsView.ShowIndicator = false;
            this.gvMain.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            this.gvMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvMain_CustomColumnDisplayText);
            this.gvMain.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvMain_RowCellClick);
            // 
            // gcAccount
            // 
            this.gcAccount.Caption = "账户";
            this.gcAccount.FieldName = "AccountID";
            this.gcAccount.Name = "gcAccount";
            this.gcAccount.Visible = true;
            this.gcAccount.VisibleIndex = 0;
            this.gcAccount.Width = 78;
            // 
            // gcAccountName
            // 
            this.gcAccountName.Caption = "账户名称";
            this.gcAccountName.FieldName = "AccountName";
            this.gcAccountName.Name = "gcAccountName";
            this.gcAccountName.Visible = true;
            this.gcAccountName.VisibleIndex = 1;
            this.gcAccountName.Width = 84;
            // 
            // gcTime
            // 
            this.gcTime.Caption = "起始时间";
            this.gcTime.FieldName = "TimeTo";
            this.gcTime.Name = "gcTime";
            this.gcTime.Visible = true;
            this.gcTime.VisibleIndex = 2;
            this.gcTime.Width = 66;
            // 
            // gcProduct
            // 
            this.gcProduct.Caption = "监控品种";
            this.gcProduct.FieldName = "Products";
            this.gcProduct.Name = "gcProduct";
            this.gcProduct.Visible = true;
            this.gcProduct.VisibleIndex = 3;
            this.gcProduct.Width = 93;
            // 
            // gcForbidOpen
            // 
            this.gcForbidOpen.Caption = "交易";
            this.gcForbidOpen.FieldName = "Forbid";
            this.gcForbidOpen.Name = "gcForbidOpen";
            this.gcForbidOpen.Visible = true;
            this.gcForbidOpen.VisibleIndex = 6;
            this.gcForbidOpen.Width = 55;
            // 
            // gcIndicator
            // 
            this.gcIndicator.Caption = "指标";
            this.gcIndicator.FieldName = "Indicator";
            this.gcIndicator.Name = "gcIndicator";
            this.gcIndicator.Visible = true;
            this.gcIndicator.VisibleIndex = 4;
            this.gcIndicator.Width = 670;
            // 
            // gcEndTime
            // 
            this.gcEndTime.Caption = "结束时间";
            this.gcEndTime.FieldName = "ForbidTo";
            this.gcEndTime.Name = "gcEndTime";
            this.gcEndTime.Visible = true;
            this.gcEndTime.VisibleIndex = 5;
            this.gcEndTime.Width = 66;
            // 
            // gcTimeRightID
            // 
            this.gcTimeRightID.Caption = "ID";
            this.gcTimeRightID.FieldName = "TimeRightID";
            this.gcTimeRightID.Name = "gcTimeRightID";
            // 
            // gcRowHeight
            // 
            this.gcRowHeight.Caption = "RowHeight";
            this.gcRowHeight.FieldName = "RowHeight";
            this.gcRowHeight.Name = "gcRowHeight";
            // 
            // gcDetailCount
            // 
            this.gcDetailCount.FieldName = "DetailCount";
            this.gcDetailCount.Name = "gcDetailCount";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Location = new System.Drawing.Point(0, 518);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 1);
            this.panel1.TabIndex = 23;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(781, 527);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 28);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "退出(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.Location = new System.Drawing.Point(6, 22);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(86, 28);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnUpdate.Appearance.Options.UseFont = true;
            this.btnUpdate.Location = new System.Drawing.Point(6, 66);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(86, 28);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "修改(&U)";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Location = new System.Drawing.Point(6, 112);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(86, 28);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnBatchAdd
            // 
            this.btnBatchAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btnBatchAdd.Appearance.Options.UseFont = true;
            this.btnBatchAdd.Location = new System.Drawing.Point(6, 177);
            this.btnBatchAdd.Name = "btnBatchAdd";
            this.btnBatchAdd.Size = new System.Drawing.Size(86, 28);
            this.btnBatchAdd.TabIndex = 7;
            this.btnBatchAdd.Text = "批量添加(&B)";
            this.btnBatchAdd.Click += new System.EventHandler(this.btnBatchAdd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gcMain);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(755, 500);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Controls.Add(this.btnUpdate);
            this.groupBox2.Controls.Add(this.btnBatchAdd);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(771, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(102, 500);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // FrmTimeAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.MaximumSize = new System.Drawing.Size(1263, 797);
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "FrmTimeAdjust";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "时间清仓";
            this.Load += new System.EventHandler(this.FrmTimeAdjust_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
