/*
 * Drives a modal dialog that creates the same timed position-risk rule for many sub-accounts at
 * once. Load picks the localized resources, fills the two fixed lookup combos and enqueues
 * queries; their results come back through ReceiveData and are routed by request ID into the
 * sub-account grid, the exchange, product, risk-parameter and fund-account controls. The user
 * builds up to ten condition details with Add and Delete, shown one per line in txt_Show. The user
 * also moves products between two grids and sets two times. OK then enqueues a delete and an
 * insert for each checked sub-account, plus one insert per detail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

using KN_ObjectController;
using KN_ActionQueue;
using KN_Common;
using KN_Interface;
using KN_Common.Kn_EntityClass;
using System.ComponentModel;

namespace KN_FormModel
{
    public partial class Kn_SubTimeRightFormSome : Form,Kn_IDataSync
    {
        /// <summary>
        /// Condition details built in this dialog; list order is both the line order in txt_Show
        /// and the order the details are enqueued on OK.
        /// </summary>
        private List<Kn_SubTimeRightDetailDefine> _TimeRightDetail = new List<Kn_SubTimeRightDetailDefine>();
        /// <summary>
        /// Maps a zero-based txt_Show line index to its detail; BindIndicator rebuilds it on every
        /// redraw, so Delete and click lookups always use current line numbers.
        /// </summary>
        private Dictionary<int, Kn_SubTimeRightDetailDefine> _RowToTimeRightDetail = new Dictionary<int, Kn_SubTimeRightDetailDefine>();
        /// <summary>
        /// Risk parameters keyed by the ID as text, filled from request 1; BindIndicator adds key
        /// "0" for the unconditional option, which DetailIsExists needs for its name lookup.
        /// </summary>
        private Dictionary<string, KNFundRiskParamField> _FundRiskParams = new Dictionary<string, KNFundRiskParamField>();
        /// <summary>
        /// Field-type map for the product query; its single key ExchangeID is typed with
        /// ProductID's field type, and it is reused when the exchange changes.
        /// </summary>
        private Dictionary<string, Type> _ProductParams = new Dictionary<string, Type> { { "ExchangeID", Kn_DataConstant._FieldNameMap.GetFieldType("ProductID") }
                                                                                        };
        /// <summary>
        /// Localized strings, assigned in Load by language; it stays null until then, and for any
        /// language other than the two handled, so every method that reads strings depends on Load
        /// having run.
        /// </summary>
        private ComponentResourceManager _Resource = null;
        private string _Business = string.Empty;
        private string _ClassName = string.Empty;
        private List<string> _ParamList = new List<string>();
        private DataTable _Data = null;
        private DataRow _Row = null;
        /// <summary>
        /// Set by the three KeyDown handlers when Ctrl+V is pressed and copied into e.Handled by
        /// the KeyPress handlers; one flag is shared by all three numeric boxes.
        /// </summary>
        public Boolean IsPaste = false;
        /// <summary>
        /// One-shot flags so each grid gets its check-mark column only once, even though the
        /// sub-account and product queries can be answered many times.
        /// </summary>
        private bool _AddSelection = true;
        private bool _AddSelectionSel = true;
        private bool _SelProductAll = true;
        /// <summary>
        /// Selected products shown in gv_ProductSel; SetGridViewDataSource adds its ProductID and
        /// ProductName columns, and GetProducts joins the ProductID values on OK.
        /// </summary>
        DataTable _Product = new DataTable();
        /// <summary>
        /// All products of the current exchange; replaced by a fresh copy whenever request 3 is
        /// answered.
        /// </summary>
        DataTable _ProductAll = new DataTable();
        /// <summary>
        /// Count of details added through Add, capped at 10 and decremented by Delete; details
        /// loaded by SetRichTextBox do not change it.
        /// </summary>
        private int _AddNum = 0;
        /// <summary>
        /// Last seen arrival-picker value, compared with the new value to spot a minute spin that
        /// wraps across the hour.
        /// </summary>
        private DateTime backTimeTo = DateTime.Now;
        /// <summary>
        /// Last seen forbid-end picker value, used the same way for dataTimeOpen.
        /// </summary>
        private DateTime backForbidTo = DateTime.Now;
        /// <summary>
        /// Cleared while dtpTimeTo_ValueChanged writes dataTimeOpen, so dtpForbidTo_ValueChanged
        /// ignores that write and does not set isAdjust.
        /// </summary>
        private bool updateForbid = true;
        /// <summary>
        /// Set by every run of dtpForbidTo_ValueChanged while updateForbid is true and never
        /// cleared in this class; once set, arrival changes stop pushing a new forbid-end time.
        /// </summary>
        private bool isAdjust = false;
        /// <summary>
        /// Checked at the top of dtpTimeTo_ValueChanged; this class never assigns it after
        /// initialization.
        /// </summary>
        bool needProc = true;


        /// <summary>
        /// A character range in txt_Show and the color BindIndicator paints it with after the text
        /// is set.
        /// </summary>
        private class RangeColor
        {
            public int Index;
            public int Len;
            public Color _Color;
        }

        /// <summary>
        /// Stores the caller's data before building controls; yamlPath is not stored, and no data
        /// is loaded until the Load event.
        /// </summary>
        public Kn_SubTimeRightFormSome(string className, string yamlPath, string business, DataTable dt, List<string> paramList)
        {
            _Business = business;
            _Data = dt;
            _ClassName = className;
            _ParamList = paramList; 
            InitializeComponent();
        }

        /// <summary>
        /// Same as the constructor above, with an extra data row kept in _Row.
        /// </summary>
        public Kn_SubTimeRightFormSome(string className, string yamlPath, string business, DataTable dt, DataRow dr, List<string> paramList)
        {
            _Business = business;
            _Data = dt;
            _Row = dr;
            _ClassName = className;
            _ParamList = paramList;
            
            InitializeComponent();
        }

        /// <summary>
        /// Builds only the controls; _Data, _Row and _ParamList keep their defaults.
        /// </summary>
        public Kn_SubTimeRightFormSome()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enqueues the startup queries whose answers arrive in ReceiveData: sub-accounts,
        /// exchanges (2), products (3), risk parameters (1) and fund accounts (4). It also prepares
        /// the selected-product grid. It must run only once, because adding an existing column name
        /// to _Product throws.
        /// </summary>
        public void SetGridViewDataSource()
        {
            // Maps each field requested from the sub-account query to its type from the shared
            // field-name map.
            Dictionary<string, Type> Params = new Dictionary<string, Type> { { "SubAccount", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccount") },
                                                                              { "FundAccount", Kn_DataConstant._FieldNameMap.GetFieldType("FundAccount") },
                                                                              { "SubAccountName", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccountName") },
                                                                              { "OrgID", Kn_DataConstant._FieldNameMap.GetFieldType("OrgID") }
                                                                            };


            // Enqueued without an explicit request ID; the ReceiveData branch for ID 0 is the one
            // that keeps the SubAccount and SubAccountName columns.
            Kn_QueueCore.EnqueueSingle("Kn_SubAccount.Select", Params, null, this, SqlExModule.GRID);
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.SelectExchange", null, null, this, SqlExModule.GRID, 2);
            // No values are passed here; changing the exchange re-enqueues this query with an
            // ExchangeID value.
            Kn_QueueCore.EnqueueSingle("Kn_Product.SelectExchange", _ProductParams, null, this, SqlExModule.GRID, 3);

            Kn_QueueCore.EnqueueSingle("Kn_Dictionary.SelectFundRiskParam", null, null, this, SqlExModule.GRID, 1);
            
            _Product.Columns.Add("ProductID");
            _Product.Columns.Add("ProductName");
            // Binds the empty selected-products table before any products arrive, so the arrow
            // buttons always have a table to add to.
            SetGridColumn(gv_ProductSel, _Product);

            // The check-mark column must exist before the arrow buttons and GetProducts read
            // CheckMarkSelection.
            if (_AddSelectionSel)
            {
                Kn_GridCheckBox oKn_GridCheckBox = new Kn_GridCheckBox(gv_ProductSel);
                oKn_GridCheckBox.CheckMarkColumn.VisibleIndex = 0;
                _AddSelectionSel = false;
            }

            Kn_GridStyle.ColSet(gv_ProductSel);

            // Fields requested for the fund-account combo; request 4 in ReceiveData keeps only
            // FundAccount and AccountName.
            Dictionary<string, Type> FundParams = new Dictionary<string, Type> { { "FuturesID", Kn_DataConstant._FieldNameMap.GetFieldType("FuturesID") },
                                                                              { "FundAccount", Kn_DataConstant._FieldNameMap.GetFieldType("FundAccount") },
                                                                              { "AccountName", Kn_DataConstant._FieldNameMap.GetFieldType("AccountName") },
                                                                              { "OrgID", Kn_DataConstant._FieldNameMap.GetFieldType("OrgID") }
                                                                            };
            Kn_QueueCore.EnqueueSingle("Kn_FundAccount.Select", FundParams, null, this, SqlExModule.GRID, 4);           
        }

        /// <summary>
        /// Fills the two fixed lookups. The adjust-position codes are "2", "1" and "0", and the
        /// result-parameter codes run from "0" to "4". Details store only the first character of
        /// these codes. Binding each DataSource can raise the combo's SelectedValueChanged handler,
        /// so _Resource must already be set.
        /// </summary>
        public void SetComBoxDataSource()
        {
            DataTable dtSource = new DataTable();
            dtSource.Columns.Add("DisplayMember");
            dtSource.Columns.Add("ValueMember");

            DataRow dr = dtSource.NewRow();
            // Code "2" is the only choice that asks for a result parameter and value, both in
            // AdjustChange and in BindIndicator.
            dr["DisplayMember"] = _Resource.GetString("Kn_AdjustPosition");
            dr["ValueMember"] = "2";
            dtSource.Rows.Add(dr);

            DataRow dr1 = dtSource.NewRow();
            dr1["DisplayMember"] = _Resource.GetString("Kn_AllClearance");
            dr1["ValueMember"] = "1";
            dtSource.Rows.Add(dr1);

            DataRow dr2 = dtSource.NewRow();
            dr2["DisplayMember"] = _Resource.GetString("Kn_DoNotAdjust");
            dr2["ValueMember"] = "0";
            dtSource.Rows.Add(dr2);

            cb_AdjustPosition.DisplayMember = "DisplayMember";
            cb_AdjustPosition.ValueMember = "ValueMember";
            cb_AdjustPosition.DataSource = dtSource;

            DataTable ResultSource = new DataTable();
            ResultSource.Columns.Add("DisplayMember");
            ResultSource.Columns.Add("ValueMember");

            DataRow rsdr = ResultSource.NewRow();
            rsdr["DisplayMember"] = _Resource.GetString("Kn_RiskDegree");
            rsdr["ValueMember"] = "0";
            ResultSource.Rows.Add(rsdr);

            DataRow rsdr1 = ResultSource.NewRow();
            rsdr1["DisplayMember"] = _Resource.GetString("Kn_Bond");
            rsdr1["ValueMember"] = "1";
            ResultSource.Rows.Add(rsdr1);

            DataRow rsdr2 = ResultSource.NewRow();
            rsdr2["DisplayMember"] = _Resource.GetString("Kn_NetRisk");
            rsdr2["ValueMember"] = "2";
            ResultSource.Rows.Add(rsdr2);

            DataRow rsdr3 = ResultSource.NewRow();
            rsdr3["DisplayMember"] = _Resource.GetString("Kn_NetPositionValue");
            rsdr3["ValueMember"] = "3";
            ResultSource.Rows.Add(rsdr3);
            DataRow rsdr4 = ResultSource.NewRow();
            // This caption is a literal rather than a resource string, so it shows the same text
            // in either language.
            rsdr4["DisplayMember"] = "劣后风险度";
            rsdr4["ValueMember"] = "4";
            ResultSource.Rows.Add(rsdr4);
            // Row order 0 to 4 matches SelectedIndex to code, which
            // cb_ResultParam_SelectedValueChanged relies on for label7.
            cb_ResultParam.DisplayMember = "DisplayMember";
            cb_ResultParam.ValueMember = "ValueMember";
            cb_ResultParam.DataSource = ResultSource;
        }

        /// <summary>
        /// Binds a table to a grid view and tunes each column by name, so every DataColumn must
        /// have a matching grid column, either from the designer or created on binding. Only fields
        /// known to the field-name map get a fixed width of 88, no editing, and a mapped caption.
        /// </summary>
        public void SetGridColumn(DevExpress.XtraGrid.Views.Grid.GridView _gview, DataTable _data)
        {           
            _gview.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            _gview.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Default;
            _gview.GridControl.DataSource = _data;

            foreach (DataColumn dc in _data.Columns)
            {
                // Filter popups for every column list the distinct values as check boxes.
                _gview.Columns[dc.ColumnName].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                if (Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName) != null)
                {
                    _gview.Columns[dc.ColumnName].OptionsColumn.AllowEdit = false;
                    _gview.Columns[dc.ColumnName].Width = 88;
                    _gview.Columns[dc.ColumnName].Caption = Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName).FieldCaption;                    
                }
            }
            // Header and row fonts come from the font name in the resources at size 9.
            _gview.Appearance.HeaderPanel.Font = Kn_FuncCenter.GetFont(this._Resource.GetString("Kn_YaHei"), 9);
            _gview.Appearance.Row.Font = Kn_FuncCenter.GetFont(this._Resource.GetString("Kn_YaHei"), 9);
        }

        #region 数据接收

        /// <summary>
        /// 接受数据
        /// </summary>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // Replies may come from the queue on another thread, so all control work goes through
            // Invoke. Any exception, including one rethrown by Invoke, is swallowed by the empty
            // catch.
            try
            {
                // An error re-enables the form, which btn_OK_Click disables while its requests
                // run.
                if (errorMsg != string.Empty)
                {
                    this.Invoke(new Action(() =>
                    {
                        MessageBox.Show(errorMsg, this._Resource.GetString("Kn_SystemPrompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Enabled = true;
                    }));

                    return;
                }                
                // 查询请求
                if (module == SqlExModule.GRID)
                {                    
                    this.Invoke(new Action(() =>
                    {
                        DataTable tempData = ((DataTable)data).Copy();

                        if (requestID == 0)
                        {
                            
                            // Names are collected first and removed afterwards, because removing
                            // inside this forward loop would shift the indexes being walked.
                            List<string> delColumn = new List<string>();
                            for (int i = 0; i <= tempData.Columns.Count - 1; i++)
                            {
                                DataColumn dc = tempData.Columns[i];
                                if (dc.ColumnName != "SubAccount" && dc.ColumnName != "SubAccountName") 
                                {
                                    delColumn.Add(dc.ColumnName);
                                }
                            }
                            for (int i = 0; i < delColumn.Count; i++)
                            {
                                tempData.Columns.Remove(delColumn[i]);
                            }
                            // The same branch serves the startup load and every fund-account
                            // change, so the grid is rebound each time.
                            SetGridColumn(this.gv_SubAccount, tempData);
                            // Later replies skip this, so the grid never gets a second check-mark
                            // column.
                            if (_AddSelection)
                            {
                                Kn_GridCheckBox oKn_GridCheckBox = new Kn_GridCheckBox(this.gv_SubAccount);
                                oKn_GridCheckBox.CheckMarkColumn.VisibleIndex = 0;
                                _AddSelection = false;
                            }

                            Kn_GridStyle.ColSet(this.gv_SubAccount);
                        }
                        else if (requestID == 1)
                        {
                            // An empty reply leaves cb_FundRiskParamID unbound; BindIndicator
                            // reads that combo's DataSource.
                            if (tempData.Rows.Count == 0)
                                return;
                            for (int i = 0; i < tempData.Rows.Count; i++)
                            {
                                KNFundRiskParamField param;
                                param = new KNFundRiskParamField();
                                param.fundRiskParamID = Convert.ToInt32(tempData.Rows[i]["FundRiskParamID"]);
                                param.fundRiskParamName = tempData.Rows[i]["FundRiskParamName"].ToString();
                                param.canForFund = Convert.ToChar(tempData.Rows[i]["CanForFund"]);
                                param.canForRange = Convert.ToChar(tempData.Rows[i]["CanForRange"]);
                                param.description = Convert.ToString(tempData.Rows[i]["Description"]);
                                param.displayPercent = Convert.ToChar(tempData.Rows[i]["DisplayPercent"]);
                                // Keys are unique, so a second reply carrying the same IDs throws
                                // here and lands in the outer catch.
                                _FundRiskParams.Add(param.fundRiskParamID.ToString(), param);
                            }
                            BindFundRiskParams();
                        }

                        else if (requestID == 2)
                        {
                            // Walks backwards so columns can be removed in place without skipping
                            // any.
                            for (int i = tempData.Columns.Count - 1; i >= 0; i--)
                            {
                                DataColumn dc = tempData.Columns[i];
                                if (dc.ColumnName != "ExchangeID" && dc.ColumnName != "ExchangeName")
                                    tempData.Columns.Remove(dc.ColumnName);
                                
                            }

                            // A blank first row gives an "all exchanges" choice; selecting it
                            // sends an empty ExchangeID to the product query.
                            DataRow dr = tempData.NewRow();
                            object[] ar = new object[] { "", "" };
                            dr.ItemArray = ar;
                            tempData.Rows.InsertAt(dr, 0);

                            this.cb_Exchange.DisplayMember = "ExchangeName";
                            this.cb_Exchange.ValueMember = "ExchangeID";
                            this.cb_Exchange.DataSource = tempData;
                        }
                        else if (requestID == 3)
                        {                            
                            List<string> delColumn = new List<string>();
                            for (int i = 0; i <= tempData.Columns.Count - 1; i++)
                            {
                                DataColumn dc = tempData.Columns[i];
                                if (dc.ColumnName != "ProductID" && dc.ColumnName != "ProductName")
                                    delColumn.Add(dc.ColumnName);
                            }
                            for (int i = 0; i < delColumn.Count; i++)
                            {
                                tempData.Columns.Remove(delColumn[i]);
                            }
                            // Only the all-products side is replaced; rows already moved into
                            // _Product from an earlier exchange stay selected.
                            _ProductAll = tempData.Copy();
                            SetGridColumn(this.gv_ProductAll, _ProductAll);
                            if (_SelProductAll)
                            {
                                Kn_GridCheckBox oKn_GridCheckBox = new Kn_GridCheckBox(this.gv_ProductAll);
                                oKn_GridCheckBox.CheckMarkColumn.VisibleIndex = 0;
                                _SelProductAll = false;
                            }
                            // ColSet is applied after each rebind so the styling covers the new
                            // columns.
                            Kn_GridStyle.ColSet(gv_ProductAll);
                        }
                        else if (requestID == 4)
                        {
                            List<string> delColumn = new List<string>();
                            foreach (DataColumn dc in tempData.Columns)
                            {
                                if (dc.ColumnName != "FundAccount" && dc.ColumnName != "AccountName")
                                    delColumn.Add(dc.ColumnName);
                            }
                            for (int i = 0; i < delColumn.Count; i++)
                            {
                                tempData.Columns.Remove(delColumn[i]);
                            }

                            // With no fund accounts the combo stays unbound and no blank row is
                            // added.
                            if (tempData.Rows.Count == 0)
                                return;

                            // The blank first row sends an empty FundAccount filter when chosen.
                            DataRow dr = tempData.NewRow();
                            if (tempData.Columns.Contains("FundAccount"))
                                dr["FundAccount"] = "";
                            if (tempData.Columns.Contains("AccountName"))
                                dr["AccountName"] = "";
                            tempData.Rows.InsertAt(dr, 0);

                            // Both the shown text and the value are the account number;
                            // AccountName is kept but not displayed.
                            this.cb_FundAccount.DisplayMember = "FundAccount";
                            this.cb_FundAccount.ValueMember = "FundAccount";
                            this.cb_FundAccount.DataSource = tempData;
                        }
                    }));
                }
                else if (SqlExModule.ADD == module)
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception)
            { }
        }

        #endregion

        /// <summary>
        /// 绑定风险度指标
        /// </summary>
        private void BindFundRiskParams()
        {
            // Builds the condition combo: ID 0 for the unconditional choice, then every parameter
            // whose canForRange is '1'. ValueMember is typed int, unlike the string codes of the
            // other two combos.
            DataTable tempData = new DataTable();
            tempData.Columns.Add("DisplayMember", typeof(string));
            tempData.Columns.Add("ValueMember", typeof(int));
            DataRowCollection coll = tempData.Rows;
            DataRow dr = tempData.NewRow();
            object[] ar = new object[] { _Resource.GetString("Kn_Unconditional"), 0 };
            coll.Add(ar);   // 添加无条件项
            foreach (var item in _FundRiskParams.Values)
            {
                if (item.canForRange != '1')
                    continue;
                DataRowCollection _coll = tempData.Rows;
                DataRow _dr = tempData.NewRow();
                object[] _ar = new object[] { item.fundRiskParamName, item.fundRiskParamID };
                // The row is added through the shared collection, so all rows land in one table in
                // dictionary order after the unconditional row.
                coll.Add(_ar);
            }
            // Invoke from the UI thread, where ReceiveData already runs this, executes the binding
            // at once.
            this.Invoke(new Action(() =>
            {
                this.cb_FundRiskParamID.DisplayMember = "DisplayMember";
                this.cb_FundRiskParamID.ValueMember = "ValueMember";
                this.cb_FundRiskParamID.DataSource = tempData;
            }));
        }

        /// <summary>
        /// 数值设置
        /// </summary>
        public void SetRichTextBox(DataTable dt)
        {            
            // Loads details from a table with columns PreFundRiskParamID, BeginValue, EndValue,
            // AdjustPosition, ResultParam and ParamValue. The display is redrawn after each row.
            // The combos must already be bound, because BindIndicator reads their tables.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Kn_SubTimeRightDetailDefine tempDetail;
                tempDetail = new Kn_SubTimeRightDetailDefine();
                tempDetail.preFundRiskParamID = Convert.ToInt32(dt.Rows[i]["PreFundRiskParamID"]);
                tempDetail.beginValue = Convert.ToDouble(dt.Rows[i]["BeginValue"]);
                tempDetail.endValue = Convert.ToDouble(dt.Rows[i]["EndValue"]);
                // Only the first character of the code is kept, so an empty value throws here.
                tempDetail.adjustPosition = dt.Rows[i]["AdjustPosition"].ToString()[0];
                tempDetail.resultParam = dt.Rows[i]["ResultParam"].ToString()[0];
                tempDetail.paramValue = Convert.ToDouble(dt.Rows[i]["ParamValue"]);
                _TimeRightDetail.Add(tempDetail);
                BindIndicator();
            }
        }       

        /// <summary>
        /// 显示风险指标
        /// </summary>
        private void BindIndicator()
        {
            // Rebuilds all of txt_Show from _TimeRightDetail, one line per detail, and records
            // colored ranges to paint afterwards. Display names come from each combo's bound table
            // by matching the stored code; an unmatched code gives an empty name.
            string str = string.Empty;
            _RowToTimeRightDetail.Clear();
            List<RangeColor> rangecolors = new List<RangeColor>();
            // Guarantees an entry for the unconditional ID, which DetailIsExists looks up by name
            // and which request 1 never supplies.
            if (!_FundRiskParams.ContainsKey("0"))
            {
                KNFundRiskParamField param;
                param = new KNFundRiskParamField();
                param.fundRiskParamID = 0;
                param.fundRiskParamName = _Resource.GetString("Kn_Unconditional");
                param.canForFund = '0';
                param.canForRange = '1';
                _FundRiskParams.Add("0", param);
            }
            for (int i = 0; i < _TimeRightDetail.Count; i++)
            {
                _RowToTimeRightDetail.Add(i, _TimeRightDetail[i]);

                Kn_SubTimeRightDetailDefine tempDetail = _TimeRightDetail[i];
                string fundRiskParamName = string.Empty;

                DataTable dt = new DataTable();
                // Needs request 1 to have been answered; an unbound combo gives a null table here.
                dt = (DataTable)cb_FundRiskParamID.DataSource;
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dt.Rows[j]["ValueMember"]) == _TimeRightDetail[i].preFundRiskParamID)
                        fundRiskParamName = dt.Rows[j]["DisplayMember"].ToString();
                }

                string adjustPosition = string.Empty;

                DataTable dtAdjust = new DataTable();
                dtAdjust = (DataTable)this.cb_AdjustPosition.DataSource;
                var temp1 = _TimeRightDetail[i];
                // The stored character is turned back into a number to compare, for example '2'
                // becomes 2.
                int apdr = Convert.ToInt32(temp1.adjustPosition.ToString());
                for (int j = 0; j < dtAdjust.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dtAdjust.Rows[j]["ValueMember"]) == apdr)
                        adjustPosition = dtAdjust.Rows[j]["DisplayMember"].ToString();
                }

                string resultParams = string.Empty;

                DataTable dtreultParam = new DataTable();
                dtreultParam = (DataTable)this.cb_ResultParam.DataSource;
                for (int j = 0; j < dtreultParam.Rows.Count; j++)
                {
                    if (Convert.ToInt32(dtreultParam.Rows[j]["ValueMember"]) == Convert.ToInt32(tempDetail.resultParam.ToString()))
                        resultParams = dtreultParam.Rows[j]["DisplayMember"].ToString();
                }
                RangeColor rangecolor = new RangeColor();
                rangecolor.Index = str.Length + 2 - i;
                rangecolor.Len = fundRiskParamName.Length;
                rangecolor._Color = Color.Blue;
                rangecolors.Add(rangecolor);

                // FundRiskRightDisplayPercent is false for every ID, so begin and end values are
                // shown unscaled.
                bool tempFlag1 = FundRiskRightDisplayPercent(tempDetail.preFundRiskParamID.ToString());
                bool tempFlag2 = ResultValueDisplayPercent(tempDetail.resultParam.ToString());
                // A stored fraction is shown as a percent, for example 0.05 shows as "5%".
                string tempBegin = tempFlag1 ? (tempDetail.beginValue * 100) + "%" : tempDetail.beginValue.ToString();
                string tempEnd = tempFlag1 ? (tempDetail.endValue * 100) + "%" : tempDetail.endValue.ToString();
                string tempParam = tempFlag2 ? (tempDetail.paramValue * 100) + "%" : tempDetail.paramValue.ToString();
                // ID 0 has no range, so it uses the shorter Kn_Now template with the name only;
                // every other ID shows "name, begin, end".
                if (tempDetail.preFundRiskParamID != 0)
                {
                    str += string.Format(_Resource.GetString("Kn_BigCondition"), fundRiskParamName, tempBegin, tempEnd);
                    RangeColor rangecolor0 = new RangeColor();
                    // The offsets 6 and 8 assume the literal text between the placeholders of
                    // Kn_BigCondition; changing that resource string moves the green ranges.
                    rangecolor0.Index = rangecolor.Index + fundRiskParamName.Length + 6;
                    rangecolor0.Len = tempBegin.Length;
                    rangecolor0._Color = Color.Green;
                    rangecolors.Add(rangecolor0);
                    RangeColor rangecolor1 = new RangeColor();
                    rangecolor1.Index = rangecolor0.Index + tempBegin.Length + 8;
                    rangecolor1.Len = tempEnd.Length;
                    rangecolor1._Color = Color.Green;
                    rangecolors.Add(rangecolor1);
                }
                else
                {
                    str += string.Format(_Resource.GetString("Kn_Now"), fundRiskParamName);
                }

                RangeColor rangecolor2 = new RangeColor();
                // Marks where the adjust-position text will start, adjusted for the collapsed line
                // breaks like the first range.
                rangecolor2.Index = str.Length - i;
                rangecolor2.Len = adjustPosition.Length;
                rangecolor2._Color = Color.LimeGreen;
                rangecolors.Add(rangecolor2);

                // Only code '2' states the target result parameter and value; other codes print
                // just the action name.
                if (tempDetail.adjustPosition != '2')
                {
                    str += string.Format("{0}", adjustPosition);
                }
                else
                {
                    str += string.Format(_Resource.GetString("Kn_Between"), adjustPosition, resultParams, tempParam);
                    RangeColor rangecolor3 = new RangeColor();
                    // The offsets 4 and 6 depend on the literal text in Kn_Between, as above.
                    rangecolor3.Index = rangecolor2.Index + adjustPosition.Length + 4;
                    rangecolor3.Len = resultParams.Length;
                    rangecolor3._Color = Color.Blue;
                    rangecolors.Add(rangecolor3);
                    RangeColor rangecolor4 = new RangeColor();
                    rangecolor4.Index = rangecolor3.Index + resultParams.Length + 6;
                    rangecolor4.Len = tempParam.Length;
                    rangecolor4._Color = Color.Green;
                    rangecolors.Add(rangecolor4);
                }
                // No trailing break, so the line count equals the detail count and matches the
                // keys in _RowToTimeRightDetail.
                if (i != _TimeRightDetail.Count - 1)
                    str += "\r\n";
            }
            // Setting Text clears all earlier coloring, so the ranges are applied afterwards.
            txt_Show.Text = str;

            foreach (RangeColor rangecolor in rangecolors)
            {
                // Coloring works by selecting each range, so the last range is left selected.
                txt_Show.Select(rangecolor.Index, rangecolor.Len);
                txt_Show.SelectionColor = rangecolor._Color;
            }
        }

        /// <summary>
        /// Order matters: _Resource must be set before the combos are filled and the queries are
        /// enqueued, since both read resource strings.
        /// </summary>
        private void Kn_SubTimeRightFormSome_Load(object sender, EventArgs e)
        {
            //语言选择
            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                this._Resource = new ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                // The DevExpress grid texts are switched to Simplified Chinese only for the
                // Chinese setting.
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();//汉化成简体
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                this._Resource = new ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }
            // Starts the forbid-end time five minutes after the picker's initial value, matching
            // what arrival changes push later.
            dataTimeOpen.Value = dataTimeOpen.Value.AddMinutes(5);
            SetComBoxDataSource();
            SetGridViewDataSource();
            IsCheck.Checked = true;
            try
            {
                // A missing or unreadable file leaves the designer icon in place.
                this.Icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\oem\\config.ico");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加指标
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            if (cb_FundRiskParamID.SelectedValue == null || cb_FundRiskParamID.SelectedValue.ToString() == "")
            {
                MessageBox.Show(_Resource.GetString("Kn_CheckConditional"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double beginValue = 0;
            // TryParse writes 0 on failure, but the error returns first, so only parsed values go
            // on.
            if (cb_FundRiskParamID.SelectedValue.ToString() != "0" && !double.TryParse(txt_BeginValue.Text.Trim(), out beginValue))
            {
                 MessageBox.Show(_Resource.GetString("Kn_ParamBeginIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double endValue = 0;
            if (cb_FundRiskParamID.SelectedValue.ToString() != "0" && !double.TryParse(txt_EndValue.Text.Trim(), out endValue))
            {
                MessageBox.Show(_Resource.GetString("Kn_ParamEndIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Begin and end that differ by less than 0.0000001 are treated as equal and rejected.
            if (cb_FundRiskParamID.SelectedValue.ToString() != "0" && (beginValue - endValue) > -0.0000001 && (beginValue - endValue) < 0.0000001)
            {
                MessageBox.Show(_Resource.GetString("Kn_ParamNotEqual"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            char adjustPosition = '0';
            if (cb_AdjustPosition.SelectedValue == null || cb_AdjustPosition.SelectedValue.ToString() == "")
            {
                MessageBox.Show(_Resource.GetString("Kn_CheckAdjust"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            adjustPosition = cb_AdjustPosition.SelectedValue.ToString()[0];
            char resultParam = '0';
            // A result parameter is required only for adjust code "2".
            if (cb_AdjustPosition.SelectedValue.ToString() == "2" && cb_ResultParam.SelectedValue.ToString() == "")
            {
                MessageBox.Show(_Resource.GetString("Kn_CheckResult"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (cb_AdjustPosition.SelectedValue.ToString() == "2")
                resultParam = cb_ResultParam.SelectedValue.ToString()[0];
            double paramValue = 0;
            if (cb_AdjustPosition.SelectedValue.ToString() == "2" && !double.TryParse(txt_ParamValue.Text.Trim(), out paramValue))
            {                
                MessageBox.Show(_Resource.GetString("Kn_ResultError"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The boxes are visible only for a non-zero condition ID (see FundRiskRightChange).
            // They are re-parsed, bounded to ±100000000000, and begin is checked against end
            // through Kn_VerifyFunc.VerifyThisBig.
            if (txt_BeginValue.Visible && txt_EndValue.Visible)
            {
                if (!double.TryParse(txt_BeginValue.Text.Trim(), out beginValue))
                {
                    MessageBox.Show(_Resource.GetString("Kn_ParamIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (beginValue < -100000000000 || beginValue > 100000000000)
                {
                    MessageBox.Show(_Resource.GetString("Kn_LargeORSmall"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!double.TryParse(txt_EndValue.Text.Trim(), out endValue))
                {
                    MessageBox.Show(_Resource.GetString("Kn_ParamIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (endValue < -100000000000 || endValue > 100000000000)
                {
                    MessageBox.Show(_Resource.GetString("Kn_LargeORSmall"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if(!Kn_VerifyFunc.VerifyThisBig(txt_BeginValue.Text.Trim(),txt_EndValue.Text.Trim()))
                {
                    MessageBox.Show(_Resource.GetString("Kn_EndValueBigBeginValue"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Bounds-checks the visible value box; the stored value is paramValue, parsed above.
            double value = 0;
            if (txt_ParamValue.Visible)
            {
                if (!double.TryParse(txt_ParamValue.Text.Trim(), out value))
                {
                    MessageBox.Show(_Resource.GetString("Kn_ParamIsInt"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (value < -100000000000 || value > 100000000000)
                {
                    MessageBox.Show(_Resource.GetString("Kn_LargeORSmall"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // At most ten details may be added through this button.
            if (_AddNum >= 10)
            {
                MessageBox.Show(_Resource.GetString("Kn_Limited"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Kn_SubTimeRightDetailDefine newDetail = new Kn_SubTimeRightDetailDefine();
            newDetail.preFundRiskParamID = Convert.ToInt32(cb_FundRiskParamID.SelectedValue);
            newDetail.beginValue = beginValue;
            newDetail.endValue = endValue;
            newDetail.adjustPosition = cb_AdjustPosition.SelectedValue.ToString()[0];
            // The stored result code is read from the combo whatever the adjust code is, unlike
            // the local resultParam above.
            newDetail.resultParam = cb_ResultParam.SelectedValue.ToString()[0];
            newDetail.paramValue = paramValue;
            bool tempFlag1 = FundRiskRightDisplayPercent(newDetail.preFundRiskParamID.ToString());
            bool tempFlag2 = ResultValueDisplayPercent(newDetail.resultParam.ToString());
            // Entered percents become fractions, for example 5 becomes 0.05 for result codes 0, 2
            // and 4.
            if (tempFlag1)
            {
                newDetail.beginValue /= 100;
                newDetail.endValue /= 100;
            }
            if (tempFlag2)
            {
                newDetail.paramValue /= 100;
            }

            // 重叠性验证

            string errorMsg = string.Empty;
            // On conflict nothing is added and the message from DetailIsExists is shown.
            if (DetailIsExists(newDetail, ref errorMsg))
                MessageBox.Show(errorMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                _TimeRightDetail.Add(newDetail);
                _AddNum++;
                BindIndicator();
            }
        }

        /// <summary>
        /// 判断指标是否已经存在
        /// </summary>
        private bool DetailIsExists(Kn_SubTimeRightDetailDefine tempDetail, ref string errorMsg)
        {
            // Returns true with a message when the new detail conflicts with an existing one.
            // Every detail must use the same condition ID. Equal ranges are rejected. Ranges that
            // overlap or touch are rejected, for example an existing 1–3 and a new 3–5, since 3
            // lies inside [1, 3]. An empty list returns false.
            Dictionary<string, KNFundRiskParamField> kv = _FundRiskParams;

            foreach (var item in _TimeRightDetail)
            {
                // The name lookup needs the ID in _FundRiskParams; BindIndicator adds ID 0.
                string fundRiskParamName = _FundRiskParams[tempDetail.preFundRiskParamID.ToString()].fundRiskParamName;
                if (item.preFundRiskParamID != tempDetail.preFundRiskParamID)
                {
                    errorMsg = string.Format(_Resource.GetString("Kn_ParamNotConsistent"), fundRiskParamName);
                    return true;
                }
                double begin = item.beginValue - tempDetail.beginValue;
                double end = item.endValue - tempDetail.endValue;
                errorMsg = string.Format(_Resource.GetString("Kn_Repeat"), fundRiskParamName, tempDetail.beginValue + "-" + tempDetail.endValue, item.beginValue + "-" + item.endValue);
                // Both the begin and end differences near zero means the same range.
                if (begin > -0.00000001 && begin < 0.0000001 && end > -0.00000001 && end < 0.0000001)
                    return true;
                if ((tempDetail.beginValue >= item.beginValue && tempDetail.beginValue <= item.endValue) || (tempDetail.endValue >= item.beginValue && tempDetail.endValue <= item.endValue) || (item.endValue >= tempDetail.beginValue && item.endValue <= tempDetail.endValue) || (item.beginValue >= tempDetail.beginValue && item.beginValue <= tempDetail.endValue))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 删除指标
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // The caret's line picks the detail; a line past the last detail, including an empty
            // box, does nothing.
            int rowIndex = txt_Show.GetLineFromCharIndex(txt_Show.GetFirstCharIndexOfCurrentLine());
            if (rowIndex >= _RowToTimeRightDetail.Count)
                return;
            Kn_SubTimeRightDetailDefine delDetail = _RowToTimeRightDetail[rowIndex];
            _TimeRightDetail.Remove(delDetail);
            BindIndicator();
            // Keeps the Add limit in step with the list after removal.
            _AddNum--;
        }

        //product
        private void btn_RightOne_Click(object sender, EventArgs e)
        {
            // Copies each checked product from the all-products grid into _Product unless that
            // ProductID is already there.
            for (int i = 0; i < gv_ProductAll.RowCount; i++)
            {
                if (!Convert.ToBoolean(gv_ProductAll.GetRowCellValue(i, "CheckMarkSelection").ToString()))
                {
                    continue;
                }
                DataRow dr = gv_ProductAll.GetDataRow(i);
                DataRow[] drs = _Product.Select("ProductID='" + dr.ItemArray[0] + "'");
                if (drs.Count() != 0)
                {
                    continue;
                }
                // The assignment evaluates to dr.ItemArray, so Rows.Add receives the values by
                // position; this relies on ProductID and ProductName being the first two columns
                // in that order.
                _Product.Rows.Add(_Product.NewRow().ItemArray = dr.ItemArray);
            }
        }

        private void btn_LeftOne_Click(object sender, EventArgs e)
        {
            // Rows are collected first and removed afterwards, so removing does not shift the
            // indexes still being walked.
            List<DataRow> drs = new List<DataRow>();
            for (int i = 0; i < gv_ProductSel.RowCount; i++)
            {
                if (!Convert.ToBoolean(gv_ProductSel.GetRowCellValue(i, "CheckMarkSelection").ToString()))
                {
                    continue;
                }
                drs.Add(gv_ProductSel.GetDataRow(i));
            }
            foreach (DataRow dr in drs)
            {
                _Product.Rows.Remove(dr);
            }
        }

        /// <summary>
        /// Like btn_RightOne_Click but ignores the check marks and copies every row the grid shows.
        /// </summary>
        private void btn_RightAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gv_ProductAll.RowCount; i++)
            {
                DataRow dr = gv_ProductAll.GetDataRow(i);
                DataRow[] drs = _Product.Select("ProductID='" + dr.ItemArray[0] + "'");
                if (drs.Count() != 0)
                {
                    continue;
                }
                _Product.Rows.Add(_Product.NewRow().ItemArray = dr.ItemArray);
            }
        }

        /// <summary>
        /// Clears every row the selected grid shows.
        /// </summary>
        private void btn_LeftAll_Click(object sender, EventArgs e)
        {
            List<DataRow> drs = new List<DataRow>();
            for (int i = 0; i < gv_ProductSel.RowCount; i++)
            {
                drs.Add(gv_ProductSel.GetDataRow(i));
            }
            foreach (DataRow dr in drs)
            {
                _Product.Rows.Remove(dr);
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the form closes with that result.
            Close();
        }

        /// <summary>
        /// Joins the ProductID of every row the selected grid shows, for example "A;B;C"; none
        /// gives an empty string.
        /// </summary>
        private string GetProducts()
        {
            string products = string.Empty;
            for (int i = 0; i < gv_ProductSel.RowCount; i++)
            {
                products += gv_ProductSel.GetRowCellValue(i, "ProductID").ToString();
                if (i != gv_ProductSel.RowCount - 1)
                {
                    products += ";";
                }
            }
            return products;
        }

        /// <summary>
        /// Returns the SubAccount of each shown row whose check cell is neither empty nor "False".
        /// </summary>
        public List<string> getGridValue()
        {
            List<string> subAccounts = new List<string>();

            for (int i = 0; i < gv_SubAccount.RowCount; i++)
            {
                if (gv_SubAccount.GetRowCellValue(i, "CheckMarkSelection").ToString() != "" && gv_SubAccount.GetRowCellValue(i, "CheckMarkSelection").ToString() != "False")
                {
                    subAccounts.Add(gv_SubAccount.GetRowCellValue(i, "SubAccount").ToString());
                }
            }

            return subAccounts;
        }

        /// <summary>
        /// 将HHmm转为DateTime
        /// </summary>
        private DateTime GetDateTimeByHHmm(string tempTime)
        {
            // Turns "0930" into 09:30 on a fixed date; any other length returns the current time.
            if (tempTime.Length != 4)
                return DateTime.Now;
            int hour = Convert.ToInt32(tempTime.Substring(0, 2));
            int minute = Convert.ToInt32(tempTime.Substring(2, 2));
            DateTime date = Convert.ToDateTime(string.Format("2000-05-06 {0}:{1}:00", hour, minute));
            return date;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Times are sent as HHmm text and compared as integers, for example "0930" becomes 930
            // and "1000" becomes 1000; equal times are allowed.
            string arrivalTime =dataTimeArrive.Value.ToString("HHmm");
            string products = GetProducts();
            string isOpen = IsCheck.Checked ? "1" : "0";
            
            string forbidEndTime = dataTimeOpen.Value.ToString("HHmm");
            if (Convert.ToInt32(arrivalTime) > Convert.ToInt32(forbidEndTime))
            {
                MessageBox.Show(_Resource.GetString("Kn_BeginBigEnd"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                dataTimeOpen.Focus();
                return;
            }
            // Field types for the header insert; kvParams below supplies the matching values.
            Dictionary<string, Type> kv = new Dictionary<string, Type> { { "SubAccount", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccount") },
                                                                              { "ArrivalTime", Kn_DataConstant._FieldNameMap.GetFieldType("ArrivalTime") },
                                                                              { "ProductIDs", Kn_DataConstant._FieldNameMap.GetFieldType("ProductIDs") },                                                                             
                                                                              { "ForbidOpen", Kn_DataConstant._FieldNameMap.GetFieldType("ForbidOpen") },
                                                                              { "ForbidEndTime", Kn_DataConstant._FieldNameMap.GetFieldType("ForbidEndTime") }
                                                                            };
            // Field types for each detail insert.
            Dictionary<string, Type> item = new Dictionary<string, Type> { { "PreFundRiskParamID", Kn_DataConstant._FieldNameMap.GetFieldType("PreFundRiskParamID") },
                                                                              { "BeginValue", Kn_DataConstant._FieldNameMap.GetFieldType("BeginValue") },
                                                                              { "EndValue", Kn_DataConstant._FieldNameMap.GetFieldType("EndValue") },                                                                             
                                                                              { "AdjustPosition", Kn_DataConstant._FieldNameMap.GetFieldType("AdjustPosition") },
                                                                              { "ResultParam", Kn_DataConstant._FieldNameMap.GetFieldType("ResultParam") },
                                                                              { "ParamValue", Kn_DataConstant._FieldNameMap.GetFieldType("ParamValue") }
                                                                            };
            
            // Field types for the delete that runs before each sub-account's insert.
            Dictionary<string, Type> dDic = new Dictionary<string, Type>() {{ "SubAccount", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccount") }, 
                                                                            { "ArrivalTime", Kn_DataConstant._FieldNameMap.GetFieldType("ArrivalTime") },
                                                                            { "ForbidEndTime", Kn_DataConstant._FieldNameMap.GetFieldType("ForbidEndTime") }
                                                                           };
                                                                          
            List<string> gridValues = getGridValue();
            // At least one sub-account must be checked.
            if (gridValues.Count == 0)
            {
                MessageBox.Show(_Resource.GetString("Kn_DataIsNull"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<Dictionary<string, string>> value = new List<Dictionary<string, string>>();
            List<Dictionary<string, string>> dDicValue = new List<Dictionary<string, string>>();
            // The form stays disabled until an error reply re-enables it or an insert reply sets
            // DialogResult.
            this.Enabled = false;
            // For each sub-account the requests are enqueued in order: delete by sub-account and
            // both times, insert the header, then one insert per detail.
            for (int n = 0; n < gridValues.Count; n++)
            {
                Dictionary<string, string> dDicVa = new Dictionary<string, string>()
                {
                    { "SubAccount",gridValues[n] },
                    { "ArrivalTime",arrivalTime },                    
                    { "ForbidEndTime",forbidEndTime }
                };
                Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.SomeDel", dDic, dDicVa, this, SqlExModule.ADD, 0);

                Dictionary<string, string> kvParams = new Dictionary<string, string>() 
                {
                  { "SubAccount",gridValues[n] },{"ArrivalTime",arrivalTime },
                  {"ProductIDs", products},{"ForbidOpen",isOpen},
                  {"ForbidEndTime",forbidEndTime}
                };

                Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.InsertRight", kv, kvParams, this, SqlExModule.ADD, 0);
                string tempDetailID = string.Empty;
                    for (int i = 0; i < _TimeRightDetail.Count; i++)
                    {
                        Kn_SubTimeRightDetailDefine tempDetail = _TimeRightDetail[i];

                        Dictionary<string, string> values = new Dictionary<string, string>
                        {
                            { "PreFundRiskParamID", tempDetail.preFundRiskParamID.ToString() },
                            { "BeginValue", tempDetail.beginValue.ToString() },
                            { "EndValue", tempDetail.endValue.ToString() },
                            { "AdjustPosition", tempDetail.adjustPosition.ToString() },
                            { "ResultParam", tempDetail.resultParam.ToString() },
                            { "ParamValue", tempDetail.paramValue.ToString() }
                        };

                        // Detail values carry only the condition fields, in list order.
                        Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.InsertRightDetail", item, values, this, SqlExModule.ADD, 0);
                    }
            }
        }

        /// <summary>
        /// 风险度条件单位是否要带百分号
        /// </summary>
        private bool FundRiskRightDisplayPercent(string paramID)
        {
            // Returns false for every ID, so condition ranges are never shown or scaled as
            // percents.
            bool result = false;
            return result;
        }

        /// <summary>
        /// 风险度指标描述
        /// </summary>
        private string FundRiskDescribe(string paramID)
        {
            // Scans the parameters for a matching ID; none gives an empty description.
            string result = "";
            foreach (string key in _FundRiskParams.Keys)
            {
                if (paramID == _FundRiskParams[key].fundRiskParamID.ToString())
                {
                    result =_FundRiskParams[key].description;
                    break;
                }
            }
            return result;
            
        }

        /// <summary>
        /// 结果值单位是否要带百分号
        /// </summary>
        private bool ResultValueDisplayPercent(string paramID)
        {
            // Result codes 0, 2 and 4 are entered and shown as percents; the others are raw
            // values.
            return paramID == "0" || paramID == "2"||paramID=="4";
        }

        private void cb_Exchange_SelectedValueChanged(object sender, EventArgs e)
        {
            // The blank exchange row sends an empty ExchangeID.
            Dictionary<string, string> kvParams = new Dictionary<string, string> {{ "ExchangeID", cb_Exchange.SelectedValue.ToString() }};
                                                                                                                                                              
            Kn_QueueCore.EnqueueSingle("Kn_Product.SelectExchange", _ProductParams, kvParams, this, SqlExModule.GRID, 3);
        }
        /// <summary>
        /// Adapts the range inputs to the chosen condition. The unconditional ID "0" hides the "在"
        /// and "至" labels and both boxes, and moves lblF4 left to x 139. The boxes are always
        /// cleared, so any text must be set after the selection changes.
        /// </summary>
        private void FundRiskRightChange()
        {
            bool tempFlag = FundRiskRightDisplayPercent(cb_FundRiskParamID.SelectedValue.ToString());
            txt_BeginValue.Width = tempFlag ? 90 : 109;
            txt_EndValue.Width = tempFlag ? 90 : 109;
            lblF1.Visible = tempFlag;
            lblF2.Visible = tempFlag;

            bool tempVisible = cb_FundRiskParamID.SelectedValue.ToString() != "0";
            label5.Visible = tempVisible;
            label6.Visible = tempVisible;
            txt_BeginValue.Visible = tempVisible;
            txt_EndValue.Visible = tempVisible;
            txt_BeginValue.Text = string.Empty;
            txt_EndValue.Text = string.Empty;
            lblF4.Location = new Point(tempVisible ? 462 : 139, lblF4.Location.Y);
        }

        private void cb_FundRiskParamID_SelectedValueChanged(object sender, EventArgs e)
        {
            FundRiskRightChange();
            // Shows the chosen condition name with its description below the detail list.
            lblTipMsg.Text = cb_FundRiskParamID.Text + "：" + FundRiskDescribe(cb_FundRiskParamID.SelectedValue.ToString());
        }

        private void AdjustChange()
        {
            // The result-parameter combo, value box and their labels appear only for adjust code
            // "2"; the value box is cleared on each change.
            bool tempVisible = cb_AdjustPosition.SelectedValue.ToString() == "2";
            label8.Visible = tempVisible;
            label9.Visible = tempVisible;
            cb_ResultParam.Visible = tempVisible;
            txt_ParamValue.Visible = tempVisible;
            lblF3.Visible = tempVisible;
            txt_ParamValue.Text = string.Empty;
        }
        private void cb_AdjustPosition_SelectedValueChanged(object sender, EventArgs e)
        {
            AdjustChange();
        }

        /// <summary>
        /// Reloads sub-accounts for the chosen fund account; the reply reaches the same ReceiveData
        /// branch as the startup load.
        /// </summary>
        private void cb_FundAccount_SelectedValueChanged(object sender, EventArgs e)
        {
            Dictionary<string, Type> kv = new Dictionary<string, Type> { { "SubAccount", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccount") }, 
                                                                          { "FundAccount", Kn_DataConstant._FieldNameMap.GetFieldType("FundAccount") },
                                                                          { "SubAccountName", Kn_DataConstant._FieldNameMap.GetFieldType("SubAccountName") },
                                                                          { "OrgID", Kn_DataConstant._FieldNameMap.GetFieldType("OrgID") }
                                                                        };
            Dictionary<string, string> kvParams = new Dictionary<string, string>();
            kvParams.Add("FundAccount", cb_FundAccount.SelectedValue.ToString());                                                                   
            Kn_QueueCore.EnqueueSingle("Kn_SubAccount.Select", kv, kvParams, this, SqlExModule.GRID);
        }

        private void gv_SubAccount_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            string text = string.Empty;
            // No columns means the first reply has not arrived, and columns with no rows means no
            // data; otherwise the grid draws normally.
            if (gv_SubAccount.Columns.Count == 0)
            {
                text = _Resource.GetString("Kn_LoadingData");
            }
            else if (gv_SubAccount.RowCount == 0)
            {
                text = _Resource.GetString("Kn_NoFundData");
            }
            if (text == string.Empty)
            {
                return;
            }
            Font font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 15, true);
            Size s = e.Graphics.MeasureString(text, font).ToSize();
            // Offsets the text origin by half its measured size from the center, so the message
            // sits centered.
            Rectangle r = new Rectangle(e.Bounds.Left + e.Bounds.Width / 2 - s.Width / 2,
                                        e.Bounds.Top + e.Bounds.Height / 2 - s.Height / 2,
                                        e.Bounds.Width,
                                        e.Bounds.Height);
            e.Graphics.DrawString(text, font, Brushes.LightGray, r);
        }

        private void cb_ResultParam_SelectedValueChanged(object sender, EventArgs e)
        {
            // Indexes 0, 2 and 4 are codes 0, 2 and 4 because the rows are in code order, matching
            // the percent codes.
            if (cb_ResultParam.SelectedIndex == 0 || cb_ResultParam.SelectedIndex == 2 || cb_ResultParam.SelectedIndex == 4)
            {
                label7.Visible = true;
            }
            else
            {
                label7.Visible = false;
            }
            bool tempFlag = this.ResultValueDisplayPercent(cb_ResultParam.SelectedValue.ToString());
            txt_ParamValue.Width = tempFlag ? 90 : 109;
            txt_ParamValue.Text = string.Empty;
            // lblF3 is updated here only for code "2".
            if (cb_ResultParam.SelectedValue.ToString() != "2")
                return;
            lblF3.Visible = tempFlag;

        }

        /// <summary>
        /// With ShowUpDown, spinning minutes past 59 or below 0 does not change the hour. A jump
        /// from a previous minute of 40–59 to a new minute of 0–20 adds an hour, and the reverse
        /// subtracts one; for example 09:59 spun to 09:00 becomes 10:00. backTimeTo is updated
        /// before the write, so re-entry sees no jump.
        /// </summary>
        private void dtpTimeTo_ValueChanged(object sender, EventArgs e)
        {
            if (!needProc)
                return;
            if (backTimeTo.Minute <= 59 && backTimeTo.Minute >= 40 && dataTimeArrive.Value.Minute >= 0 && dataTimeArrive.Value.Minute <= 20)
            {
                backTimeTo = dataTimeArrive.Value;
                dataTimeArrive.Value = dataTimeArrive.Value.AddHours(1);
            }
            if (backTimeTo.Minute <= 20 && backTimeTo.Minute >= 0 && dataTimeArrive.Value.Minute >= 40 && dataTimeArrive.Value.Minute <= 59)
            {
                backTimeTo = dataTimeArrive.Value;
                dataTimeArrive.Value = dataTimeArrive.Value.AddHours(-1);
            }

            backTimeTo = dataTimeArrive.Value;
            if (isAdjust)
                return;
            // Pushes the forbid end to arrival plus five minutes without letting
            // dtpForbidTo_ValueChanged set isAdjust.
            updateForbid = false;
            dataTimeOpen.Value = dataTimeArrive.Value.AddMinutes(5);
            updateForbid = true;
        }

        /// <summary>
        /// Applies the same hour-wrap correction to the forbid-end picker and marks that the forbid
        /// time has been set directly.
        /// </summary>
        private void dtpForbidTo_ValueChanged(object sender, EventArgs e)
        {
            if (!updateForbid)
                return;
            isAdjust = true;
            if (backForbidTo.Minute <= 59 && backForbidTo.Minute >= 40 && dataTimeOpen.Value.Minute >= 0 && dataTimeOpen.Value.Minute <= 20)
            {
                backForbidTo = dataTimeOpen.Value;
                dataTimeOpen.Value = dataTimeOpen.Value.AddHours(1);
            }
            if (backForbidTo.Minute <= 20 && backForbidTo.Minute >= 0 && dataTimeOpen.Value.Minute >= 40 && dataTimeOpen.Value.Minute <= 59)
            {
                backForbidTo = dataTimeOpen.Value;
                dataTimeOpen.Value = dataTimeOpen.Value.AddHours(-1);
            }
            backForbidTo = dataTimeOpen.Value;
        }

        private void rtbIndicator_Click(object sender, EventArgs e)
        {
            // Selects the clicked line and, if it maps to a detail, loads that detail into the
            // inputs for editing.
            int index =txt_Show.GetFirstCharIndexOfCurrentLine();
            int rowIndex =txt_Show.GetLineFromCharIndex(index);
            // The guard skips selection when the box has no lines.
            if(txt_Show.Lines.Count()>0)
                
                txt_Show.Select(index, txt_Show.Lines[rowIndex].Length);

            if (_RowToTimeRightDetail.ContainsKey(rowIndex))
            {
                Kn_SubTimeRightDetailDefine tempDetail = _RowToTimeRightDetail[rowIndex];
                SetIndicator(tempDetail);
            }
        }

        /// <summary>
        /// 点击条件，对风控条件进行设置
        /// </summary>
        private void SetIndicator(Kn_SubTimeRightDetailDefine tempDetail)
        {
            // The condition combo is set first because its change handler clears the begin and end
            // boxes; their text is written after.
            cb_FundRiskParamID.SelectedValue=tempDetail.preFundRiskParamID;
            bool tempFlag1 = FundRiskRightDisplayPercent(tempDetail.preFundRiskParamID.ToString());
            bool tempFlag2 = ResultValueDisplayPercent(tempDetail.resultParam.ToString());
            // Fractions are shown back as entered percents, for example 0.05 shows as "5".
            string tempBegin = tempFlag1 ? (tempDetail.beginValue * 100).ToString() : tempDetail.beginValue.ToString();
            string tempEnd = tempFlag1 ? (tempDetail.endValue * 100).ToString() : tempDetail.endValue.ToString();
            string tempParam = tempFlag2 ? (tempDetail.paramValue * 100).ToString() : tempDetail.paramValue.ToString();

            txt_BeginValue.Text = tempBegin;
            txt_EndValue.Text = tempEnd;
            
            // The adjust and result combos can clear the value box when their selection changes,
            // so the value is written last.
            cb_AdjustPosition.SelectedValue=tempDetail.adjustPosition;
            cb_ResultParam.SelectedValue=tempDetail.resultParam;
            txt_ParamValue.Text = tempParam;
        }

        /// <summary>
        /// 获取被销毁的消息队列标识
        /// </summary>
        public Boolean IsDestroyed()
        {
            // Always returns false.
            return false;
        }

        /// <summary>
        /// Filters typed characters. e.Handled ends up equal to IsPaste, so keys are blocked right
        /// after Ctrl+V. A space is dropped. A printable character is kept only if the current text
        /// with it appended parses as a double; for example "1.5" plus "." fails and is dropped.
        /// The check appends at the end whatever the caret position.
        /// </summary>
        private void txt_BeginValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            { e.Handled = true; }
            e.Handled = this.IsPaste;
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar > ' ')
            {
                try
                {
                    string ss = this.txt_BeginValue.Text + e.KeyChar.ToString();
                    double.Parse(ss);
                }
                catch (Exception ex)
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Ctrl+V marks the next KeyPress as a paste; any other key clears the mark.
        /// </summary>
        private void txt_BeginValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
            {
                this.IsPaste = true;
            }
            else
            {
                this.IsPaste = false;
            }
        }

        /// <summary>
        /// Same filter as txt_BeginValue_KeyPress, applied to the end value.
        /// </summary>
        private void txt_EndValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            { e.Handled = true; }
            e.Handled = this.IsPaste;
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar > ' ')
            {
                try
                {
                    string ss = this.txt_EndValue.Text + e.KeyChar.ToString();
                    double.Parse(ss);
                }
                catch (Exception ex)
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Same paste tracking as txt_BeginValue_KeyDown.
        /// </summary>
        private void txt_EndValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
            {
                this.IsPaste = true;
            }
            else
            {
                this.IsPaste = false;
            }
        }

        /// <summary>
        /// Same filter as txt_BeginValue_KeyPress, applied to the result value.
        /// </summary>
        private void txt_ParamValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\'')
            { e.Handled = true; }
            e.Handled = this.IsPaste;
            if (e.KeyChar == ' ') e.KeyChar = '\0';
            if (e.KeyChar > ' ')
            {
                try
                {
                    string ss = this.txt_ParamValue.Text + e.KeyChar.ToString();
                    double.Parse(ss);
                }
                catch (Exception ex)
                {
                    e.KeyChar = '\0';
                }
            }
        }

        /// <summary>
        /// Same paste tracking as txt_BeginValue_KeyDown.
        /// </summary>
        private void txt_ParamValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode.ToString().ToUpper() == "V")
            {
                this.IsPaste = true;
            }
            else
            {
                this.IsPaste = false;
            }
        }

    }
}
