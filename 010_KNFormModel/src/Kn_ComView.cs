/*
 * Runs a combo box above a checkable grid and turns grid rows into delimited submit strings. The
 * setup methods (SetArray, SetComSource, SetGridView, SetDisplayPross) store settings and queue
 * data requests with this control as receiver. ReceiveData moves each reply onto the UI thread and
 * branches on the request ID: 0 binds the combo box, 1 keeps a spare table, 2 builds the grid.
 * Picking a combo entry queues a new ID 2 request. _dt holds the grid table, and branches 0 and 1
 * borrow it only briefly. SetArray must run before an ID 0 reply arrives, and before any error
 * message or empty-grid text is shown, because both need the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using KN_ActionQueue;
using KN_Common;
using KN_Interface;
using KN_ObjectController;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace KN_FormModel
{
    /// <summary>
    /// Kn_ComView类，框架集中的所有数据显示和编辑控件继承于该类
    /// 继承于UserControl类
    /// 继承于Kn_IControl接口
    /// 继承于Kn_IDataSync接口
    /// </summary>
    public partial class Kn_ComView : UserControl, Kn_IControl, Kn_IDataSync
    {
        /// <summary>
        /// 简体中文资源对象
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _Resource = null;
        /// <summary>
        /// comboBox显示属性：显示区域
        /// </summary>
        public string _DisplayMember = string.Empty;
        /// <summary>
        /// comboBox显示属性：值区域
        /// </summary>
        public string _ValueMember = string.Empty;
        //DownContainer--start
        /// <summary>
        /// 默认值数组
        /// 格式为：|Key当前级别值1Or键盘记忆值1,值1|Key当前级别值2OrShu键盘记忆值2,值2|...|N
        /// </summary>
        private List<string[]> _DefaultMember = null;
        /// <summary>
        /// 联动数组
        /// 格式为：|控件名(ComBox)值1#默认值1,控件名(ComBox)值2#默认值2|控件名(ComBox)值3#默认值3,控件名(ComBox)值4#默认值4|...|
        /// </summary>
        private List<string[]> _Linkage = null;
        /// <summary>
        /// 业务ID
        /// </summary>
        public string _Business = String.Empty;
        /// <summary>
        /// 业务参数列表
        /// </summary>
        public Dictionary<string, Type> _ParamList = new Dictionary<string, Type>();
        /// <summary>
        /// 业务参数列表-Grid显示
        /// </summary>
        public Dictionary<string, Type> _GridParamList = new Dictionary<string, Type>();
        /// <summary>
        /// 参数列表
        /// </summary>
        public List<string> _Params = new List<string>();
        /// <summary>
        /// 默认值
        /// </summary>
        private object _DefaultValue = null;
        /// <summary>
        /// 提交数据分隔符
        /// </summary>        
        public string _SplitType = "0";
        /// <summary>
        /// Maps a grid field name to rule text. SetDisplayPross fills it, and
        /// gv_View_CustomColumnDisplayText parses each entry with Kn_CombCmd.GetVerifyFunc when
        /// that column's text is drawn.
        /// </summary>
        private Dictionary<string, string> _DisPlayPross = new Dictionary<string, string>();
        /// <summary>
        /// Grid排除父级数值
        /// </summary>
        public string _GridRemoveCon = string.Empty;
        /// <summary>
        /// gridview数据源
        /// </summary>
        public string _GridSource = string.Empty;
        /// <summary>
        /// Grid第一次加载数据
        /// </summary>
        public DataTable _GridFirstData = null;
        /// <summary>
        /// _GridField数值
        /// </summary>
        public string _ComValue = string.Empty;
        /// <summary>
        /// Grid排除的字段
        /// </summary>
        public string _GridField = string.Empty;
        /// <summary>
        /// gridview数据源2
        /// </summary>
        public DataTable _SpareSource = new DataTable();
        /// <summary>
        /// Set to true only by the four-argument SetGridView. The next ID 2 reply uses it to choose
        /// _SpareSource when its own table has no rows, then clears it whatever happened.
        /// </summary>
        public bool _IsSpare = false;
        /// <summary>
        /// Gridview联动字段值
        /// </summary>
        public string _GridLinkAge = string.Empty;
        /// <summary>
        /// Gridview增加一列
        /// </summary>
        public string _AddGridColumn = string.Empty;
        /// <summary>
        /// Gridview增加下拉列
        /// </summary>
        public string _GridComBoxColumn = string.Empty;
        /// <summary>
        /// Gridview参数值
        /// </summary>
        public List<string> _GridParams = new List<string>();
        /// <summary>
        /// Gridview对应value
        /// </summary>
        public string _GridValueMember = string.Empty;
        /// <summary>
        /// Gridview供显示
        /// </summary>
        public string _GridDisplayMember = string.Empty;
        /// <summary>
        /// Gridview排除同级值
        /// </summary>
        public string _GridExcludeValue = string.Empty;
        /// <summary>
        /// Gridview允许编辑值
        /// </summary>
        public string _GridAllowEdit = string.Empty;
        /// <summary>
        /// Gridview设置列宽
        /// </summary>
        public string _GridColumnWidth = string.Empty;
        /// <summary>
        /// Gridview选中值
        /// </summary>
        public List<string> _GridSubmitfield = new List<string>();
        /// <summary>
        /// Gridview选中值，用于判断输入的数据是否为小数
        /// </summary>
        public bool _GridVerifyCellValue = false;
        //DownContainer--end

        //AddAndRemoveSelection--start
        /// <summary>
        /// 是否能操作
        /// </summary>
        private bool _AllowUpdate = true;
        /// <summary>
        /// 是否生成选择框
        /// </summary>
        public bool _AddSelection = true;
        /// <summary>
        /// 是否已经生成选择框
        /// </summary>
        public bool _HaveCheck = false;
        //AddAndRemoveSelection--end

        private Dictionary<string, string> _ProductID = new Dictionary<string, string>();
        private List<string> _NameList = new List<string>();
        /// <summary>
        /// ReceiveData appends each worker thread it starts to this list.
        /// </summary>
        private List<Thread> threads = new List<Thread>();
        /// <summary>
        /// The grid's current table. ID 2 replies replace it, AddData edits it, and the ID 0 and 1
        /// branches of ReceiveData put the previous table back after borrowing it.
        /// </summary>
        public DataTable _dt = new DataTable();


        /// <summary>
        /// Only creates the designer controls. Data arrives later through the Set* methods and
        /// ReceiveData.
        /// </summary>
        public Kn_ComView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callback for queued requests. errorMsg is not read. Only GetData replies are handled,
        /// and requestID picks the branch: 0 combo source, 1 spare grid source, 2 grid source.
        /// </summary>
        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // The worker thread does almost nothing except call Invoke. That call waits until the
            // UI thread has run the delegate, so the reply is applied on the thread that owns the
            // controls.
            Thread t = new Thread(delegate()
            {
                try
                {
                    switch (module)
                    {
                        case SqlExModule.GetData:
                            // Every branch touches controls or the tables bound to them, so all of
                            // it runs inside Invoke.
                            this.Invoke(new Action(delegate()
                            {
                                // The incoming table is written into _dt first. The old grid table
                                // is kept here so that the ID 0 and ID 1 branches can restore it,
                                // while the ID 2 branch keeps the new one.
                                DataTable gridTable = _dt;
                                _dt = (DataTable)data;

                                //DownContainer--start
                                if (requestID == 0)
                                {
                                    //给DataTable进行老数据处编辑--start
                                    List<string> removeColumns = new List<string>();
                                    // Column names are gathered first and removed afterwards,
                                    // because removing a column while enumerating Columns would
                                    // break the enumerator. Example: columns ID, Name and Code
                                    // with _DisplayMember "Name" and _ValueMember "ID" leave only
                                    // ID and Name.
                                    foreach (DataColumn col in _dt.Columns)
                                    {
                                        if (col.ColumnName != _DisplayMember && col.ColumnName != _ValueMember)
                                        {
                                            removeColumns.Add(col.ColumnName);
                                        }
                                    }
                                    for (int i = 0; i < removeColumns.Count; i++)
                                    {
                                        _dt.Columns.Remove(removeColumns[i]);
                                    }
                                    //给DataTable进行老数据处编辑--end

                                    if (_DefaultMember.Count() != 0)
                                    {
                                        // Each df is a pair parsed by SetArray: df[0] is the value
                                        // and df[1] is the display text, and "NULL" becomes an
                                        // empty string. Every row is inserted at index 0, so
                                        // defaults A then B end up as B, A, followed by the
                                        // fetched rows.
                                        foreach (string[] df in _DefaultMember)
                                        {
                                            DataRow dr = _dt.NewRow();
                                            if (_dt.Columns.Contains(_ValueMember))
                                            {
                                                dr[_ValueMember] = (df[0] == "NULL" ? "" : df[0]);
                                            }
                                            if (_dt.Columns.Contains(_DisplayMember))
                                            {
                                                dr[_DisplayMember] = (df[1] == "NULL" ? "" : df[1]);
                                            }
                                            _dt.Rows.InsertAt(dr, 0);
                                        }
                                    }
                                    // Binding DisplayMember, ValueMember and DataSource can raise
                                    // SelectedValueChanged. The flag makes
                                    // cb_Name_SelectedValueChanged ignore those events instead of
                                    // queuing a grid request for each one.
                                    _AllowUpdate = false;
                                    cb_Name.DisplayMember = _DisplayMember;
                                    cb_Name.ValueMember = _ValueMember;
                                    cb_Name.DataSource = _dt;
                                    _AllowUpdate = true;
                                    // The combo box keeps the new table as its own source, and _dt
                                    // goes back to being the grid table.
                                    _dt = gridTable;
                                    // This runs after _AllowUpdate is true again, so changing the
                                    // selection here goes through the normal handler and queues a
                                    // grid reload.
                                    if (_DefaultValue != null)
                                    {
                                        cb_Name.SelectedValue = _DefaultValue;
                                    }
                                }
                                else if (requestID == 1)
                                {
                                    // The spare table is only stored here. It is used only if a
                                    // later ID 2 reply comes back empty while _IsSpare is still
                                    // set.
                                    _SpareSource = _dt;
                                    _dt = gridTable;
                                }
                                else if (requestID == 2)
                                {                                    
                                    // The fallback applies only when both conditions hold. A
                                    // non-empty reply is always used as it came.
                                    if (_IsSpare)
                                    {
                                        if (_dt.Rows.Count==0)
                                            _dt = _SpareSource;
                                    }
                                    _IsSpare = false;
                                    // The copy is taken before SetGridColumn trims columns and
                                    // filters rows. SetExcludeRow later rebuilds the grid from
                                    // this full copy, and it relies on the "Rate" column still
                                    // being there.
                                    _GridFirstData = _dt.Copy();
                                    // From here on, SetGridColumn binds this same _dt instance to
                                    // the grid.
                                    SetGridColumn(gv_View, _dt);
                                    //增加选择框--start
                                    if (_AddSelection)
                                    {
                                        _HaveCheck = true;
                                        Kn_GridCheckBox multiSelection = new Kn_GridCheckBox(gv_View);
                                        multiSelection.CheckMarkColumn.VisibleIndex = 0;
                                        _AddSelection = false;
                                    }
                                    //增加选择框--end
                                    Kn_GridStyle.ColSet(gv_View);
                                }
                                //DownContainer--end
                            }));
                            // The break ends the GetData case. It sits outside the delegate, so it
                            // does not wait for the UI work to finish.
                            break;
                        // Insert replies get no handling.
                        case SqlExModule.InsertData:
                            break;
                    }
                }
                catch (System.Exception ex)
                {
                }
            });
            // As a background thread, the worker does not keep the process alive when the
            // application exits.
            t.IsBackground = true;
            t.Start();
            threads.Add(t);
        }

        //DownContainer--start
        public void SetGridColumn(GridView _gview, DataTable _data)
        {
            // Turns off the filter panel, group panel, row indicator and focused-cell highlight,
            // and stops columns from being stretched to fit, so the widths set below are kept.
            _gview.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            _gview.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Default;
            _gview.OptionsView.ColumnAutoWidth = false;
            _gview.OptionsView.ShowGroupPanel = false;
            _gview.OptionsView.ShowIndicator = false;
            _gview.OptionsSelection.EnableAppearanceFocusedCell = false;//去除焦点
            List<string> removeColumns = new List<string>();
            List<string> keepColumns = new List<string>();
            // Chooses which columns to keep. If _GridDisplayMember holds several ';'-separated
            // names, all of them are kept plus _GridValueMember. Otherwise _GridValueMember is
            // split and _GridDisplayMember is added. Example: display "Name;Code" and value "ID"
            // keep Name, Code and ID. Display "Name" and value "ID;Code" keep ID, Code and Name.
            if (_GridDisplayMember.Split(';').ToList().Count() > 1)
            {
                keepColumns = _GridDisplayMember.Split(';').ToList();
                keepColumns.Add(_GridValueMember);
            }
            else
            {
                keepColumns = _GridValueMember.Split(';').ToList();
                keepColumns.Add(_GridDisplayMember);
            }
            // As in ReceiveData, columns are collected first and removed after the loop. This
            // changes the table passed in, which is the same _dt object.
            foreach (DataColumn col in _data.Columns)
            {
                if (!keepColumns.Contains(col.ColumnName))
                {
                    removeColumns.Add(col.ColumnName);
                }
            }
            for (int i = 0; i < removeColumns.Count; i++)
            {
                _data.Columns.Remove(removeColumns[i]);
            }

            //处理页面提交返回数据把自身传进去过滤——start
            if (_ComValue != string.Empty && _GridField != string.Empty)
            {
                // Drops rows whose _GridField equals the value stored by SetExcludeRow. Single
                // quotes are doubled so the filter expression still parses. Example: _ComValue
                // "O'N" gives Code='O''N'. The matches are collected by Select before any removal,
                // so removing them by reference is stable.
                DataRow[] drlist = _data.Select(_GridField + "='" + _ComValue.Replace("'", "''") + "'");
                for (int i = 0; i < drlist.Count(); i++)
                {
                    _data.Rows.Remove(drlist[i]);
                }
            }
            //处理页面提交返回数据把自身传进去过滤——end

            //增加额外列显示--start
            if (_AddGridColumn != string.Empty)
            {
                // Adds a text column named by _AddGridColumn and fills every row with the fixed
                // text "主力合约". GetRealityValue turns that text back into "1" when it is submitted.
                _data.Columns.Add(_AddGridColumn, typeof(string));
                for (int i = 0; i < _data.Rows.Count; i++)
                {
                    _data.Rows[i][_AddGridColumn] = "主力合约";
                }
            }
            //增加额外列显示--end

            _gview.GridControl.DataSource = _data;

            // Every column gets a checked-list filter popup. Only columns that
            // Kn_DataConstant._FieldNameMap knows are made read-only (unless named in
            // _GridAllowEdit), resized and given a caption. Other columns keep the grid's default
            // caption and stay editable.
            foreach (DataColumn dc in _data.Columns)
            {
                _gview.Columns[dc.ColumnName].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                if (Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName) != null)
                {
                    if (!_GridAllowEdit.Split(';').ToList().Contains(dc.ColumnName))
                        _gview.Columns[dc.ColumnName].OptionsColumn.AllowEdit = false;
                    if (_GridColumnWidth != string.Empty)
                    {
                        // _GridColumnWidth holds "column|width" pairs split by ';'. Example:
                        // "Name|120;Code|80" makes the Name column 120 wide. A pair without '|' or
                        // with a non-numeric width throws here.
                        foreach (string s in _GridColumnWidth.Split(';').ToList())
                        {
                            if (s.Split('|')[0] == dc.ColumnName)
                            {
                                _gview.Columns[dc.ColumnName].Width = Convert.ToInt32(s.Split('|')[1]);
                            }
                        }
                    }
                    _gview.Columns[dc.ColumnName].Caption = Kn_DataConstant._FieldNameMap.GetField(dc.ColumnName).FieldCaption;
                }
            }

            //增加下拉列
            if (_GridComBoxColumn != string.Empty)
            {
                // Gives the named column a drop-down editor with two items whose Text is "所有合约" or
                // "主力合约" and whose Value is "0" or "1". DisableTextEditor allows only picking from
                // the list. The two handlers decide what actually gets stored in the cell.
                RepositoryItemComboBox rciCob = new RepositoryItemComboBox();
                _gview.Columns[_GridComBoxColumn].ColumnEdit = rciCob;
                // The grid source was set to _data above, so this reads back the same table. The
                // added "value" and "text" columns start empty.
                _data = (DataTable)_gview.GridControl.DataSource;
                _data.Columns.Add("value", typeof(int));
                _data.Columns.Add("text", typeof(string));
                CboItemEntity cif = new CboItemEntity();
                cif.Text = "所有合约";
                cif.Value = "0";
                CboItemEntity cmf = new CboItemEntity();
                cmf.Text = "主力合约";
                cmf.Value = "1";
                rciCob.Items.Add(cif);
                rciCob.Items.Add(cmf);
                rciCob.TextEditStyle = TextEditStyles.DisableTextEditor;
                rciCob.SelectedIndexChanged += new EventHandler(repositoryCob_SelectedIndexChanged);
                rciCob.ParseEditValue += new ConvertEditValueEventHandler(repositoryCob_ParseEditValue);

            }
            
        }

        /// <summary>
        /// Item shown in the grid's drop-down. The editor shows an item by its ToString, so the
        /// list displays Text.
        /// </summary>
        public class CboItemEntity
        {
            private Object _text = 0;
            private Object _Value = "";

            public object Text
            {
                get { return _text; }
                set { _text = value; }
            }
            public object Value
            {
                get { return _Value; }
                set { _Value = value; }
            }

            /// <summary>
            /// 重写tostring方法，转为text的toString值
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return Text.ToString();
            }


        }
        /// <summary>
        /// The chosen item is turned into its string, which is its Text, and Handled stops the
        /// editor's own conversion. The cell therefore stores "所有合约" or "主力合约", which
        /// GetRealityValue maps back to "0" or "1". A null value skips this and uses the default
        /// parsing.
        /// </summary>
        private void repositoryCob_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            if (e.Value == null) return;
            e.Value = e.Value.ToString();
            e.Handled = true;
        }

        /// <summary>
        /// The editing value is converted to a string and written back, so the cell holds plain
        /// text instead of the item object.
        /// </summary>
        private void repositoryCob_SelectedIndexChanged(object sender, EventArgs e)
        {
            string id = gv_View.EditingValue.ToString();//获取选中的值
            //通过gridview获取表格MainView对象
            GridView view = gv_View.GridControl.MainView as GridView;
            int rowindex = view.GetDataSourceRowIndex(view.FocusedRowHandle);
            gv_View.EditingValue = id;//设置值使地址value不变
        }



        /// <summary>
        /// An empty business ID hides the label and combo panel and stretches the grid over the
        /// space. Example: the designer heights 269 and 36 give a 305-high grid at (0,0). Any other
        /// ID sets the label text, records the parameter types and queues the combo data request
        /// with ID 0.
        /// </summary>
        public void SetComSource(string labelName, string business, List<string> paramList, Dictionary<string, string> fieldValue)
        {
            if (business == "")
            {
                panel1.Visible = false;
                gc_Main.Location = new Point(0, 0);
                gc_Main.Size = new Size(gc_Main.Size.Width, gc_Main.Height + panel1.Height);
            }
            else
            {
                _Business = business;
                _Params = paramList;
                label1.Text = labelName;
                // Rebuilt on every call. Dictionary.Add throws if paramList repeats a name.
                _ParamList.Clear();
                if (paramList != null)
                {
                    foreach (string s in paramList)
                    {
                        _ParamList.Add(s, Kn_DataConstant._FieldNameMap.GetFieldType(s));
                    }
                }

                // The request is queued from a background thread after a 100 ms pause, so this
                // method returns straight away.
                Thread t2 = new Thread(delegate()
                {
                    Thread.Sleep(100);
                    Kn_QueueCore.EnqueueSingle(_Business, _ParamList, fieldValue, this, SqlExModule.GetData, 0);
                });
                t2.IsBackground = true;
                t2.Start();

            }
        }
        /// <summary>
        /// Chooses the resource strings for the configured language. For any language other than
        /// Chinese or English, _Resource stays null, and the error message and empty-grid text that
        /// read it then have no strings. The two strings are parsed into lists by
        /// Kn_CombCmd.AnalyticComBoxParam, and ReceiveData reads the default list when the ID 0
        /// reply arrives.
        /// </summary>
        public void SetArray(string defaultMember, string linkage)
        {
            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                this._Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                this._Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }
            _DefaultMember = Kn_CombCmd.AnalyticComBoxParam(defaultMember);
            _Linkage = Kn_CombCmd.AnalyticComBoxParam(linkage);
        }
        /// <summary>
        /// Parses "field rule;field rule;..." into _DisPlayPross. An entry must split into exactly
        /// two parts on a single space. Example: "Rate x" is kept and "Rate x y" is skipped. Empty
        /// entries are skipped too, and a repeated field name makes Dictionary.Add throw.
        /// </summary>
        public void SetDisplayPross(string gridAnalysis)
        {
            string[] arryPross = gridAnalysis.Split(';');
            _DisPlayPross.Clear();
            foreach (string s in arryPross)
            {
                if (s == string.Empty) continue;
                string[] key = s.Split(' ');
                if (key.Count() == 2)
                    _DisPlayPross.Add(key[0], key[1]);
            }
        }

        /// <summary>
        /// The value and field are stored first, so they also filter every later grid reload in
        /// SetGridColumn. This method then rebuilds the grid from a copy of the first loaded data,
        /// dropping matching rows and setting "Rate" to "0" on the others. If no ID 2 reply has
        /// arrived yet, nothing else happens.
        /// </summary>
        public void SetExcludeRow(string value, string field)
        {
            _ComValue = value;
            _GridField = field;
            if (_GridFirstData == null) return;
            DataTable dt = _GridFirstData.Copy();
            int total = dt.Rows.Count;
            List<int> exclude = new List<int>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string val = dt.Rows[i][field].ToString();
                // With an empty value the method returns on the first row and the grid is left
                // unchanged. It only gets past this check when the table has no rows, and then an
                // empty copy is bound.
                if (value == string.Empty) return;
                if (val == value)
                {
                    //记录要删除的行
                    exclude.Add(i);
                    // Matched rows are removed below, so their "Rate" value is never shown
                    // whatever this line does.
                    if (i != total - 1)
                    {
                        dt.Rows[i]["Rate"] = "0";
                    }
                }
                else
                { //设置值
                    dt.Rows[i]["Rate"] = "0";
                }
            }
            //真正的删除行
            for (int i = exclude.Count - 1; i >= 0; i--)
            {
                dt.Rows.RemoveAt(exclude[i]);
            }
            // A new copy is bound here, so the grid no longer shows the _dt instance that AddData
            // edits.
            gv_View.GridControl.DataSource = dt;

        }
        /// <summary>
        /// Works only when _GridVerifyCellValue is set. A value that decimal.TryParse rejects shows
        /// the localized error and resets the cell in the column named by the whole _GridAllowEdit
        /// string to "0". That reset raises this event again with "0", which parses, so it does not
        /// loop.
        /// </summary>
        private void gv_Main_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (_GridVerifyCellValue)
            {
                decimal d;
                if (!decimal.TryParse(e.Value.ToString(), out d))
                {
                    MessageBox.Show(_Resource.GetString("Kn_RateError"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    gv_View.SetRowCellValue(e.RowHandle, _GridAllowEdit, "0");
                }
            }
        }


        /// <summary>
        /// Queues two requests right away: the spare source with ID 1 and the main source with ID
        /// 2. The empty-reply fallback in ReceiveData only sees the spare table if the ID 1 reply
        /// is handled before the ID 2 reply. Both use the same parameter map and field values.
        /// </summary>
        public void SetGridView(string gridSource, string gridSpareSource, List<string> gridParams, Dictionary<string, string> fieldValue)
        {
            _IsSpare = true;
            _GridSource = gridSource;
            _GridParams = gridParams;
            _GridParamList.Clear();
            if (gridParams != null)
            {
                foreach (string s in gridParams)
                {
                    _GridParamList.Add(s, Kn_DataConstant._FieldNameMap.GetFieldType(s));
                }
            }
            //获取备用数据
            Kn_QueueCore.EnqueueSingle(gridSpareSource, _GridParamList, fieldValue, this, SqlExModule.GetData, 1);

            //获取正常数据
            Kn_QueueCore.EnqueueSingle(gridSource, _GridParamList, fieldValue, this, SqlExModule.GetData, 2);

            // Lets typing in the combo box complete against its bound list items.
            cb_Name.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cb_Name.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
        /// <summary>
        /// Same as the four-argument overload but without a spare source. The ID 2 request is
        /// queued after a 100 ms pause on a background thread. _IsSpare is not changed here.
        /// </summary>
        public void SetGridView(string gridSource, List<string> gridParams, Dictionary<string, string> fieldValue)
        {
            _GridSource = gridSource;
            _GridParams = gridParams;
            _GridParamList.Clear();
            if (gridParams != null)
            {
                foreach (string s in gridParams)
                {
                    _GridParamList.Add(s, Kn_DataConstant._FieldNameMap.GetFieldType(s));
                }
            }
            Thread t3 = new Thread(delegate()
            {
                Thread.Sleep(100);
                Kn_QueueCore.EnqueueSingle(gridSource, _GridParamList, fieldValue, this, SqlExModule.GetData, 2);
            });
            t3.IsBackground = true;
            t3.Start();
            cb_Name.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cb_Name.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
        //DownContainer--end






        //AddAndRemoveSelection--start
        public string GetRealityValue()
        {
            // Builds the submit string from checked rows only. The fields in _GridSubmitfield are
            // joined with _ParamSplitChar, and each row ends with _ParamSplitChar4 when _SplitType
            // is "0", or has quoted values and ends with "," when it is "1". Example with "1",
            // fields A and B, one checked row x,y: "'x'"+sep+"'y'," trimmed to "'x'"+sep+"'y'".
            string returnVal = string.Empty;
            string removeVal = string.Empty;
            if (_GridRemoveCon != string.Empty)
            {
                // _GridRemoveCon names a Kn_ComBox anywhere on the form. Its current value is left
                // out of the result. If no control has that name, indexing [0] throws, and a
                // control of another type fails the cast.
                Control myControl = this.FindForm().Controls.Find(_GridRemoveCon, true)[0];
                Kn_ComBox comCon = (Kn_ComBox)myControl;
                removeVal = comCon.GetRealityValue();
            }
            for (int i = 0; i < gv_View.RowCount; i++)
            {
                // A row counts as checked unless its check cell shows an empty string or "False".
                if (gv_View.GetRowCellValue(i, "CheckMarkSelection").ToString() != "" && gv_View.GetRowCellValue(i, "CheckMarkSelection").ToString() != "False")
                {
                    for (int j = 0; j < _GridSubmitfield.Count; j++)
                    {
                        if (_SplitType.Equals("0"))
                        {
                            string val = gv_View.GetRowCellValue(i, _GridSubmitfield[j]).ToString();
                            // Drop-down texts stored by repositoryCob_ParseEditValue, and the
                            // fixed text from _AddGridColumn, are turned back into their codes "0"
                            // and "1" before being compared and appended.
                            switch (val)
                            {
                                case "所有合约":
                                    val = "0";
                                    break;
                                case "主力合约":
                                    val = "1";
                                    break;
                            }
                            // A skipped value drops only the value. The field separator after it
                            // is still appended.
                            if (removeVal != string.Empty)
                            {
                                if (removeVal != val)
                                {
                                    returnVal += val;
                                }
                            }
                            else
                            {
                                returnVal += val;
                            }
                        }
                        else if (_SplitType.Equals("1"))
                        {
                            string val = gv_View.GetRowCellValue(i, _GridSubmitfield[j]).ToString();
                            switch (val)
                            {
                                case "所有合约":
                                    val = "0";
                                    break;
                                case "主力合约":
                                    val = "1";
                                    break;
                            }

                            if (removeVal != string.Empty)
                            {
                                if (removeVal != val)
                                {
                                    returnVal = returnVal + "'" + val + "'";
                                }
                            }
                            else
                            {
                                returnVal = returnVal + "'" + val + "'";
                            }
                        }
                        // The separator goes between fields, never after the last one. The row
                        // terminator is added below.
                        if (j != _GridSubmitfield.Count - 1)
                            returnVal += Kn_DataMemory._ParamSplitChar;
                    }
                    if (_SplitType.Equals("0"))
                    {
                        returnVal += Kn_DataMemory._ParamSplitChar4;
                    }
                    else if (_SplitType.Equals("1"))
                    {
                        returnVal += ",";
                    }
                }
            }
            if (returnVal == "")
                return string.Empty;
            else
            {
                // Drops only the final character, so the last row terminator is fully removed only
                // when _ParamSplitChar4 is one character long.
                returnVal = returnVal.Substring(0, returnVal.Length - 1);
                return returnVal;
            }

        }

        /// <summary>
        /// Interface member with an empty body, so a value passed here changes nothing.
        /// </summary>
        public void SetRealityValue(object value)
        {
        }

        /// <summary>
        /// value must be a Dictionary&lt;string,string&gt;, and nameList[0] is the key column. Rows
        /// whose key matches get every nameList column overwritten from the dictionary, and no row
        /// is added. Otherwise a new row takes every non-empty entry. Example: nameList [Code,
        /// Rate] and {Code:"A", Rate:"5"} update row A, or add it if missing. A dictionary with
        /// only empty values adds nothing.
        /// </summary>
        public void AddData(object value,List<string> nameList)
        {
            DataRow Row = _dt.NewRow(); //加入新列
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic = (Dictionary<string, string>)value;
            int num = 0;
            bool b = true;
            
            for (int i=0;i<_dt.Rows.Count;i++)
            {
                // Throws KeyNotFoundException if the dictionary has no entry for nameList[0].
                if (_dt.Rows[i][nameList[0]].ToString() == dic[nameList[0]].ToString())
                {
                    for (int j = 0; j < nameList.Count; j++)
                    {
                        _dt.Rows[i][nameList[j]] = dic[nameList[j]];
                        b = false;
                    }                    
                }
            }
            if (b)
            {
                foreach (KeyValuePair<string, string> pair in dic)
                {
                    if(pair.Value=="")
                    {
                    }
                    else
                    {
                        // Each key must be a column of _dt, or the indexer throws.
                        Row[pair.Key] = pair.Value;
                        num++;
                    }
                }
            }
            // The update path also ends here, because num stays 0. Those changes are made in _dt
            // in place, without assigning DataSource again.
            if (num == 0) return;
            _dt.Rows.Add(Row);
            //该DataGridView的DataSource元素的DataSource为dt
            gc_Main.DataSource = _dt;
        }

        /// <summary>
        /// Checked rows are collected by handle first and removed afterwards. Removing rows inside
        /// the index loop would shift the handles still to be read. Each row is removed from its
        /// own table, whichever table the grid is bound to.
        /// </summary>
        public void DelData()
        {
            List<DataRow> list = new List<DataRow>();
            for (int i = 0; i < gv_View.RowCount; i++)
            {
                if (gv_View.GetRowCellValue(i, "CheckMarkSelection").ToString() != "" && gv_View.GetRowCellValue(i, "CheckMarkSelection").ToString() != "False")
                {
                    list.Add(gv_View.GetDataRow(i));
                }
            }

            foreach (DataRow a in list)
            {
                a.Table.Rows.Remove(a);
            }
        }
        //AddAndRemoveSelection--end




        public string GetKeyRealityValue()
        {
            // Unlike GetRealityValue, this serializes every row, checked or not, using the same
            // separators and quoting for _SplitType "0" and "1", and the same one-character trim
            // at the end.
            string returnVal = string.Empty;
            if (_GridExcludeValue == string.Empty)
            {
                for (int i = 0; i < gv_View.RowCount; i++)
                {
                    for (int j = 0; j < _GridSubmitfield.Count; j++)
                    {
                        if (_SplitType.Equals("0"))
                        {
                            returnVal += gv_View.GetRowCellValue(i, _GridSubmitfield[j]);
                        }
                        else if (_SplitType.Equals("1"))
                        {
                            returnVal += ("'" + gv_View.GetRowCellValue(i, _GridSubmitfield[j]) + "'");
                        }
                        if (j != _GridSubmitfield.Count - 1)
                            returnVal += Kn_DataMemory._ParamSplitChar;
                    }
                    if (_SplitType.Equals("0"))
                    {
                        returnVal += Kn_DataMemory._ParamSplitChar4;
                    }
                    else if (_SplitType.Equals("1"))
                    {
                        returnVal += ",";
                    }
                }
            }
            else
            {
                // With exclusions set, it reads from a copy of the bound table, so the rows shown
                // in the grid are not changed.
                DataTable dt = (DataTable)gv_View.GridControl.DataSource;
                DataTable dt1 = dt.Copy();
                List<string> excludeArry = new List<string>();
                // _GridExcludeValue holds "column|value" pairs split by ';'. Both sides are
                // compared as decimals, so "Rate|0" also removes rows holding "0.00". A pair
                // without '|', or text that is not numeric, throws here.
                foreach (string s in _GridExcludeValue.Split(';'))
                {
                    string[] single = s.Split('|');
                    if (single == null) continue;
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        if (Convert.ToDecimal(dt1.Rows[i][single[0]]) == Convert.ToDecimal(single[1]))
                        {
                            // Removing row i moves the next row into slot i. Stepping i back
                            // checks that row too, so back-to-back matches are all removed.
                            dt1.Rows.RemoveAt(i);
                            i--;
                        }
                    }
                }
                // Commits pending changes before the copy's rows are read below.
                dt1.AcceptChanges();


                // Same layout as the first branch, but it reads the remaining rows of the copy
                // instead of the grid cells.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    for (int j = 0; j < _GridSubmitfield.Count; j++)
                    {
                        if (_SplitType.Equals("0")) returnVal += (dt1.Rows[i][_GridSubmitfield[j]]);
                        else if (_SplitType.Equals("1")) returnVal += ("'" + dt1.Rows[i][_GridSubmitfield[j]] + "'");
                        if (j != _GridSubmitfield.Count - 1)
                            returnVal += Kn_DataMemory._ParamSplitChar;
                    }
                    if (_SplitType.Equals("0"))
                    {
                        returnVal += Kn_DataMemory._ParamSplitChar4;
                    }
                    else if (_SplitType.Equals("1"))
                    {
                        returnVal += ",";
                    }
                }
            }

            if (returnVal == "")
                return string.Empty;
            else
            {
                returnVal = returnVal.Substring(0, returnVal.Length - 1);
                return returnVal;
            }
        }

        /// <summary>
        /// Does nothing while ReceiveData is binding the combo box. Otherwise the grid source is
        /// queried again with ID 2, using _GridLinkAge as the parameter name and the selected value
        /// as its value. OrgID is added from Kn_DataMemory only when the grid parameters include
        /// it.
        /// </summary>
        private void cb_Name_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!_AllowUpdate) return;
            Dictionary<string, string> key = new Dictionary<string, string> { { _GridLinkAge, cb_Name.SelectedValue.ToString() } };
            if (_GridParamList.ContainsKey("OrgID"))
            {
                key.Add("OrgID", Kn_DataMemory._OrgID);
            }
            Kn_QueueCore.EnqueueSingle(_GridSource, _GridParamList, key, this, SqlExModule.GetData, 2);
        }

        /// <summary>
        /// Interface member with an empty body. Field values passed here change nothing.
        /// </summary>
        public void UpdateData(Dictionary<string, string> fieldValue) 
        {
        }

        /// <summary>
        /// Copies the clicked row into form controls named like the grid columns. Text boxes get
        /// the value after the rules in their _Analysis string have been applied, and Kn_ComBox
        /// controls get the raw text. If a column has no matching control, the method returns, so
        /// columns after it are not copied.
        /// </summary>
        private void gv_View_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            //先获取当前行值
            DataRow row = gv_View.GetDataRow(gv_View.FocusedRowHandle);
            DataTable dt = (DataTable)gv_View.GridControl.DataSource;
            foreach (object dc in dt.Columns)
            {
                string displayName = dc.ToString();
                // Searches the whole form, nested containers included, not just this control.
                Control[] myControl = this.FindForm().Controls.Find(displayName,true);
                if (myControl.Count() == 0) return;
                for (int i = 0; i < myControl.Count(); i++)
                {
                    if (myControl[i] is Kn_TextBox)
                    {
                        Kn_TextBox txtCon = (Kn_TextBox)(this.FindForm().Controls.Find(displayName, true)[0]);
                        string val = row[displayName].ToString();
                        Dictionary<string, List<string>> rule = new Dictionary<string, List<string>>();
                        if (txtCon._Analysis != string.Empty)
                        {
                            rule = Kn_CombCmd.GetVerifyFunc(txtCon._Analysis);
                        }
                        // Rules run in the dictionary's key order, and each one works on the
                        // output of the one before.
                        foreach (string s in rule.Keys)
                        {
                            switch (s)
                            {
                                case "RateNumberRide":
                                    double d = Convert.ToDouble(rule[s][0]);
                                    // The first rule argument is converted to double and passed
                                    // with the text to Kn_FuncCenter, and its result replaces the
                                    // text.
                                    val = Kn_FuncCenter.RateNumberRide(val.ToString(), d).ToString();
                                    break;
                                case "RateNumberDivide":
                                    double d1 = Convert.ToDouble(rule[s][0]);
                                    val = Kn_FuncCenter.RateNumberDivide(val.ToString(), d1).ToString();
                                    break;
                                case "Encrypt":
                                    StringBuilder sb = new StringBuilder();
                                    // The native call writes into the StringBuilder and returns
                                    // the length used, so only the first rt characters are kept.
                                    int rt = KN_Interface.Kn_Interface.KN_Encrypt(val.ToString(), val.ToString().Length, Kn_DataMemory._EncryptSeed, Kn_DataMemory._EncryptSeed.Length, sb);
                                    val = sb.ToString(0, rt);
                                    break;
                                case "Decrypt":
                                    StringBuilder sbDTR = new StringBuilder();
                                    int rtDTR = KN_Interface.Kn_Interface.KN_Decrypt(val.ToString(), val.ToString().Length, Kn_DataMemory._EncryptSeed, Kn_DataMemory._EncryptSeed.Length, sbDTR);
                                    val = sbDTR.ToString(0, rtDTR);
                                    break;
                                case "MamrKet":
                                    // Splits on '|' and puts each part on its own line, then cuts
                                    // the final two characters, which is the trailing
                                    // Environment.NewLine on Windows. Example: "a|b" becomes
                                    // "a\r\nb".
                                    string[] av = val.ToString().Split('|');
                                    string cont = string.Empty;
                                    for (int k = 0; k < av.Count(); k++)
                                    {
                                        cont += av[k] + Environment.NewLine;
                                    }
                                    val = cont.Substring(0, cont.Length - 2);
                                    break;
                                case "AccountPassword":
                                    // This rule ignores the row value and copies the text of the
                                    // form control named "AccountPassword".
                                    val = this.FindForm().Controls.Find("AccountPassword", true)[0].Text;
                                    break;
                            }
                        }
                        txtCon.Text = val;
                    }
                    if (myControl[i] is Kn_ComBox)
                    {
                        Kn_ComBox cbc = (Kn_ComBox)(this.FindForm().Controls.Find(displayName, true)[0]);
                        cbc.Text = row[displayName].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the text shown in the cell. The stored value, which GetRealityValue
        /// submits, stays the same. Columns without an entry in _DisPlayPross are skipped. The
        /// rules are the same ones gv_View_RowClick applies, except the newline and password rules.
        /// </summary>
        private void gv_View_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e == null) return;
            Dictionary<string, List<string>> rule = new Dictionary<string, List<string>>();
            if (_DisPlayPross.ContainsKey(e.Column.FieldName)) rule = Kn_CombCmd.GetVerifyFunc(_DisPlayPross[e.Column.FieldName]);
            else return;
            foreach (string s in rule.Keys)
            {
                switch (s)
                {
                    case "RateNumberRide":
                        double d = Convert.ToDouble(rule[s][0]);
                        e.DisplayText = Kn_FuncCenter.RateNumberRide(e.Value.ToString(), d).ToString();
                        break;
                    case "RateNumberDivide":
                        double d1 = Convert.ToDouble(rule[s][0]);
                        e.DisplayText = Kn_FuncCenter.RateNumberDivide(e.Value.ToString(), d1).ToString();
                        break;
                    case "Encrypt":
                        StringBuilder sb = new StringBuilder();
                        int rt = KN_Interface.Kn_Interface.KN_Encrypt(e.Value.ToString(), e.Value.ToString().Length, Kn_DataMemory._EncryptSeed, Kn_DataMemory._EncryptSeed.Length, sb);
                        e.DisplayText = sb.ToString(0, rt);
                        break;
                    case "Decrypt":
                        StringBuilder sbDTR = new StringBuilder();
                        int rtDTR = KN_Interface.Kn_Interface.KN_Decrypt(e.Value.ToString(), e.Value.ToString().Length, Kn_DataMemory._EncryptSeed, Kn_DataMemory._EncryptSeed.Length, sbDTR);
                        e.DisplayText = sbDTR.ToString(0, rtDTR);
                        break;
                }
            }
        }

        #region "绘制空白信息"
        /// <summary>
        /// Draws a message over an empty grid: the loading text while no columns exist, which means
        /// no ID 2 reply has been bound yet, and the no-data text when there are columns but no
        /// rows.
        /// </summary>
        private void gv_View_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            string emptyMessage = string.Empty;
            if (gv_View.Columns.Count == 0)
            {
                emptyMessage = _Resource.GetString("Kn_LoadingData");
            }
            else if (gv_View.RowCount == 0)
            {
                emptyMessage = _Resource.GetString("Kn_NoFundData");
            }


            if (emptyMessage == string.Empty) return;
            Font msgFont = Kn_FuncCenter.GetFont(_Resource.GetString("Kn_YaHei"), 15, true, false, false, false);
            Size sz = e.Graphics.MeasureString(emptyMessage, msgFont).ToSize();
            // Centres the text in the grid area. Example: bounds at (0,0) sized 200x100 with text
            // measured at 80x20 give the origin (60,40). The width and height stay those of the
            // full bounds, so the text is not clipped.
            Rectangle r = new Rectangle(e.Bounds.Left + ((e.Bounds.Width) / 2) - (sz.Width / 2),
                 e.Bounds.Top + ((e.Bounds.Height) / 2) - (sz.Height / 2),
                 e.Bounds.Width, e.Bounds.Height);
            e.Graphics.DrawString(emptyMessage, msgFont, Brushes.LightGray, r);
        }
        #endregion

        //Kn_IComControl--start
        public bool DataSuccess()
        {
            // Always reports success. Nothing in this class tracks load failures.
            return true;
        }

        public bool IsDestroyed()
        {
            // Always reports the control as not destroyed.
            return false;
        }
        //Kn_IComControl--end
    }
}
