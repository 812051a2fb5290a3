/*
 * Builds a grid form at run time from a definition parsed out of YAML by Kn_YamlAnalysis, then
 * fills and drives it through Kn_QueueCore requests that answer back into ReceiveData. ShowForm
 * must run first: it loads the resource manager, the definition and the operator's saved column
 * style, lays out the filter panel and the configured buttons, and shows the form, whose Load
 * handler enqueues a select for every foreign-key field and for the main source. Each request
 * takes a fresh ID from _RequestID and is recorded in _RequestIDToBusiness, and ReceiveData uses
 * that map to tell grid data from lookup lists. The lookup lists feed
 * gvMain_CustomColumnDisplayText, and button clicks go through ExAction by their configured action
 * code. Column moves and width changes write back into _OperStyle, which is stored again when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using KN_ObjectController;
using KN_Common;
using KN_FormModel.Kn_CommonForm;
using KN_ActionQueue;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using System.IO;
using KN_Interface;
using DevExpress.Utils;
using DevExpress.Data;
using System.Text;
using System.Resources;
using System.Reflection;
using KN_FormModel.Properties;
using System.Drawing.Drawing2D;

namespace KN_FormModel
{
    /// <summary>
    /// The queue is handed this object as the receiver on every Enqueue call, so answers come back
    /// through ReceiveData on this instance.
    /// </summary>
    public class Kn_DataForm : Form, Kn_IDataForm, Kn_IDataSync
    {
        #region 私有变量

        public delegate void TriggerFilter();
        public event TriggerFilter D_TriggerForm;

        /// <summary>
        /// Each read hands out the current counter and then increments it, so the IDs run 0, 1, 2
        /// and two reads never return the same value. Reading it only to inspect it still uses up
        /// an ID.
        /// </summary>
        private int _RequestID
        {
            get
            {
                return _requestID++;
            }
        }

        /// <summary>
        /// 资源
        /// </summary>
        private ComponentResourceManager _Resource = null;
        /// <summary>
        /// Yaml结构
        /// </summary>
        private Kn_DataFormDefine _DataDefine = null;
        /// <summary>
        /// 所有操作风格
        /// </summary>
        private Kn_OperStyle _OperStyle = null;
        /// <summary>
        /// 绑定数据源
        /// </summary>
        private System.Data.DataTable _DataSource = null;
        /// <summary>
        /// 是否为第一次绑定数据源
        /// </summary>
        private bool _First = true;
        /// <summary>
        /// 第一次绑定数据源
        /// </summary>
        private System.Data.DataTable _FirstDataSource = null;
        /// <summary>
        /// 导入数据临时表
        /// </summary>
        private DataTable _ImportDataTable = new DataTable();
        /// <summary>
        /// 富加验证字段
        /// </summary>
        private List<string> _VerifyField = new List<string>();

        /// <summary>
        /// Number of imported CSV rows that failed verification in action "9". ReceiveData checks
        /// it when the insert answer for _InsRequestID arrives: any nonzero value shows the
        /// Kn_ImportError warning instead of the success message.
        /// </summary>
        private int _LoserNum = 0;

        /// <summary>
        /// ReceiveData copies a select answer whose ID matches one of these two into
        /// _FirstDataSource, so later dialogs get the refreshed table. Both start at -1, which
        /// _RequestID never hands out because it counts up from 0.
        /// </summary>
        private int _DelRequestID = -1;
        private int _InsRequestID = -1;

        /// <summary>
        /// 命名空间名
        /// </summary>
        private string _NamespaceName = string.Empty;
        /// <summary>
        /// 类名
        /// </summary>
        private string _ClassName = string.Empty;
        /// <summary>
        /// 是否允许更新列风格
        /// </summary>
        bool allowUpdate = false;
        /// <summary>
        /// 是否存在选择框
        /// </summary>
        bool _checkBox = true;

        /// <summary>
        /// True until ReceiveData has added the check mark column once. BuilderForm sets it from
        /// the CheckBox setting, so a form without a check box never gets the column.
        /// </summary>
        bool _SelectTion = true;

        /// <summary>
        /// Stays false until the first main data has been shown; btn_Click returns early while it
        /// is false, so buttons do nothing before the grid is filled.
        /// </summary>
        public bool _Click = false;
        /// <summary>
        /// 顶部过滤条件参数
        /// </summary>
        public Dictionary<string, string> _UcFilterParam = new Dictionary<string, string>();
        /// <summary>
        /// 显示值
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> _ForeignKeyValue = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Backing counter for _RequestID; it is only ever advanced through that property.
        /// </summary>
        private int _requestID = 0;
        /// <summary>
        /// Maps each request ID to the business key it was sent for. Foreign-key requests from the
        /// Load handler store "business,fieldKey", and ReceiveData splits on that comma to find the
        /// field. IDs come from the incrementing counter, so Add never meets the same key twice.
        /// </summary>
        private Dictionary<int, string> _RequestIDToBusiness = new Dictionary<int, string>();
        /// <summary>
        /// 加载窗体
        /// </summary>
        LoadingForm loadForm = null;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Kn_DataForm()
        {
            // Only the designer controls are created here; the form needs ShowForm before it is
            // shown, because the Load handler reads _DataDefine.
            InitializeComponent();
        }

        /// <summary>
        /// Extended style bits are OR-ed onto the base parameters, so the styles WinForms already
        /// set are kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// 接受数据
        /// </summary>
        /// <param name="errorMsg"></param>
        /// <param name="data"></param>
        /// <param name="module"></param>
        /// <param name="requestID"></param>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            try
            {
                if (errorMsg != string.Empty)
                {
                    // The loading dialog's Tag holds the request ID that ActionZero gave it, so
                    // only the dialog waiting for this request is closed.
                    Invoke(new Action(() =>
                    {
                        if (loadForm != null && loadForm.Tag.ToString() == requestID.ToString())
                        {
                            loadForm.Close();
                            this.loadForm = null;
                        }
                    }));
                    MessageBox.Show(errorMsg, _Resource.GetString("Kn_SystemPrompt"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (SqlExModule.Select == module)
                {
                    DataTable dt = (DataTable)data;

                    // When the column is absent the indexer returns null and Contains gives false,
                    // so the caption is hidden only once the check mark column exists.
                    if (((ColumnView)gvMain).Columns.Contains(((ColumnView)gvMain).Columns["CheckMarkSelection"]))
                    {
                        ((ColumnView)gvMain).Columns["CheckMarkSelection"].OptionsColumn.ShowCaption = false;
                    }

                    // A refresh sent after ActionZero (_DelRequestID) or after an import or edit
                    // (_InsRequestID) replaces the table that later edit dialogs are built from.
                    if (_DelRequestID == requestID)
                    {
                        _FirstDataSource = dt;
                    }

                    if (_InsRequestID == requestID)
                    {
                        _FirstDataSource = dt;
                    }

                    // Only an answer registered under the main source's business number rebinds
                    // the grid. The Load handler also registers the StructSource request under
                    // this key, so its answer is handled here too.
                    if (_RequestIDToBusiness[requestID] == Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source))
                    {
                        _DataSource = dt;
                        // The first main answer also becomes _FirstDataSource, the table handed to
                        // the edit and sub dialogs.
                        if (_First)
                        {
                            _FirstDataSource = dt;
                            _First = false;
                        }

                        // When the operator has no saved style, a default entry is built for each
                        // data column. Example: columns A, B, C with B hidden and CheckBox true
                        // give ColShowIndex 1, -1 and 2, because position 0 is kept for the check
                        // column.
                        if (_OperStyle.ListStyle.StyleLists.Count == 0 && _DataSource.Columns.Count != 0)
                        {
                            int index = 0;
                            bool setBoxVisble = Convert.ToBoolean(_DataDefine.CheckBox);
                            for (int i = 0; i < _DataSource.Columns.Count; i++)
                            {
                                bool visble = true;
                                if (_DataDefine.Fields.ContainsKey(_DataSource.Columns[i].ColumnName) && _DataDefine.Fields[_DataSource.Columns[i].ColumnName].ContainsKey("visible"))
                                    visble = Convert.ToBoolean(_DataDefine.Fields[_DataSource.Columns[i].ColumnName]["visible"]);
                                // A column unknown to the field name map is hidden, whatever the
                                // YAML says about visible.
                                if (Kn_DataConstant._FieldNameMap.GetField(_DataSource.Columns[i].ColumnName) == null) visble = false;
                                Kn_ListStyle ls = new Kn_ListStyle();
                                ls.ColIndex = i;
                                ls.ColShowIndex = visble ? setBoxVisble ? index + 1 : index : -1;
                                if (visble) index++;
                                ls.ColShow = visble;
                                ls.ColWidth = 100;
                                ls.ColTextAlign = HorzAlignment.Center;
                                _OperStyle.ListStyle.StyleLists.Add(ls);
                            }
                        }
                        // Without a window handle Invoke cannot run, so the answer is kept in
                        // _DataSource and the rest of the method, including the lookup step below,
                        // is skipped.
                        if (!IsHandleCreated)
                        {
                            return;
                        }
                        Invoke(new Action(() =>
                        {
                            // Rebinding and restyling raise ColumnPositionChanged and
                            // ColumnWidthChanged; with allowUpdate false those handlers leave
                            // _OperStyle alone until the stored style has been applied.
                            allowUpdate = false;
                            SetGridColumn(gvMain, _DataSource);

                            // Kn_GridCheckBox adds the CheckMarkSelection column that every
                            // checked-row loop in this class reads. It runs once, and later
                            // rebinds keep the column.
                            if (_SelectTion)
                            {
                                Kn_GridCheckBox kgc = new Kn_GridCheckBox(gvMain);
                                kgc.CheckMarkColumn.VisibleIndex = 0;
                                ((ColumnView)gvMain).Columns["CheckMarkSelection"].OptionsColumn.AllowEdit = true;
                                _SelectTion = false;
                            }

                            // Without a check box the select all, select none and invert items
                            // would have no column to act on, so they are hidden.
                            if (!_checkBox)
                            {
                                toolAllSelect.Visible = false;
                                toolAllNotSelect.Visible = false;
                                toolReverseSelect.Visible = false;
                            }
                            
                            if (_OperStyle != null)
                            {
                                // The flag passed to Kn_GridStyle.SetGridStyle is true here and
                                // after the column header dialog, and false after the list style
                                // dialog.
                                setGrid(true);
                            }
                            gcMain.Update();
                            allowUpdate = true;
                            _Click = true;
                        }));
                    }
                    // Lookup filling runs for every select answer, main ones included; for a main
                    // answer it usually finds no matching field and stops at the count check.
                    string fieldName = string.Empty;

                    string[] arr = _RequestIDToBusiness[requestID].Split(',');
                    Dictionary<string, string> DicField = new Dictionary<string, string>();
                    // Two parts mean "business,fieldKey" from the Load handler, so the overload
                    // that also matches the field name is used and two fields sharing one business
                    // each get their own list.
                    if (arr.Count() == 2)
                    {
                        DicField = GetFieldByBusiness(arr[0], arr[1], ref fieldName);
                    }
                    else
                    {
                        DicField = GetFieldByBusiness(arr[0], ref fieldName);
                    }

                    // The answer is dropped quietly when no foreign-key field matches, when the
                    // field has no list, or when the answer lacks the configured valueField or
                    // displayField column.
                    if (DicField.Count == 0) return;

                    if (!_ForeignKeyValue.ContainsKey(fieldName)) return;

                    if (!dt.Columns.Contains(DicField["valueField"])) return;

                    if (!dt.Columns.Contains(DicField["displayField"])) return;

                    string vf = string.Empty;

                    string df = string.Empty;

                    vf = DicField["valueField"];

                    df = DicField["displayField"];

                    // Each row maps its value column text to its display column text.
                    // Dictionary.Add throws on a value already present, for example from a second
                    // answer for the same field; the outer catch absorbs it and the rows added
                    // before it stay.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        _ForeignKeyValue[fieldName].Add(dt.Rows[i][vf].ToString(), dt.Rows[i][df].ToString());
                    }

                }
                else if (SqlExModule.Insert == module)
                {
                    // All of this runs on the UI thread because it shows dialogs and changes
                    // controls.
                    Invoke(new Action(() =>
                        {
                            // The import result message is shown only for the batch insert that
                            // action "9" recorded in _InsRequestID.
                            if (_InsRequestID == requestID)
                            {
                                if (_LoserNum != 0)
                                {
                                    MessageBox.Show(_Resource.GetString("Kn_ImportError"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    MessageBox.Show(_Resource.GetString("Kn_ImportWin"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            // Closes the loading dialog that ActionZero opened for its batch
                            // request, matched by the ID stored in its Tag.
                            if (loadForm != null && loadForm.Tag.ToString() == requestID.ToString())
                            {
                                loadForm.Close();
                                this.loadForm = null;
                            }
                            // 999999 is the request ID btn_Save_Click gives its batch insert; this
                            // answer turns the save button back on after the click disabled it.
                            if (requestID == 999999)
                            {
                                MessageBox.Show(this, _Resource.GetString("Kn_SaveWin"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                btn_Save.Enabled = true;
                            }
                        }));
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 通过业务查找字段
        /// </summary>
        /// <param name="bussiness"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetFieldByBusiness(string bussiness, ref string fieldID)
        {
            foreach (KeyValuePair<string, Dictionary<string, string>> dr in _DataDefine.Fields)
            {
                if (!Convert.ToBoolean(dr.Value["isForeignKey"])) continue;
                if (dr.Value["business"] == bussiness)
                {
                    fieldID = dr.Key;
                    return dr.Value;
                }
            }
            return new Dictionary<string, string>();
        }
        /// <summary>
        /// 通过业务查找字段
        /// </summary>
        /// <param name="bussiness"></param>
        /// <param name="foreignField"></param>
        /// <param name="fieldID"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetFieldByBusiness(string bussiness, string foreignField, ref string fieldID)
        {
            foreach (KeyValuePair<string, Dictionary<string, string>> dr in _DataDefine.Fields)
            {
                if (dr.Key != foreignField) continue;
                if (!Convert.ToBoolean(dr.Value["isForeignKey"])) continue;
                if (dr.Value["business"] == bussiness)
                {
                    fieldID = dr.Key;
                    return dr.Value;
                }
            }
            return new Dictionary<string, string>();
        }
        /// <summary>
        /// 设置表格列
        /// </summary>
        /// <param name="_gview"></param>
        /// <param name="_data"></param>
        public void SetGridColumn(GridView _gview, DataTable _data)
        {
            _gview.GridControl.DataSource = _data;
            foreach (DataColumn dc in _data.Columns)
            {
                _gview.Columns[dc.ColumnName].OptionsFilter.FilterPopupMode = FilterPopupMode.CheckedList;

                if (Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName) == null)
                {
                    _gview.Columns[dc.ColumnName].Caption = dc.ColumnName;
                    _gview.Columns[dc.ColumnName].Visible = false;
                }
                else
                {
                    _gview.Columns[dc.ColumnName].Caption = Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName).FieldCaption;
                }

                _gview.Columns[dc.ColumnName].OptionsColumn.AllowEdit = false;

                #region 过滤条件的主光标

                // Gives focus to the filter control's child with TabIndex 0 so the first filter
                // input is active; this runs once for every data column.
                foreach (Control c in pnlFilter.Controls) 
                {
                    if (c.Name == "Kn_UcFilter") 
                    {
                        foreach (Control fp in c.Controls) 
                        {
                            if (fp.TabIndex == 0) 
                            {
                                fp.Focus();
                            }
                        }
                    }
                }

                #endregion
                // Columns with no YAML entry keep the map caption and the visibility set above.
                if (!_DataDefine.Fields.ContainsKey(dc.ColumnName))
                {

                    continue;
                }
                bool visble = true;
                if (_DataDefine.Fields[dc.ColumnName].ContainsKey("visible")) visble = Convert.ToBoolean(_DataDefine.Fields[dc.ColumnName]["visible"]);

                string summary = string.Empty;
                // The summary text is parsed by Kn_CombCmd.AnalyticSpecialValue into
                // type-to-format pairs. Each key must be a SummaryItemType name such as Sum or
                // Count, or Enum.Parse throws. Clearing first keeps repeated rebinds from stacking
                // the same summary.
                if (_DataDefine.Fields[dc.ColumnName].ContainsKey("summary"))
                {
                    _gview.OptionsView.ShowFooter = true;
                    summary = _DataDefine.Fields[dc.ColumnName]["summary"];
                    Dictionary<string, string> BoleanDic = Kn_CombCmd.AnalyticSpecialValue(summary);

                    _gview.Columns[dc.ColumnName].Summary.Clear();

                    //要在格子上显示汇总数据，啊，加下面这一行代码。
                    foreach (string key in BoleanDic.Keys)
                    {
                        _gview.Columns[dc.ColumnName].Summary.Add((SummaryItemType)Enum.Parse(typeof(SummaryItemType), key), dc.ColumnName, BoleanDic[key]);

                    }
                }
                _gview.Columns[dc.ColumnName].Visible = visble;
                if (!_DataDefine.Fields[dc.ColumnName].ContainsKey("colName"))
                {
                    continue;
                }
                _gview.Columns[dc.ColumnName].Caption = _DataDefine.Fields[dc.ColumnName]["colName"];
            }

        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            Kn_GridStyle.CommonSetting(gvMain);
        }
        /// <summary>
        /// 构建窗体
        /// </summary>
        public void BuilderForm()
        {

            Kn_Business _business = Kn_CombCmd.GetBusiness(_DataDefine.Source);
            this.Name = _ClassName;
            this.Text = _DataDefine.FormText;
            // Width and height must be integer text; an empty or non-numeric value makes
            // Convert.ToInt32 throw.
            this.Size = new System.Drawing.Size(
                                                Convert.ToInt32(_DataDefine.FormWidth),
                                                Convert.ToInt32(_DataDefine.FormHeight)
                                                );
            // Both flags come from the same setting; _SelectTion is then cleared once ReceiveData
            // adds the check column.
            _checkBox = Convert.ToBoolean(_DataDefine.CheckBox);
            _SelectTion = _checkBox;
            // An empty BtnSaveVisible hides the save button, as does any text that converts to
            // false.
            if (_DataDefine.BtnSaveVisible != string.Empty)
            {
                btn_Save.Visible = Convert.ToBoolean(_DataDefine.BtnSaveVisible);
            }
            else
            {
                btn_Save.Visible = false;
            }

            #region 是否显示导出
            string visibleBtn = _DataDefine.VisibleBtn;

            #endregion

            #region 设置窗口需要几行组合件

            // The designer height is multiplied by the row count: 42 with FilterRow "2" gives 84.
            if (_DataDefine.FilterRow != string.Empty)
            {
                this.pnlFilter.Height = this.pnlFilter.Height * Convert.ToInt32(_DataDefine.FilterRow);
            }
            #endregion

            #region 显示标题
            if (_DataDefine.MainText != string.Empty) 
            {

                // The configured text is appended after the label's existing designer text.
                lb_MainText.Text = lb_MainText.Text + _DataDefine.MainText;
            }
            #endregion

            //上方组合件
            Kn_UcFilter filter = new Kn_UcFilter(_DataDefine, visibleBtn);
            pnlFilter.Controls.Add(filter);
            // The panel stays hidden when the filter control reports it could not be built.
            pnlFilter.Visible = filter._IsSuccesh;

            #region 是否显示按钮面板
            // With no buttons configured, the button panel is hidden and the grid panel is
            // widened.
            if (_DataDefine.ButtonPanel.Count() == 0)
            {
                pnlGird.Width = this.Width - 20;
                pnlButton.Visible = false;
            }
            #endregion

            filter.btn_Select.Size = new Size(85, 28);
            // The filter's search raises FilterSource, which reloads the main source, and its
            // second event clears the grid's own column filters.
            filter.E_TriggerFilter += new Kn_UcFilter.TriggerFilter(FilterSource);
            filter.E_ActiveFilterString += new Kn_UcFilter.TriggerFilter(filter_E_ActiveFilterString);

            #region 右方按钮

            #region 位置、大小、字体
            // Default placement stacks buttons at x 20, y 20 + 40 × j. j moves on only past
            // buttons whose configuration sets visible to true, so buttons with no visible entry,
            // or with visible false, do not shift the next default slot. Example: the first
            // visible button sits at (20, 20), the second at (20, 60).
            int j = 0;
            Point og = new Point(20, 20);
            Size os = new Size(85, 28);
            Font of = new Font(_Resource.GetString("Kn_YaHei"), 9.0f);
            #endregion

            int space = 40;

            foreach (KeyValuePair<string, Dictionary<string, string>> pair in _DataDefine.ButtonPanel)//设置按钮面板
            {
                Button btn = new Button();
                // A button whose entry has systemMarket is skipped entirely when
                // Kn_DataMemory._SystemMarket is 0; the Button built above is then never added.
                if (pair.Value.ContainsKey("systemMarket"))
                {
                    if (Kn_DataMemory._SystemMarket == 0)
                    {
                        continue;
                    }
                } 
                btn.Text = pair.Value["displayText"];
                // The Tag keeps the ButtonPanel key, which btn_Click uses to find this button's
                // configuration.
                btn.Tag = pair.Key;

                // location and btnSize are "x,y" and "w,h" text; a value without a comma makes the
                // [1] index throw.
                if (pair.Value.ContainsKey("location"))//设置Location
                {
                    int locationX = Convert.ToInt32(pair.Value["location"].Split(',')[0]);
                    int locationY = Convert.ToInt32(pair.Value["location"].Split(',')[1]);

                    btn.Location = new Point(locationX, locationY);
                }
                else
                {
                    btn.Location = new Point(og.X, j * space + og.Y);
                }

                if (pair.Value.ContainsKey("btnSize"))  //设置按钮长宽
                {
                    int btnX = Convert.ToInt32(pair.Value["btnSize"].Split(',')[0]);
                    int btnY = Convert.ToInt32(pair.Value["btnSize"].Split(',')[1]);
                    btn.Size = new System.Drawing.Size(btnX, btnY);
                }
                else
                {
                    btn.Size = os;
                }

                btn.Font = of;//设置字体
                gbOper.Controls.Add(btn);

                #region 监听按钮点击

                btn.Click += new EventHandler(btn_Click);

                #endregion
                if (!pair.Value.ContainsKey("visible"))
                {
                    continue;
                }

                btn.Visible = Convert.ToBoolean(pair.Value["visible"]);
                if (!Convert.ToBoolean(pair.Value["visible"]))
                {
                    continue;
                }
                else
                {
                    j++;
                }
            }
            #endregion
        }
        /// <summary>
        /// 清空表格过滤条件
        /// </summary>
        /// <param name="fieldValue"></param>
        void filter_E_ActiveFilterString(Dictionary<string, string> fieldValue)
        {
            gvMain.ActiveFilterString = string.Empty;
        }
        /// <summary>
        /// 重新加载数据源
        /// </summary>
        void FilterSource(Dictionary<string, string> fieldValue)
        {
            int requestID = _RequestID;
            _UcFilterParam = fieldValue;
            Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), fieldValue, this, SqlExModule.Select, requestID, true);
            // This request is registered under Source as given, while the other refreshes register
            // GetBusinessNumberNotSplit(Source); ReceiveData rebinds the grid only when the
            // registered value equals the latter.
            _RequestIDToBusiness.Add(requestID, _DataDefine.Source);

        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Upper-casing both sides makes the key comparison ignore case.
            string key = btn.Tag.ToString().ToUpper();

            DataRow dr = null;
            Dictionary<string, Dictionary<string, string>> corpus = null;

            corpus = this.GetSomeValue(btn.Tag.ToString());

            string btnKey = "DesignatedMore".ToUpper();

            if (key == "EditCorpus".ToUpper() || key == "EditSubFundRate".ToUpper())
            {
                if (corpus == null)
                {
                    return;
                }
            }
            else
            {
                dr = gvMain.GetDataRow(this.gvMain.FocusedRowHandle);
            }
            if (!_Click) return;

            ExAction(btn.Tag.ToString(), dr, corpus);
        }
       /// <summary>
        /// 获取选中行的参数值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Dictionary<string, Dictionary<string, string>> GetSomeValue(string key)
        {
            Dictionary<string, Dictionary<string, string>> corpus = new Dictionary<string, Dictionary<string, string>>();

                List<string> paramsList = new List<string>();

                if (_DataDefine.ButtonPanel[key].ContainsKey("params")) paramsList = _DataDefine.ButtonPanel[key]["params"].Split(';').ToList();
                if (_DataDefine.ButtonPanel[key].ContainsKey("mainField"))
                {
                    List<string> paramsField = _DataDefine.ButtonPanel[key]["mainField"].Split(';').ToList();
                    if (Convert.ToBoolean(_DataDefine.ButtonPanel[key]["carryParam"]))
                    {
                        corpus = this.getParam(corpus, paramsList, paramsField);
                    }
                }
            
            return corpus;
        }
        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="corpus"></param>
        /// <param name="paramsList"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        private Dictionary<string, Dictionary<string, string>> getParam(Dictionary<string, Dictionary<string, string>> corpus, List<string> paramsList, List<string> field)
        {
            for (int i = 0; i < gvMain.RowCount; i++)
            {
                if (gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != "" && gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != false.ToString())
                {
                    Dictionary<string, string> param = new Dictionary<string, string>();
                    foreach (string parm in paramsList)
                    {
                        param.Add(parm, gvMain.GetRowCellValue(i, parm).ToString());
                    }
                    string key = string.Empty;
                    foreach (string milepost in field)
                    {
                        key += gvMain.GetRowCellValue(i, milepost).ToString();
                    }
                    corpus.Add(key, param);
                }
            }
                return corpus;
        }
        /// <summary>
        /// 执行动作
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dr"></param>
        /// <param name="values"></param>
        private void ExAction(string key, DataRow dr, Dictionary<string, Dictionary<string, string>> values)
        {
            string action = _DataDefine.ButtonPanel[key]["action"];

            if (action.Equals("0"))
            {
                ActionZero(key, dr);
            }
            else if (action.Equals("1"))
            {
                // actionMsg is optional; when present, Cancel stops the action before anything is
                // sent.
                if (_DataDefine.ButtonPanel[key].ContainsKey("actionMsg"))
                {
                    DialogResult dialogResult = MessageBox.Show(_DataDefine.ButtonPanel[key]["actionMsg"], _Resource.GetString("Kn_Caption"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Cancel) return;
                }
                ActionOne(key, dr, values);
            }
            else if (action.Equals("2"))
            {

                Kn_SubTimeRightForm form = null;
                List<string> paramsList = new List<string>();
                if (_DataDefine.ButtonPanel[key].ContainsKey("params")) paramsList = _DataDefine.ButtonPanel[key]["params"].Split(';').ToList();

                // The "someInsert" key opens Kn_SubTimeRightFormSome with no row and returns,
                // skipping the row-based dialog below.
                if (key == "someInsert")
                {
                    Kn_SubTimeRightFormSome frm = new Kn_SubTimeRightFormSome(_ClassName, key, _DataDefine.ButtonPanel[key]["business"], _FirstDataSource, paramsList);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        bool update = true;
                        if (_DataDefine.ButtonPanel[key].ContainsKey("updateMainData")) update = Convert.ToBoolean(_DataDefine.ButtonPanel[key]["updateMainData"]);
                        if (update)
                        {
                            int requestID = _RequestID;
                            Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), null, this, SqlExModule.Select, requestID);
                            _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
                        }
                    }
                    return;
                }

                // With carryParam false the dialog gets no row; with true it needs the focused row
                // and does nothing when there is none.
                if (!Convert.ToBoolean(_DataDefine.ButtonPanel[key]["carryParam"]))
                {
                    form = new Kn_SubTimeRightForm(_ClassName, key, _DataDefine.ButtonPanel[key]["business"], _FirstDataSource, paramsList);
                }
                else
                {
                    if (dr == null) return;
                    form = new Kn_SubTimeRightForm(_ClassName, key, _DataDefine.ButtonPanel[key]["business"], _FirstDataSource, dr, paramsList);
                }
                if (form.ShowDialog() == DialogResult.OK)
                {
                    bool update = true;
                    if (_DataDefine.ButtonPanel[key].ContainsKey("updateMainData")) update = Convert.ToBoolean(_DataDefine.ButtonPanel[key]["updateMainData"]);
                    if (update)
                    {
                        int requestID = _RequestID;
                        Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), null, this, SqlExModule.Select, requestID);
                        _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
                    }
                }
            }
            else if (action.Equals("3"))
            {
                // Reloads FirstSource, when configured, and then the main source, each under its
                // own request ID.
                int requestID = _RequestID;
                if (_DataDefine.FirstSource != string.Empty)
                {
                    Kn_QueueCore.EnqueueSingle(_DataDefine.FirstSource, null, null, this, SqlExModule.Select, requestID);
                    _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.FirstSource));
                }
                requestID = _RequestID;
                Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), null, this, SqlExModule.Select, requestID);
                _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
            }
            else if (action.Equals("5"))
            {
                Kn_DesignatedMore form = null;

                // Needs the first data table and a focused row; each configured param must be a
                // column of _FirstDataSource, or an error names the button key.
                if (_FirstDataSource == null) return;
                Dictionary<string, string> param = new Dictionary<string, string>();
                List<Dictionary<string, string>> outParam = new List<Dictionary<string, string>>();
                List<string> SubAccount = new List<string>();
                string busi = _DataDefine.ButtonPanel[key]["business"];
                List<string> paramsList = new List<string>();
                //先放置参数 1 、规避传递后台没有的字段
                if (_DataDefine.ButtonPanel[key].ContainsKey("params")) paramsList = _DataDefine.ButtonPanel[key]["params"].Split(';').ToList();

                if (dr == null) return;
                foreach (string st in paramsList)
                {
                    if (!_FirstDataSource.Columns.Contains(st))
                    {
                        MessageBox.Show(string.Format(_Resource.GetString("Kn_BusinessError"), key), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    SubAccount.Add(dr[st].ToString());
                    param.Add(st, dr[st].ToString());
                }
                //先放置参数 2 
                string subAccountList = string.Empty;
                string fundAccountList = string.Empty;
                // The dialog is built only when carryParam is true; otherwise form stays null and
                // the action ends at the null check below.
                if (Convert.ToBoolean(_DataDefine.ButtonPanel[key]["carryParam"]))
                {
                    // For each checked row this collects its params and appends its SubAccount and
                    // FundAccount cells, each followed by ";"; two rows with fund account A give
                    // "A;A;".
                    for (int i = 0; i < gvMain.RowCount; i++)
                    {
                        if (gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != "" && gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != false.ToString())
                        {
                            param = new Dictionary<string, string>();
                            for (int j = 0; j < paramsList.Count; j++)
                            {
                                param.Add(paramsList[j], gvMain.GetRowCellValue(i, paramsList[j]).ToString());
                            }
                            //放置动态列访问数据业务所需的参数
                            subAccountList += gvMain.GetRowCellValue(i, "SubAccount") + ";";
                            fundAccountList += gvMain.GetRowCellValue(i, "FundAccount") + ";";
                            outParam.Add(param);
                        }
                    }
                    // No checked row leaves both lists empty, so the action stops here.
                    if (subAccountList == "" || fundAccountList == "") return;
                    // Removes the trailing ";" so splitting gives one entry per row.
                    subAccountList = subAccountList.Substring(0, subAccountList.Length - 1);
                    fundAccountList = fundAccountList.Substring(0, fundAccountList.Length - 1);
                    //验证所有订单的基金账号是否一致
                    foreach (string fundAccountparm in fundAccountList.Split(';').ToList())
                    {
                        foreach (string fundAccountparmcomparison in fundAccountList.Split(';').ToList())
                        {
                            if (fundAccountparm != fundAccountparmcomparison) 
                            {
                                MessageBox.Show(_Resource.GetString("Kn_SomeDisNotInFund"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                    form = new Kn_DesignatedMore(_ClassName, key, _DataDefine.ButtonPanel[key]["business"], _FirstDataSource, paramsList, outParam);
                }
                if (form == null) return;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    bool update = true;
                    if (_DataDefine.ButtonPanel[key].ContainsKey("updateMainData")) update = Convert.ToBoolean(_DataDefine.ButtonPanel[key]["updateMainData"]);
                    if (update)
                    {
                        int requestID = _RequestID;
                        Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), null, this, SqlExModule.Select, requestID);
                        _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
                    }
                }
            }
            else if (action.Equals("8"))
            {
                // Builds a table from the button's columns list, with captions from the field name
                // map where known, and rows whose cells are split on "|". A row with more cells
                // than columns makes the indexer throw.
                DataTable dt = new DataTable();

                List<string> columns = new List<string>();
                if (_DataDefine.ButtonPanel[key].ContainsKey("columns")) columns = _DataDefine.ButtonPanel[key]["columns"].Split(';').ToList();

                List<string> rows = new List<string>();
                if (_DataDefine.ButtonPanel[key].ContainsKey("rows")) rows = _DataDefine.ButtonPanel[key]["rows"].Split(';').ToList();

                foreach (string column in columns)
                {
                    if (Kn_DataConstant._FieldNameMap.GetField(column) != null)
                    {
                        dt.Columns.Add(Kn_DataConstant._FieldNameMap.GetField(column).FieldCaption);
                    }
                    else
                    {
                        dt.Columns.Add(column);
                    }
                }

                foreach (string row in rows)
                {
                    List<string> thisRow = row.Split('|').ToList();
                    DataRow newRow = dt.NewRow();
                    for (int i = 0; i < thisRow.Count; i++)
                    {
                        newRow[i] = thisRow[i];
                    }
                    dt.Rows.Add(newRow.ItemArray);
                }
                ExportToSvc(dt);
            }
            else if (action == "9")
            {
                // Imports a CSV file: the headers must include each param's caption, each row is
                // checked against the verification businesses, accepted rows are sent as one batch
                // insert, and the main source is reloaded. Any exception in this branch ends in
                // the Kn_FileNotAvailable message.
                try
                {
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    openFileDialog.Filter = _Resource.GetString("Kn_AllFile");

                    List<string> paramsList = new List<string>();
                    if (_DataDefine.ButtonPanel[key].ContainsKey("params")) paramsList = _DataDefine.ButtonPanel[key]["params"].Split(';').ToList();

                    // Params without a caption in the map are left out here, so paramsListTitle[i]
                    // lines up with paramsList[i] only when every param has a caption; the loop
                    // below relies on that alignment.
                    List<string> paramsListTitle = new List<string>();                   
                    foreach (string field in paramsList)
                    {
                        if (Kn_DataConstant._FieldNameMap.GetField(field) != null)
                        {
                            paramsListTitle.Add(Kn_DataConstant._FieldNameMap.GetField(field).FieldCaption);
                        }
                    }
                    //弹出框选择要导入的文件
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // OpenCSV returns null after showing its own error when the file cannot be
                        // opened; the file is then read a second time for the copy.
                        if (OpenCSV(openFileDialog.FileName) != null)
                        {
                            _ImportDataTable = OpenCSV(openFileDialog.FileName).Copy();
                            foreach (string title in paramsListTitle)
                            {
                                if (!_ImportDataTable.Columns.Contains(title))
                                {
                                    MessageBox.Show(_Resource.GetString("Kn_ColumnsError"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                        else
                        {
                            return;
                        }


                        // Without verifyBusiness nothing is inserted, and the import ends after
                        // the header check.
                        if (_DataDefine.ButtonPanel[key].ContainsKey("verifyBusiness"))
                        {
                            List<string> paramsVerifyList = new List<string>();
                            if (_DataDefine.ButtonPanel[key].ContainsKey("verifyParams")) paramsVerifyList = _DataDefine.ButtonPanel[key]["verifyParams"].Split(';').ToList();
                            Dictionary<string, string> inParam = new Dictionary<string, string>();
                            // OrgID is filled from the session; every other verification param is
                            // sent empty.
                            foreach (string item in paramsVerifyList)
                            {
                                if (item == "OrgID")
                                {
                                    inParam.Add(item, Kn_DataMemory._OrgID);
                                }
                                else
                                {
                                    inParam.Add(item, "");
                                }
                            }
                            // verifyField is matched to verifyBusiness by position: field i is
                            // looked up in the table returned for business i, so it needs at least
                            // as many entries.
                            if (_DataDefine.ButtonPanel[key].ContainsKey("verifyField")) _VerifyField = _DataDefine.ButtonPanel[key]["verifyField"].Split(';').ToList();
                            List<string> verifyBusiness = new List<string>();
                            verifyBusiness = _DataDefine.ButtonPanel[key]["verifyBusiness"].Split(';').ToList();
                            List<Dictionary<string, string>> verifyParam = new List<Dictionary<string, string>>();

                            string errorMsg = string.Empty;
                            List<DataTable> verifyTable = new List<DataTable>();
                            // Each verification business is fetched synchronously, and the first
                            // error stops the import.
                            for (int i = 0; i < verifyBusiness.Count; i++)
                            {
                                verifyTable.Add(Kn_DataExApi.PostHttpMessage(verifyBusiness[i], inParam, 1, ref errorMsg));
                                if (errorMsg != string.Empty)
                                {
                                    MessageBox.Show(errorMsg);
                                    return;
                                }
                            }
                            // Verification columns are renamed to their captions so they match the
                            // CSV headers used in the filters below. A column unknown to the map
                            // makes GetField return null, and the exception ends in the outer
                            // catch.
                            for (int i = 0; i < verifyTable.Count; i++)
                            {
                                for (int j = 0; j < verifyTable[i].Columns.Count; j++)
                                {
                                    if (Kn_DataConstant._FieldNameMap.GetField(verifyTable[i].Columns[j].ColumnName).FieldCaption != null && Kn_DataConstant._FieldNameMap.GetField(verifyTable[i].Columns[j].ColumnName).FieldCaption != "")
                                    {
                                        verifyTable[i].Columns[j].ColumnName = Kn_DataConstant._FieldNameMap.GetField(verifyTable[i].Columns[j].ColumnName).FieldCaption;
                                    }
                                }
                            }
                            Dictionary<string, string> _outParam = new Dictionary<string, string>();
                            Dictionary<string, string> verifyValues = new Dictionary<string, string>();
                            // Each verification field becomes a filter such as Field='value', with
                            // quotes doubled, so a'b is searched as 'a''b'. A CSV row that matches
                            // nothing in any table stops the whole import with an error listing
                            // that row's verification values.
                            foreach (DataRow importRow in _ImportDataTable.Rows)
                            {
                                int matchCount = 0;
                                verifyValues = new Dictionary<string, string>();
                                for (int i = 0; i < verifyTable.Count; i++)
                                {
                                    string filter = _VerifyField[i] + "='" + importRow[_VerifyField[i]].ToString().Replace("'", "''") + "'";
                                    matchCount += verifyTable[i].Select(filter).Count();
                                    DataRow[] rows = verifyTable[i].Select(filter);
                                    if (rows.Count() == 0)
                                    {
                                        string exceptionMsg = string.Empty;
                                        foreach (var item in _VerifyField)
                                        {
                                            exceptionMsg += item + "：" + importRow[item].ToString() + "，";
                                        }
                                        exceptionMsg = exceptionMsg.Substring(0, exceptionMsg.Length - 1);
                                        MessageBox.Show(string.Format(_Resource.GetString("Kn_DataImportError"), exceptionMsg), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                    verifyValues.Add(_VerifyField[i], rows[0][_VerifyField[i]].ToString());
                                }
                                // The sum equals the business count only when every table matched
                                // exactly once. Example: two businesses, the first matching two
                                // rows and the second one, give 3, not 2, so the row is silently
                                // dropped and counted in _LoserNum.
                                if (matchCount == verifyBusiness.Count)
                                {
                                    // A param whose caption is a verification field takes the
                                    // value found in the verification table. Any other param is
                                    // read from the CSV by position i, not by name, so the file's
                                    // columns must follow the params order. A caption with "%%"
                                    // divides by 10000 and one with "%" by 100: 5 under a "%"
                                    // caption becomes 0.05.
                                    for (int i = 0; i < paramsListTitle.Count; i++)
                                    {
                                        int divisor = 1;
                                        if (paramsListTitle[i].Contains("%"))
                                        {
                                            if (paramsListTitle[i].Contains("%%"))
                                            {
                                                divisor = 10000;
                                            }
                                            else
                                            {
                                                divisor = 100;
                                            }
                                        }
                                        if (verifyValues.ContainsKey(paramsListTitle[i]))
                                        {
                                            _outParam.Add(paramsList[i], verifyValues[paramsListTitle[i]].ToString());
                                        }
                                        else
                                        {
                                            if (divisor != 1)
                                            {
                                                Decimal parsed = new decimal();
                                                // A non-numeric cell under a percent caption stops
                                                // the whole import with the same row error.
                                                if (Decimal.TryParse(importRow[i].ToString(), out parsed))
                                                    _outParam.Add(paramsList[i], (Convert.ToDecimal(importRow[i]) / divisor).ToString());
                                                else
                                                {
                                                    string exceptionMsg = string.Empty;
                                                    foreach (var item in _VerifyField)
                                                    {
                                                        exceptionMsg += item + "：" + importRow[item].ToString() + "，";
                                                    }
                                                    exceptionMsg = exceptionMsg.Substring(0, exceptionMsg.Length - 1);
                                                    MessageBox.Show(string.Format(_Resource.GetString("Kn_DataImportError"), exceptionMsg), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                _outParam.Add(paramsList[i], importRow[i].ToString());
                                            }
                                        }
                                    }
                                    verifyParam.Add(_outParam);
                                    _outParam = new Dictionary<string, string>();
                                }
                            }
                            // Example: 10 CSV rows with 8 accepted give 2, which ReceiveData
                            // reports as a partial import.
                            _LoserNum = _ImportDataTable.Rows.Count - verifyParam.Count;

                            // Empty values become "0". Positions are gathered first as "row|key"
                            // and replaced afterwards, because changing a dictionary while
                            // enumerating it throws. A key that itself contains "|" does not split
                            // into two parts and ends the import before the insert.
                            List<string> zeroNull = new List<string>();
                            //判断是否有空值  有的话就替换为 0
                            for (int i = 0; i < verifyParam.Count; i++)
                            {
                                foreach (var item in verifyParam[i])
                                {
                                    if (item.Value == string.Empty)
                                    {
                                        zeroNull.Add(i + "|" + item.Key);//放置第几条 第几项空值
                                    }
                                }
                            }
                            for (int i = 0; i < zeroNull.Count; i++)
                            {
                                string[] zeroNullItem = zeroNull[i].Split('|');
                                if (zeroNullItem.Count() != 2) return;
                                verifyParam[Convert.ToInt32(zeroNullItem[0])][zeroNullItem[1]] = "0";
                            }
                            //一并插入
                            int requestID = _RequestID;
                            // _InsRequestID lets ReceiveData recognise this insert and show the
                            // import result.
                            Kn_QueueCore.EnqueueBatch(_DataDefine.ButtonPanel[key]["business"], GetFieldType(_DataDefine.ParamsList), verifyParam, this, SqlExModule.Insert, requestID);
                            _InsRequestID = requestID;
                            _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.ButtonPanel[key]["business"]));

                            bool update = true;
                            if (_DataDefine.ButtonPanel[key].ContainsKey("updateMainData")) update = Convert.ToBoolean(_DataDefine.ButtonPanel[key]["updateMainData"]);
                            if (update)
                            {
                                requestID = _RequestID;
                                Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), null, this, SqlExModule.Select, requestID);
                                _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
                            }
                        }

                    }

                }
                catch (Exception)
                {
                    MessageBox.Show(_Resource.GetString("Kn_FileNotAvailable"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }
        }
        /// <summary>
        /// 打开.csv文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DataTable OpenCSV(string fileName)
        {
            //获取文件数据流
            DataTable dt = new DataTable();
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch (Exception)
            {
                MessageBox.Show(_Resource.GetString("Kn_FileError"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            //将数据流写入StreamReader
            StreamReader sr = new StreamReader(fs, Encoding.Default);
            //创建行字符串（每次读取的一行）
            string strLine = "";
            //创建临时数组（存储分割后的字符串）
            string[] arr;
            int count = 0;
            //创建一个初值为真的布尔型
            bool flag = true;
            while ((strLine = sr.ReadLine()) != null)
            {
                //用","分割字符转
                arr = strLine.Split(',');
                if (flag)//第一行为列名
                {
                    flag = false;
                    // A last header cell containing the Kn_Warning resource text is not made into
                    // a column. A repeated header name is added only once.
                    if (arr[arr.Length - 1].IndexOf(_Resource.GetString("Kn_Warning")) > -1)
                    {
                        count = arr.Length - 1;
                    }
                    else
                    {
                        count = arr.Length;
                    }
                    //把arr中的字符串放入Datatable中
                    for (int i = 0; i < count; i++)
                    {
                        DataColumn dc = new DataColumn(arr[i]);
                        if (!dt.Columns.Contains(dc.ColumnName))
                            dt.Columns.Add(dc);
                    }
                }
                else//其余行为值
                {
                    DataRow dr = dt.NewRow();
                    // Each data line must have at least as many cells as the header count, or the
                    // index throws; extra cells are ignored.
                    for (int j = 0; j < count; j++)
                    {
                        dr[j] = arr[j];
                    }
                    dt.Rows.Add(dr);
                }
            }
            sr.Close();
            fs.Close();
            return dt;
        }
        /// <summary>
        /// 执行动作——“1”的情况
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dr"></param>
        /// <param name="values"></param>
        private void ActionOne(string key, DataRow dr, Dictionary<string, Dictionary<string, string>> values)
        {
            Kn_EditForm form = null;

            List<string> paramsList = new List<string>();

            if (_DataDefine.ButtonPanel[key].ContainsKey("params")) paramsList = _DataDefine.ButtonPanel[key]["params"].Split(';').ToList();

            if (!Convert.ToBoolean(_DataDefine.ButtonPanel[key]["carryParam"]))
            {
                form = new Kn_EditForm(_NamespaceName, _ClassName, key, _DataDefine.ButtonPanel[key]["business"], _FirstDataSource, paramsList);
            }
            else
            {
                if (dr != null)
                    form = new Kn_EditForm(_NamespaceName, _ClassName, key, _DataDefine.ButtonPanel[key]["business"], _FirstDataSource, dr, paramsList);
                else if (values.Count != 0)
                    form = new Kn_EditForm(_NamespaceName, _ClassName, key, _DataDefine.ButtonPanel[key]["business"], _FirstDataSource, values, paramsList);
                else
                {
                    return;            
                }
            }

            if (form._StructureError == string.Empty)
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    bool update = true;
                    if (_DataDefine.ButtonPanel[key].ContainsKey("updateMainData")) update = Convert.ToBoolean(_DataDefine.ButtonPanel[key]["updateMainData"]);
                    if (update)
                    {
                        int requestID = _RequestID;
                        Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), _UcFilterParam, this, SqlExModule.Select, requestID);
                        _InsRequestID = requestID;
                        _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
                    }
                }
            }
        }
        /// <summary>
        /// 执行动作——“0”的情况
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dr"></param>
        private void ActionZero(string key, DataRow dr)
        {
            if (dr == null) return;

            string business = _DataDefine.ButtonPanel[key]["business"];
            string verifyBusiness = string.Empty;
            if (_DataDefine.ButtonPanel[key].ContainsKey("verifyBusiness")) verifyBusiness = _DataDefine.ButtonPanel[key]["verifyBusiness"];


            List<string> paramsList = new List<string>();
            if (_DataDefine.ButtonPanel[key].ContainsKey("params")) paramsList = _DataDefine.ButtonPanel[key]["params"].Split(';').ToList();

            List<string> verifyParamsList = new List<string>();
            if (_DataDefine.ButtonPanel[key].ContainsKey("verifyParams")) verifyParamsList = _DataDefine.ButtonPanel[key]["verifyParams"].Split(';').ToList();

            Dictionary<string, string> param = new Dictionary<string, string>();
            Dictionary<string, string> verifyParam = new Dictionary<string, string>();
            List<string> showParam = new List<string>();
            List<string> verifyParamshow = new List<string>();

            // Each verification param must be a column of the grid data. The OperID check runs
            // after each param is added, so it applies as soon as OperID has been read.
            foreach (string st in verifyParamsList)
            {
                if (!_DataSource.Columns.Contains(st))
                {
                    MessageBox.Show(string.Format(_Resource.GetString("Kn_BusinessError"), key), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                verifyParamshow.Add(dr[st].ToString());
                verifyParam.Add(st, dr[st].ToString());
                if (verifyParam.ContainsKey("OperID"))
                {
                    if (verifyParam["OperID"] == Kn_DataMemory._OperID)
                    {
                        MessageBox.Show(_Resource.GetString("Kn_NoDeleSalf"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }


            foreach (string st in paramsList)
            {
                if (!_DataSource.Columns.Contains(st))
                {
                    MessageBox.Show(string.Format(_Resource.GetString("Kn_BusinessError"), key), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                showParam.Add(dr[st].ToString());
                param.Add(st, dr[st].ToString());
            }
            List<Dictionary<string, string>> outParam = new List<Dictionary<string, string>>();
            // Single-row mode fills actionMsg placeholders {0}, {1}, … with the row's param values
            // in params order.
            if (!_checkBox)
            {
                string userMsg = _DataDefine.ButtonPanel[key]["actionMsg"];

                DialogResult dialogResult = MessageBox.Show(string.Format(userMsg, showParam.ToArray()),
                    _Resource.GetString("Kn_Caption"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel) return;

                bool verifyisCan = false;
                if (verifyBusiness != string.Empty)
                {
                    string erroMsg = string.Empty;
                    // Kn_FuncCenter.TableRetrunBool reduces the verification answer to a flag;
                    // true means the action is refused.
                    verifyisCan = Kn_FuncCenter.TableRetrunBool(Kn_DataExApi.PostHttpMessage(verifyBusiness, verifyParam, 1, ref erroMsg));
                    if (erroMsg != string.Empty)
                    {
                        MessageBox.Show(string.Format(_DataDefine.ButtonPanel[key]["verifyErrorMsg"], verifyParamshow.ToArray()), _Resource.GetString("Kn_Caption")
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (verifyisCan)
                {
                    if (_DataDefine.ButtonPanel[key].ContainsKey("verifyErrorMsg"))
                    {
                        MessageBox.Show(string.Format(_DataDefine.ButtonPanel[key]["verifyErrorMsg"], showParam.ToArray()), _Resource.GetString("Kn_Caption")
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }

            }
            else
            {
                // Multi-row mode uses only the first verification param. Its values from all
                // checked rows are joined as a quoted list, so rows with 5 and a'b give
                // "'5','a''b'", and the list is sent as one parameter under that column name.
                bool verifyisCan = false;
                string sql = string.Empty;
                string column = string.Empty;
                for (int i = 0; i < gvMain.RowCount; i++)
                {
                    if (gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != "" && gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != false.ToString())
                    {
                        if (verifyParamsList.Contains("OperID") && gvMain.GetRowCellValue(i, "OperID").ToString() == Kn_DataMemory._OperID)
                        {
                            MessageBox.Show(_Resource.GetString("Kn_NoDeleSalf"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        foreach (string verifyParm in verifyParamsList)
                        {
                            if (sql != string.Empty)
                                sql += ",";
                            sql += "'" + gvMain.GetRowCellValue(i, verifyParm).ToString().Replace("'", "''") + "'";
                            column = verifyParm;
                            break;
                        }
                        param = new Dictionary<string, string>();
                        for (int j = 0; j < paramsList.Count; j++)
                        {
                            param.Add(paramsList[j], gvMain.GetRowCellValue(i, paramsList[j]).ToString());
                        }
                        outParam.Add(param);
                    }
                }
                // With no checked row nothing is sent and the user is asked to select one.
                if (outParam.Count == 0)
                {
                    MessageBox.Show(_Resource.GetString("Kn_SelectSomething"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // actionMsg is formatted with an empty string for {0}, since several rows are
                // involved.
                DialogResult dialogResult = MessageBox.Show(string.Format(_DataDefine.ButtonPanel[key]["actionMsg"], ""),
                _Resource.GetString("Kn_Caption"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel) return;

                verifyParam.Clear();
                verifyParam.Add(column, sql);
                if (verifyBusiness != string.Empty)
                {
                    string erroMsg = string.Empty;
                    verifyisCan = Kn_FuncCenter.TableRetrunBool(Kn_DataExApi.PostHttpMessage(verifyBusiness, verifyParam, 1, ref erroMsg));
                    if (erroMsg != string.Empty)
                    {
                        MessageBox.Show(erroMsg, _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                if (verifyisCan)
                {
                    if (_DataDefine.ButtonPanel[key].ContainsKey("verifyErrorMsg"))
                    {
                        MessageBox.Show(string.Format(_DataDefine.ButtonPanel[key]["verifyErrorMsg"], verifyParamshow.ToArray()), _Resource.GetString("Kn_Caption")
                            , MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return;
                }
            }

            // BeginInvoke queues the modal loading dialog, so this method goes on to enqueue the
            // batch instead of blocking in ShowDialog. The dialog's Tag is the request ID that
            // ReceiveData matches to close it.
            if (_checkBox)
            {
                int requestID = _RequestID;
                BeginInvoke(new Action(() =>
                {
                    loadForm = new LoadingForm();
                    loadForm.Owner = this;
                    loadForm.Tag = requestID;
                    loadForm.ShowDialog();
                }));
                Kn_QueueCore.EnqueueBatch(business, GetFieldType(paramsList), outParam, this, SqlExModule.Insert, requestID);
                _RequestIDToBusiness.Add(requestID, business);
            }
            else
            {
                int requestID = _RequestID;
                Kn_QueueCore.EnqueueSingle(business, GetFieldType(paramsList), param, this, SqlExModule.Insert, requestID);
                Console.WriteLine(business);
                _RequestIDToBusiness.Add(requestID, business);
            }

            bool update = true;
            if (_DataDefine.ButtonPanel[key].ContainsKey("updateMainData")) update = Convert.ToBoolean(_DataDefine.ButtonPanel[key]["updateMainData"]);
            if (update)
            {
                int requestID = _RequestID;
                Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), null, this, SqlExModule.Select, requestID);
                Console.WriteLine(_DataDefine.Source);
                _DelRequestID = requestID;
                _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
            }
        }
        /// <summary>
        /// 显示窗体
        /// </summary>
        /// <param name="namespaceName"></param>
        /// <param name="className"></param>
        public void ShowForm(string namespaceName, string className)
        {
            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                _Resource = new ComponentResourceManager(typeof(Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                _Resource = new ComponentResourceManager(typeof(Resource_English));
            }
            _NamespaceName = namespaceName;
            _ClassName = className;

            string errorMsg = string.Empty;

            _DataDefine = Kn_YamlAnalysis.AnalysisDataYaml(namespaceName, className, ref errorMsg);

            if (errorMsg != string.Empty)
            {
                MessageBox.Show(errorMsg, _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _OperStyle = Kn_DataConstant._OperStyle.GetStyle(Kn_DataMemory._OperID, className);

            BuilderForm();

            Show();
        }
        #region event
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kn_DataForm_Load(object sender, EventArgs e)
        {

            gvMain.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            ((ColumnView)gvMain).ShowFilterPopupCheckedListBox += new FilterPopupCheckedListBoxEventHandler(gvMain_ShowFilterPopupCheckedListBox);//大小弹出框的大小

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Init();
            this.Location = new Point(0, 0);
            int requestID = -1;
            #region 生成查找条件
            foreach (KeyValuePair<string, Dictionary<string, string>> pair in _DataDefine.Fields)
            {
                if (!_ForeignKeyValue.ContainsKey(pair.Key))
                {
                    _ForeignKeyValue.Add(pair.Key, new Dictionary<string, string>());
                }
                // FundRiskParamID gets its specialValue list even when it is a foreign key; the
                // foreign-key answer then adds to that same list.
                if (pair.Key == "FundRiskParamID")
                {
                    string specialValue = string.Empty;
                    if (pair.Value.ContainsKey("specialValue"))
                    {
                        specialValue = pair.Value["specialValue"];
                        _ForeignKeyValue[pair.Key] = Kn_CombCmd.AnalyticSpecialValue(specialValue);
                    }
                }
                // Every field entry must carry isForeignKey, or this indexer throws.
                if (Convert.ToBoolean(pair.Value["isForeignKey"]))//是否是外键
                {

                    requestID = _RequestID;
                    List<string> paramsList = new List<string>();
                    if (pair.Value.ContainsKey("params"))
                    {
                        paramsList = pair.Value["params"].Split(';').ToList();
                    }
                    Dictionary<string, string> paramsValues = new Dictionary<string, string>();
                    if (pair.Value.ContainsKey("paramsValues"))
                    {
                        // paramsValues names the request parameter that receives the signed-in
                        // operator's ID.
                        paramsValues.Add(pair.Value["paramsValues"], Kn_DataMemory._OperID);
                    }
                    Kn_QueueCore.EnqueueSingle(pair.Value["business"], GetFieldType(paramsList), paramsValues, this, SqlExModule.Select, requestID);
                    _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(pair.Value["business"]) + "," + pair.Key);
                }
                else
                {
                    string specialValue = string.Empty;
                    if (pair.Value.ContainsKey("specialValue"))
                    {
                        specialValue = pair.Value["specialValue"];
                        _ForeignKeyValue[pair.Key] = Kn_CombCmd.AnalyticSpecialValue(specialValue);
                    }
                    // percentSource is applied after specialValue, so a field with both keeps the
                    // percentSource list.
                    if (pair.Value.ContainsKey("percentSource"))
                    {
                        specialValue = pair.Value["percentSource"];
                        _ForeignKeyValue[pair.Key] = Kn_CombCmd.AnalyticpercentSource(specialValue);
                    }
                }
            }
            #endregion

            requestID = _RequestID;
            Dictionary<string, string> newParam = new Dictionary<string, string>();
            // The IDs come from the same counter: without FirstSource the ID taken above goes to
            // Source; with it, FirstSource uses that ID and Source takes the next one.
            if (_DataDefine.StructSource == string.Empty)
            {
                if (_DataDefine.FirstSource != string.Empty)
                {
                    Kn_QueueCore.EnqueueSingle(_DataDefine.FirstSource, null, newParam, this, SqlExModule.Select, requestID);
                    _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.FirstSource));
                    requestID = _RequestID;
                }
                Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), newParam, this, SqlExModule.Select, requestID);
                _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
            }
            else
            {
                if (_NamespaceName == "Kn_Report" || _NamespaceName == "Kn_SystemQuery")
                {
                    Kn_QueueCore.EnqueueSingle(_DataDefine.StructSource, null, null, this, SqlExModule.Select, requestID, true);
                }
                else
                {
                    Kn_QueueCore.EnqueueSingle(_DataDefine.StructSource, null, null, this, SqlExModule.Select, requestID);
                }
                // The StructSource answer is registered under the main source's key so ReceiveData
                // binds it to the grid.
                _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
            }

            // Loads the icon from oem\config.ico under the startup folder. A missing or unreadable
            // file is ignored, and the form keeps its own icon.
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\oem\\config.ico");
            }
            catch
            {
            }
        }
        /// <summary>
        /// 过滤弹出框设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gvMain_ShowFilterPopupCheckedListBox(object sender, FilterPopupCheckedListBoxEventArgs e)
        {
            //对列的默认弹出框的设置
            e.CheckedComboBox.PopupFormMinSize = new Size(250, 160);
            // BeginUpdate pauses the popup's redraw while DevExpress fills its items.
            e.CheckedComboBox.BeginUpdate();
        }
        /// <summary>
        /// 打开线程-后续使用
        /// </summary>
        /// <param name="business"></param>
        /// <param name="paramsList"></param>
        /// <param name="value"></param>
        /// <param name="from"></param>
        /// <param name="module"></param>
        /// <param name="requestID"></param>
        public void newThread(string business, Dictionary<string, Type> paramsList, Dictionary<string, string> value, object from, SqlExModule module, int requestID)
        {
        }
        /// <summary>
        /// 构建参数
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        private Dictionary<string, Type> GetFieldType(List<string> fields)
        {
            Dictionary<string, Type> dic = new Dictionary<string, Type>();
            foreach (string field in fields)
            {
                dic.Add(field, Kn_DataConstant._FieldNameMap.GetFieldType(field));
            }
            return dic;
        }
        /// <summary>
        /// 清空表格过滤条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmClearTable_Click(object sender, EventArgs e)
        {
            gvMain.ActiveFilterString = string.Empty;

        }
        /// <summary>
        /// 设置列头显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmSetHeadhunter_Click(object sender, EventArgs e)
        {
            Kn_ColumnHeader form = new Kn_ColumnHeader(_DataSource, _OperStyle.ListStyle,_DataDefine);

            form._ExistsCheckBox = Convert.ToBoolean(_DataDefine.CheckBox);
            if (form.ShowDialog() == DialogResult.OK)
            {
                allowUpdate = false;
                setGrid(true);
                allowUpdate = true;
            }
        }
        /// <summary>
        /// 自动调整列宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmAutoColumnWidth_Click(object sender, EventArgs e)
        {
            gvMain.BestFitColumns();
        }
        /// <summary>
        /// 列表显示风格设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmListShowStyle_Click(object sender, EventArgs e)
        {
            Kn_ColumnStyle form = new Kn_ColumnStyle(_OperStyle);

            if (form.ShowDialog() == DialogResult.OK)
            {
                _OperStyle = form._OperStyle.Copy();
                allowUpdate = false;
                setGrid(false);
                allowUpdate = true;
            }
        }
        /// <summary>
        /// 设置表格风格
        /// </summary>
        /// <param name="flag"></param>
        private void setGrid(bool flag)
        {
            try
            {
                Kn_GridStyle.SetGridStyle(gvMain, _OperStyle, flag);
            }
            catch (Exception)
            {
                MessageBox.Show(_Resource.GetString("Kn_StyleError"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 导出cvs
        /// </summary>
        /// <param name="dt"></param>
        public void ExportToSvc(DataTable dt)
        {
            SaveFileDialog frm = new SaveFileDialog();

            frm.Filter = _Resource.GetString("Kn_CSV") + "|*.csv";
            if (frm.ShowDialog() == DialogResult.OK)
            {
                string fileName = frm.FileName;

                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                StringBuilder sb = new StringBuilder();

                StringBuilder strRow = new StringBuilder();

                int colCount = 0;

                StreamWriter sw = new StreamWriter(new FileStream(fileName, System.IO.FileMode.CreateNew), Encoding.Default);

                try
                {
                    colCount = 0;

                    //写入第一行
                    while (colCount <= dt.Columns.Count - 1)
                    {
                        sb.Append(dt.Columns[colCount].ColumnName);
                        sb.Append(",");
                        colCount++;
                    }
                    // Drops the comma after the last header; with no columns the length is 0,
                    // Remove throws, and the file is left empty.
                    sb.Remove(sb.Length - 1, 1);
                    sw.WriteLine(sb);

                    //写入数据行
                    foreach (DataRow dr in dt.Rows)
                    {
                        strRow.Remove(0, strRow.Length);

                        for (colCount = 0; colCount <= dt.Columns.Count - 1; colCount++)
                        {
                            string item = dr[colCount].ToString();
                            // A value holding a comma is quoted, its quotes doubled, so it stays one column.
                            if (item.Contains(",")) item = "\"" + item.Replace("\"", "\"\"") + "\"";
                            strRow.Append(item);
                            strRow.Append(",");
                        }
                        strRow.Remove(strRow.Length - 1, 1);
                        sw.WriteLine(strRow);
                    }
                }
                catch (Exception)
                {

                }

                finally
                {
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// 数据导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmDataExport_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();

            for (int i = 0; i < gvMain.Columns.Count; i++)
            {
                if (gvMain.Columns[i].Visible)
                    dt.Columns.Add(gvMain.Columns[i].Caption);
            }

            // Grid column names are expected to be a three-character prefix followed by the field
            // name; removing that prefix gives the data column to drop.
            System.Data.DataTable dtData = ((DataTable)gcMain.DataSource).Copy();
            for (int i = 0; i < gvMain.Columns.Count; i++)
            {
                // These removals change a copy, not the table bound to the grid.
                if (!gvMain.Columns[i].Visible)

                    if (dtData.Columns.Contains(gvMain.Columns[i].Name.Substring(3, gvMain.Columns[i].Name.Length - 3)))
                        dtData.Columns.Remove(gvMain.Columns[i].Name.Substring(3, gvMain.Columns[i].Name.Length - 3));
            }

            // One row object is reused; ItemArray copies its values at each Add, so the rows do
            // not share cells.
            DataRow dr = dtData.NewRow();

            for (int i = 0; i < gvMain.RowCount; i++)
            {
                foreach (var col in dtData.Columns)
                {
                    dr[col.ToString()] = gvMain.GetRowCellDisplayText(i, col.ToString());
                }
                dt.Rows.Add(dr.ItemArray);
            }

            ExportToSvc(dt);

        }
        /// <summary>
        /// 自动调整列宽事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoColumnWidthToolMenu_Click(object sender, EventArgs e)
        {
            gvMain.BestFitColumns();
        }
        /// <summary>
        /// 表格列位置改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_ColumnPositionChanged(object sender, EventArgs e)
        {

            if (!allowUpdate) return;
            int count = Convert.ToBoolean(_DataDefine.CheckBox) ? gvMain.Columns.Count - 1 : gvMain.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                Kn_ListStyle item = _OperStyle.ListStyle.StyleLists.Find(j => j.ColIndex == i);
                item.ColShowIndex = ((GridView)gvMain).Columns[i].Visible ? ((GridView)gvMain).Columns[i].VisibleIndex : -1;
            }
        }
        /// <summary>
        /// 表格列宽改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_ColumnWidthChanged(object sender, ColumnEventArgs e)
        {
            if (!allowUpdate) return;
            int count = Convert.ToBoolean(_DataDefine.CheckBox) ? gvMain.Columns.Count - 1 : gvMain.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                Kn_ListStyle item = _OperStyle.ListStyle.StyleLists.Find(j => j.ColIndex == i);
                item.ColWidth = ((ColumnView)gvMain).Columns[i].Width;
            }
        }
        /// <summary>
        /// 名称替换公式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gvMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            //_ForeignKeyValue 值的情况解析
            if (e == null) return;
            // Only columns with a lookup list continue; those lists were created from YAML fields,
            // so the Fields lookups below find an entry.
            if (!_ForeignKeyValue.ContainsKey(e.Column.FieldName)) return;
            if (_ForeignKeyValue[e.Column.FieldName].ContainsKey(e.Value.ToString()))
            {
                e.DisplayText = _ForeignKeyValue[e.Column.FieldName][e.Value.ToString()];
            }

            int follow = 0;
            // followField names another column holding an integer key; its lookup text in this
            // column's list is parsed as the follow value that RateRide uses. A key of 0 leaves
            // follow at 0, and a key missing from the list throws.
            if (_DataDefine.Fields[e.Column.FieldName].ContainsKey("followField"))
            {
                int currentKey = Convert.ToInt32(gvMain.GetRowCellValue(e.RowHandle, _DataDefine.Fields[e.Column.FieldName]["followField"]));
                if (currentKey != 0)
                {
                    follow = Convert.ToInt32(_ForeignKeyValue[e.Column.FieldName][currentKey.ToString()]);
                }

            }

            bool useData = false;
            if (_DataDefine.Fields[e.Column.FieldName].ContainsKey("useData"))
            {
                useData = Convert.ToBoolean(_DataDefine.Fields[e.Column.FieldName]["useData"]);
            }

            Dictionary<string, List<string>> verifyFuncs = new Dictionary<string, List<string>>();

            if (_DataDefine.Fields[e.Column.FieldName].ContainsKey("analysis")) verifyFuncs = Kn_CombCmd.GetVerifyFunc(_DataDefine.Fields[e.Column.FieldName]["analysis"]);

            string num = useData ? e.DisplayText : e.Value.ToString();

            // 转换公式——start

            foreach (string verifyFunc in verifyFuncs.Keys)
            {
                switch (verifyFunc)
                {
                    case "RateNumberRide":
                        double fevalue = Convert.ToDouble(verifyFuncs[verifyFunc][0]);
                        e.DisplayText = Kn_FuncCenter.RateNumberRide(num, fevalue).ToString();
                        break;
                    case "RateNumberDivide":
                        double feevalue = Convert.ToDouble(verifyFuncs[verifyFunc][0]);
                        e.DisplayText = Kn_FuncCenter.RateNumberDivide(num, feevalue).ToString();
                        break;
                    // Kn_Interface.KN_Encrypt and KN_Decrypt fill the builder and return how many
                    // characters to take from it.
                    case "Encrypt":
                        StringBuilder Encrypt = new StringBuilder();
                        int s = Kn_Interface.KN_Encrypt(num, num.Length, Kn_DataMemory._EncryptSeed, Kn_DataMemory._EncryptSeed.Length, Encrypt);
                        e.DisplayText = Encrypt.ToString(0, s);
                        break;
                    case "Decrypt":
                        StringBuilder Decrypt = new StringBuilder();
                        int d = Kn_Interface.KN_Decrypt(num, num.Length, Kn_DataMemory._EncryptSeed, Kn_DataMemory._EncryptSeed.Length, Decrypt);
                        e.DisplayText = Decrypt.ToString(0, d);
                        break;
                    case "RateRide":
                        double fevaluenum = Convert.ToDouble(verifyFuncs[verifyFunc][0]);
                        e.DisplayText = Kn_FuncCenter.RateRide(num, follow, fevaluenum).ToString();
                        break;
                }
            }
            // 转换公式——end

        }
        /// <summary>
        /// 关闭窗体事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kn_DataForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Kn_DataConstant._OperStyle.SetStyle(_OperStyle);
        }
        /// <summary>
        /// Stores the style in the same way for callers that close the form some other way.
        /// </summary>
        public void formClosed()
        {
            Kn_DataConstant._OperStyle.SetStyle(_OperStyle);
        }
        
        /// <summary>
        /// 列表双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvMain_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if (e.Clicks == 2)
            {
                DataRow dr = gvMain.GetDataRow(this.gvMain.FocusedRowHandle);

                if (!_DataDefine.ButtonPanel.ContainsKey("update")) return;

                List<string> paramsList = new List<string>();
                if (_DataDefine.ButtonPanel["update"].ContainsKey("params")) paramsList = _DataDefine.ButtonPanel["update"]["params"].Split(';').ToList();

                if (Convert.ToInt32(_DataDefine.ButtonPanel["update"]["action"]) > 1)
                {
                    return;
                }

                Kn_EditForm form = new Kn_EditForm(_NamespaceName, _ClassName, "update", _DataDefine.ButtonPanel["update"]["business"], _FirstDataSource, dr, paramsList);

                if (form._StructureError == string.Empty)
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        bool update = true;
                        if (_DataDefine.ButtonPanel["update"].ContainsKey("updateMainData")) update = Convert.ToBoolean(_DataDefine.ButtonPanel["update"]["updateMainData"]);
                        if (update)
                        {
                            int requestID = _RequestID;
                            Kn_QueueCore.EnqueueSingle(_DataDefine.Source, GetFieldType(_DataDefine.ParamsList), null, this, SqlExModule.Select, requestID);
                            _RequestIDToBusiness.Add(requestID, Kn_CombCmd.GetBusinessNumberNotSplit(_DataDefine.Source));
                        }
                    }
            }
        }
        #endregion

        /// <summary>
        /// Sends every row of the bound table back: every column becomes a parameter, a
        /// Kn_DataImport.Delete request goes first with ID 0, and then a batch Kn_DataImport.Insert
        /// with ID 999999. The button stays disabled until ReceiveData sees the 999999 answer.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            btn_Save.Enabled = false;
            DataTable dataSource = (DataTable)gvMain.GridControl.DataSource;
            DataTable importDataTable = dataSource.Copy();

            List<string> paramsList = new List<string>();

            foreach (DataColumn dr in importDataTable.Columns)
            {
                paramsList.Add(dr.ColumnName);
            }
            Dictionary<string, string> inParam = new Dictionary<string, string>();

            List<Dictionary<string, string>> outParam = new List<Dictionary<string, string>>();

            for (int i = 0; i < importDataTable.Rows.Count; i++)
            {
                inParam = new Dictionary<string, string>();
                foreach (string pl in paramsList)
                {
                    inParam.Add(pl, importDataTable.Rows[i][pl].ToString());
                }
                outParam.Add(inParam);
            }
            Kn_QueueCore.EnqueueSingle("Kn_DataImport.Delete", null, null, this, SqlExModule.Insert, 0);
            Kn_QueueCore.EnqueueBatch("Kn_DataImport.Insert", GetFieldType(paramsList), outParam, this, SqlExModule.Insert, 999999);
        }
        #region 选择框操作

        /// <summary>
        /// Row handles follow the view, so only rows passing the current filter are changed.
        /// </summary>
        private void toolAllSelect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gvMain.RowCount; i++)
            {
                gvMain.SetRowCellValue(i, "CheckMarkSelection", true);
            }
        }

        private void toolAllNotSelect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gvMain.RowCount; i++)
            {
                gvMain.SetRowCellValue(i, "CheckMarkSelection", false);
            }
        }

        /// <summary>
        /// Uses the same checked test as the other loops: neither empty nor "False".
        /// </summary>
        private void toolReverseSelect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gvMain.RowCount; i++)
            {
                if (gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != "" && gvMain.GetRowCellValue(i, "CheckMarkSelection").ToString() != false.ToString())
                {
                    gvMain.SetRowCellValue(i, "CheckMarkSelection", false);
                }
                else
                {
                    gvMain.SetRowCellValue(i, "CheckMarkSelection", true);
                }

            }
        }
        #endregion

        /// <summary>
        /// With no columns yet, the grid shows a loading message; with columns but no rows, a
        /// no-data message. The text is centred: 600×400 bounds and a 200×30 text start at left 200
        /// and top 185.
        /// </summary>
        private void gvMain_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            string txt = string.Empty;

            if (gvMain.Columns.Count == 0)
            {
                txt = _Resource.GetString("Kn_LoadingData");
            }
            else if (gvMain.RowCount == 0)
            {
                txt = _Resource.GetString("Kn_NoFundData"); //暂无可显示的数据
            }

            if (txt == string.Empty) return;

            Font font = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 15, true, false, false, false);

            Size sz = e.Graphics.MeasureString(txt, font).ToSize();

            Rectangle rect = new Rectangle(e.Bounds.Left + e.Bounds.Width / 2 - sz.Width / 2, e.Bounds.Top + e.Bounds.Height / 2 - sz.Height / 2, e.Bounds.Width, e.Bounds.Height);

            e.Graphics.DrawString(txt, font, Brushes.LightGray, rect);

        }
        #region “功能”面板突出

        /// <summary>
        /// Draws only the top border of the button panel.
        /// </summary>
        private void pnlButton_Paint(object sender, PaintEventArgs e)
        {
            Panel pl = (Panel)sender;
            ControlPaint.DrawBorder(e.Graphics,
               pl.ClientRectangle,
               Color.Gray, 1, ButtonBorderStyle.None,//左边
               Color.Gray, 1, ButtonBorderStyle.Solid,//上边
               Color.Gray, 1, ButtonBorderStyle.None,//右边
               Color.Gray, 1, ButtonBorderStyle.None);//下边
        }
        #endregion
        #region 关闭方法
        /// <summary>
        /// Always reports the form as not destroyed.
        /// </summary>
        public bool IsDestroyed()
        {
            return false;
        }
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// pnlFilter receives the Kn_UcFilter at run time; its designer height of 42 is what
        /// FilterRow multiplies.
        /// </summary>
        private System.Windows.Forms.Panel pnlFilter;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Panel pnlGird;
        private System.Windows.Forms.Panel pnlExit;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private System.Windows.Forms.ContextMenuStrip mensGridMouseRight;
        private System.Windows.Forms.ToolStripMenuItem tsmClearTable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmSetHeadhunter;
        private System.Windows.Forms.ToolStripMenuItem tsmAutoColumnWidth;
        private System.Windows.Forms.ToolStripMenuItem tsmListShowStyle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmDataExport;
        /// <summary>
        /// gbOper holds the buttons BuilderForm creates from the ButtonPanel setting.
        /// </summary>
        private System.Windows.Forms.GroupBox gbOper;
        private System.Windows.Forms.Panel pnlButtonExit;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.ToolStripMenuItem toolAllSelect;
        private System.Windows.Forms.ToolStripMenuItem toolReverseSelect;
        private System.Windows.Forms.ToolStripMenuItem toolAllNotSelect;
        private System.Windows.Forms.Label lb_MainText;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the layout, this wires the grid events that feed the style handlers,
        /// display formulas and empty-grid drawing, plus the form's Load and FormClosed handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kn_DataForm));
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.gbOper = new System.Windows.Forms.GroupBox();
            this.pnlGird = new System.Windows.Forms.Panel();
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.mensGridMouseRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmClearTable = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAllNotSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolReverseSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetHeadhunter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAutoColumnWidth = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmListShowStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDataExport = new System.Windows.Forms.ToolStripMenuItem();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.pnlExit = new System.Windows.Forms.Panel();
            this.lb_MainText = new System.Windows.Forms.Label();
            this.pnlButtonExit = new System.Windows.Forms.Panel();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.pnlFilter.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.pnlGird.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            this.mensGridMouseRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            this.pnlExit.SuspendLayout();
            this.pnlButtonExit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.panel1);
            this.pnlFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(740, 42);
            this.pnlFilter.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.ForeColor = System.Drawing.Color.Gray;
            this.panel1.Location = new System.Drawing.Point(0, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 1);
            this.panel1.TabIndex = 0;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.gbOper);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(621, 42);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(0, 2, 0, 8);
            this.pnlButton.Size = new System.Drawing.Size(119, 502);
            this.pnlButton.TabIndex = 1;
            // 
            // gbOper
            // 
            this.gbOper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOper.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbOper.Location = new System.Drawing.Point(0, 2);
            this.gbOper.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gbOper.Name = "gbOper";
            this.gbOper.Padding = new System.Windows.Forms.Padding(0);
            this.gbOper.Size = new System.Drawing.Size(119, 492);
            this.gbOper.TabIndex = 0;
            this.gbOper.TabStop = false;
            // 
            // pnlGird
            // 
            this.pnlGird.Controls.Add(this.gcMain);
            this.pnlGird.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGird.Location = new System.Drawing.Point(0, 42);
            this.pnlGird.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlGird.Name = "pnlGird";
            this.pnlGird.Padding = new System.Windows.Forms.Padding(10, 10, 10, 8);
            this.pnlGird.Size = new System.Drawing.Size(621, 502);
            this.pnlGird.TabIndex = 0;
            // 
            // gcMain
            // 
            this.gcMain.ContextMenuStrip = this.mensGridMouseRight;
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcMain.Location = new System.Drawing.Point(10, 10);
            this.gcMain.MainView = this.gvMain;
            this.gcMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcMain.Name = "gcMain";
            this.gcMain.Size = new System.Drawing.Size(601, 484);
            this.gcMain.TabIndex = 0;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // mensGridMouseRight
            // 
            this.mensGridMouseRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmClearTable,
            this.toolStripSeparator1,
            this.toolAllSelect,
            this.toolAllNotSelect,
            this.toolReverseSelect,
            this.tsmSetHeadhunter,
            this.tsmAutoColumnWidth,
            this.tsmListShowStyle,
            this.toolStripSeparator2,
            this.tsmDataExport});
            this.mensGridMouseRight.Name = "contextMenuStrip1";
            this.mensGridMouseRight.Size = new System.Drawing.Size(189, 192);
            // 
            // tsmClearTable
            // 
            this.tsmClearTable.Name = "tsmClearTable";
            this.tsmClearTable.Size = new System.Drawing.Size(188, 22);
            this.tsmClearTable.Text = "清空表格过滤条件(&C)";
            this.tsmClearTable.Click += new System.EventHandler(this.tsmClearTable_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
            // 
            // toolAllSelect
            // 
            this.toolAllSelect.Name = "toolAllSelect";
            this.toolAllSelect.Size = new System.Drawing.Size(188, 22);
            this.toolAllSelect.Text = "全选(&S)";
            this.toolAllSelect.Click += new System.EventHandler(this.toolAllSelect_Click);
            // 
            // toolAllNotSelect
            // 
            this.toolAllNotSelect.Name = "toolAllNotSelect";
            this.toolAllNotSelect.Size = new System.Drawing.Size(188, 22);
            this.toolAllNotSelect.Text = "全不选(&U)";
            this.toolAllNotSelect.Click += new System.EventHandler(this.toolAllNotSelect_Click);
            // 
            // toolReverseSelect
            // 
            this.toolReverseSelect.Name = "toolReverseSelect";
            this.toolReverseSelect.Size = new System.Drawing.Size(188, 22);
            this.toolReverseSelect.Text = "反选(&R)";
            this.toolReverseSelect.Click += new System.EventHandler(this.toolReverseSelect_Click);
            // 
            // tsmSetHeadhunter
            // 
            this.tsmSetHeadhunter.Name = "tsmSetHeadhunter";
            this.tsmSetHeadhunter.Size = new System.Drawing.Size(188, 22);
            this.tsmSetHeadhunter.Text = "设置列头显示(&T)";
            this.tsmSetHeadhunter.Click += new System.EventHandler(this.tsmSetHeadhunter_Click);
            // 
            // tsmAutoColumnWidth
            // 
            this.tsmAutoColumnWidth.Name = "tsmAutoColumnWidth";
            this.tsmAutoColumnWidth.Size = new System.Drawing.Size(188, 22);
            this.tsmAutoColumnWidth.Text = "自动调整列宽(&A)";
            this.tsmAutoColumnWidth.Click += new System.EventHandler(this.tsmAutoColumnWidth_Click);
            // 
            // tsmListShowStyle
            // 
            this.tsmListShowStyle.Name = "tsmListShowStyle";
            this.tsmListShowStyle.Size = new System.Drawing.Size(188, 22);
            this.tsmListShowStyle.Text = "列表显示风格设置(&T)";
            this.tsmListShowStyle.Click += new System.EventHandler(this.tsmListShowStyle_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(185, 6);
            // 
            // tsmDataExport
            // 
            this.tsmDataExport.Name = "tsmDataExport";
            this.tsmDataExport.Size = new System.Drawing.Size(188, 22);
            this.tsmDataExport.Text = "数据导出(&E)";
            this.tsmDataExport.Click += new System.EventHandler(this.tsmDataExport_Click);
            // 
            // gvMain
            // 
            this.gvMain.Appearance.Empty.BackColor = System.Drawing.Color.Silver;
            this.gvMain.Appearance.Empty.Options.UseBackColor = true;
            this.gvMain.Appearance.EvenRow.BackColor = System.Drawing.Color.Silver;
            this.gvMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvMain.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gvMain.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.Name = "gvMain";
            this.gvMain.PaintStyleName = "Skin";
            this.gvMain.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvMain_RowCellClick);
            this.gvMain.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.gvMain_ColumnWidthChanged);
            this.gvMain.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gvMain_CustomDrawEmptyForeground);
            this.gvMain.ColumnPositionChanged += new System.EventHandler(this.gvMain_ColumnPositionChanged);
            this.gvMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvMain_CustomColumnDisplayText);
            // 
            // pnlExit
            // 
            this.pnlExit.Controls.Add(this.lb_MainText);
            this.pnlExit.Controls.Add(this.pnlButtonExit);
            this.pnlExit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExit.Location = new System.Drawing.Point(0, 544);
            this.pnlExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlExit.Name = "pnlExit";
            this.pnlExit.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlExit.Size = new System.Drawing.Size(740, 38);
            this.pnlExit.TabIndex = 2;
            // 
            // lb_MainText
            // 
            this.lb_MainText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_MainText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lb_MainText.Location = new System.Drawing.Point(0, 1);
            this.lb_MainText.Name = "lb_MainText";
            this.lb_MainText.Size = new System.Drawing.Size(517, 37);
            this.lb_MainText.TabIndex = 1;
            this.lb_MainText.Text = "      ";
            // 
            // pnlButtonExit
            // 
            this.pnlButtonExit.Controls.Add(this.btn_Save);
            this.pnlButtonExit.Controls.Add(this.btnExit);
            this.pnlButtonExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtonExit.Location = new System.Drawing.Point(517, 1);
            this.pnlButtonExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlButtonExit.Name = "pnlButtonExit";
            this.pnlButtonExit.Size = new System.Drawing.Size(223, 37);
            this.pnlButtonExit.TabIndex = 0;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(39, 0);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(85, 28);
            this.btn_Save.TabIndex = 1;
            this.btn_Save.Text = "保存(&S)";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(130, 0);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 28);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "退出(&Q)";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // Kn_DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(740, 582);
            this.Controls.Add(this.pnlGird);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.pnlExit);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Kn_DataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Kn_DataForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Kn_DataForm_FormClosed);
            this.Load += new System.EventHandler(this.Kn_DataForm_Load);
            this.pnlFilter.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.pnlGird.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            this.mensGridMouseRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            this.pnlExit.ResumeLayout(false);
            this.pnlButtonExit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
