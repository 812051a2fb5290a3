/*
 * A modal dialog for choosing the order, visibility and text alignment of a list's columns. On
 * Load it builds _ThisData from a copy of _Style: visible columns sorted by ColShowIndex, then
 * hidden ones. Columns with no field-name mapping, or whose _DataDefine entry has a "visible" key,
 * are left out. The move buttons swap whole rows, while the bulk buttons and the alignment combo
 * rewrite every row. OK writes the row order, visibility and alignment back into the matching
 * _Style entries in place and sets DialogResult; Close leaves _Style as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System.Reflection;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using KN_Common;
using KN_ActionQueue;
using KN_ObjectController;

namespace KN_FormModel
{
    public class Kn_ColumnHeader : Form
    {
        #region 属性

        /// <summary>
        /// 初始化数据
        /// </summary>
        public DataTable _Data;

        /// <summary>
        /// 初始化样式
        /// </summary>
        public Kn_ListStyles _Style;

        /// <summary>
        /// 自定义数据类型
        /// </summary>
        public Kn_DataFormDefine _DataDefine;

        /// <summary>
        /// 设置时用来展示的数据
        /// </summary>
        public DataTable _ThisData;

        /// <summary>
        /// 判断是是否存在复选框
        /// </summary>
        public bool _ExistsCheckBox = false; 

        #endregion

        #region 控件

        private PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gcSet;
        private DevExpress.XtraGrid.Views.Grid.GridView gvColumnHeader;
        private DevExpress.XtraEditors.SimpleButton btShowAll;
        private DevExpress.XtraEditors.ComboBoxEdit cbAlignMent;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btHideAll;
        private DevExpress.XtraEditors.SimpleButton btClose;
        private DevExpress.XtraEditors.SimpleButton btOk;
        private DevExpress.XtraEditors.SimpleButton btMoveDown;
        private DevExpress.XtraEditors.SimpleButton btMoveUp;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1; 
        private DevExpress.XtraGrid.Columns.GridColumn gColName;
        private DevExpress.XtraGrid.Columns.GridColumn gColShow;
        public DevExpress.XtraGrid.Columns.GridColumn gColAlignment;
        #endregion

        /// <summary>
        /// Assigns none of _Data, _Style or _DataDefine; Load reads all three, so they must be set
        /// before the form is shown.
        /// </summary>
        public Kn_ColumnHeader()
        {
            InitializeComponent();

            KN_Common.Kn_GridStyle.CommonSetting(gvColumnHeader);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="data">初始化数据</param>
        /// <param name="style">初始化样式</param>
        /// <param name="dataDefine">自定义数据类型</param>
        public Kn_ColumnHeader(Object data, Kn_ListStyles style, Kn_DataFormDefine dataDefine)
        {
            // A direct cast, so an argument that is not a DataTable throws InvalidCastException
            // here.
            _Data = (DataTable)(data);
            _DataDefine = dataDefine;
            _Style = style;
            InitializeComponent();

            KN_Common.Kn_GridStyle.CommonSetting(gvColumnHeader);
            // Set after CommonSetting so it takes effect last; the Show and Alignment cells have
            // to be editable for this dialog to do anything.
            gvColumnHeader.OptionsBehavior.Editable = true;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kn_ColumnHeader_Load(object sender, EventArgs e)
        {

            //初始化combox
            InitCobmbox();

            //初始化数据
            //声明列
            _ThisData = new DataTable();
            // ColIndex is stored as text; the move handlers select rows with a quoted string
            // literal, and btOk converts it back with Convert.ToInt32.
            _ThisData.Columns.Add("ColIndex", typeof(string));
            _ThisData.Columns.Add("ColName", typeof(string));
            _ThisData.Columns.Add("ColShow", typeof(bool));
            _ThisData.Columns.Add("ColAlignment", typeof(string));

            // With no columns there is nothing to list, so the grid is never bound and _ThisData
            // stays empty.
            if (_Data.Columns.Count == 0)
            {
                return;
            }

            // Load only reads this copy and never changes it; _Style itself is changed only by
            // btOk.
            Kn_ListStyles copyStyle = _Style.Copy();

            List<Kn_ListStyle> nowStyleShow = copyStyle.StyleLists.Where(i => i.ColShow).ToList();
            List<Kn_ListStyle> nowStyleHide = copyStyle.StyleLists.Where(i => !i.ColShow).ToList();

            // Ascending by ColShowIndex, e.g. indices 3, 1, 2 come out as 1, 2, 3. List.Sort is
            // not stable, so entries with equal indices may swap places.
            nowStyleShow.Sort((left, right) =>
            {
                if (left.ColShowIndex == right.ColShowIndex)
                {
                    return 0;
                }
                else if (left.ColShowIndex > right.ColShowIndex)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            });

            // Hidden columns follow all visible ones, in their StyleLists order, so a newly shown
            // column starts at the bottom.
            nowStyleShow.AddRange(nowStyleHide);


            //获取隐藏字段
            List<String> hideCol = new List<string>();
            foreach (var item in _DataDefine.Fields)
            {
                // Only the presence of the key counts; its value is never read.
                if (item.Value.ContainsKey("visible"))
                {
                    hideCol.Add(item.Key);
                }
            }

            //获取数据型列名定义
            Dictionary<string, string> selfColName = new Dictionary<string, string>();
            foreach (var item in _DataDefine.Fields)
            {
                if (item.Value.ContainsKey("colName"))
                {
                    selfColName.Add(item.Key, item.Value["colName"]);
                }
            }


            foreach (var item in nowStyleShow)
            {
                // item.ColIndex is a position in _Data.Columns. Columns without an entry in the
                // field-name map get no row, so they cannot be edited here.
                if (null ==  Kn_DataConstant._FieldNameMap.GetField(_Data.Columns[item.ColIndex].ColumnName))
                {
                    continue;
                }

                //获取定义的列名称
                string displayName = Kn_DataConstant._FieldNameMap.GetField(_Data.Columns[item.ColIndex].ColumnName).FieldCaption;

                // A colName from _DataDefine takes precedence over the mapped FieldCaption.
                if (!hideCol.Contains(_Data.Columns[item.ColIndex].ColumnName))
                {
                    //存在自定义列名时
                    if (selfColName.ContainsKey(_Data.Columns[item.ColIndex].ColumnName))
                    {
                        _ThisData.Rows.Add(
                       item.ColIndex, selfColName[_Data.Columns[item.ColIndex].ColumnName], item.ColShow, GetAlignTextByEnum(item.ColTextAlign));
                    }
                    else
                    {
                        _ThisData.Rows.Add(
                      item.ColIndex, displayName, item.ColShow, GetAlignTextByEnum(item.ColTextAlign));
                    }

                }
            }


            // Bound only after all rows are added.
            gcSet.DataSource = _ThisData;
        }

        /// <summary>
        /// 根据Enum转换文本
        /// </summary>
        /// <param name="align">对齐方式</param>
        /// <returns>字符串</returns>
        private string GetAlignTextByEnum(HorzAlignment align)
        {
            // HorzAlignment.Default and any other value fall through to "居中", so they come back as
            // Center after a round trip through GetAlignEnumByText.
            if (align == HorzAlignment.Center)
            {
                return "居中";
            }
            else if (align == HorzAlignment.Far)
            {
                return "右对齐";
            }
            else if (align == HorzAlignment.Near)
            {
                return "左对齐";
            }
            else
            {
                return "居中";
            }
        }

        /// <summary>
        /// 根据文本转换Enum
        /// </summary>
        /// <param name="align">对齐文本</param>
        /// <returns>enum</returns>
        private HorzAlignment GetAlignEnumByText(string align)
        {
            // The inverse of GetAlignTextByEnum. Any other text, including an empty cell, maps to
            // Center.
            if (align == "居中")
            {
                return HorzAlignment.Center;
            }
            else if (align == "右对齐")
            {
                return HorzAlignment.Far;
            }
            else if (align == "左对齐")
            {
                return HorzAlignment.Near;
            }
            else
            {
                return HorzAlignment.Center;
            }
        }

        /// <summary>
        /// 初始化对齐combox
        /// </summary>
        private void InitCobmbox()
        {
            // A new editor is built here; repositoryItemComboBox1 from the designer is not the one
            // assigned. DisableTextEditor limits input to the three listed values, which
            // GetAlignEnumByText understands.
            RepositoryItemComboBox repositoryItemComboBox = new RepositoryItemComboBox();
            repositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;
            repositoryItemComboBox.Items.Add("左对齐");
            repositoryItemComboBox.Items.Add("居中");
            repositoryItemComboBox.Items.Add("右对齐");

            // Index 2 is gColAlignment only because of the order in which InitializeComponent adds
            // the columns.
            gvColumnHeader.Columns[2].ColumnEdit = repositoryItemComboBox;
        }

        #region action

        /// <summary>
        /// 确定设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btOk_Click(object sender, EventArgs e)
        {
            // Counts every processed row, hidden ones included, so visible columns can have gaps.
            // For example, rows A shown, B hidden, C shown give A 0, B -1, C 2; with
            // _ExistsCheckBox they give A 1, B -1, C 3, leaving 0 unused.
            int colShowIndex = 0;

            foreach (DataRow item in _ThisData.Rows)
            {
                int nowColIndex = Convert.ToInt32(item["ColIndex"]);
                Kn_ListStyle nowStyle = _Style.StyleLists.Find(i => i.ColIndex == nowColIndex);

                if (null == nowStyle)
                {
                    // Skipped before the increment, so a row with no matching style does not
                    // consume an index.
                    continue;
                }

                nowStyle.ColShow = Convert.ToBoolean(item["ColShow"]);
                nowStyle.ColTextAlign = GetAlignEnumByText(item["ColAlignment"].ToString());

                // -1 marks a hidden column, the same flag Load uses with ColShow to split shown
                // and hidden.
                nowStyle.ColShowIndex = nowStyle.ColShow ? (_ExistsCheckBox ? colShowIndex + 1 : colShowIndex) : -1;

                colShowIndex = colShowIndex + 1;
            }

            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btMoveUp_Click(object sender, EventArgs e)
        {
            // Handle 0 is the top row and cannot move up.
            if (gvColumnHeader.FocusedRowHandle == 0)
            {
                return;
            }
            int colIndex1 = Convert.ToInt32(gvColumnHeader.GetRowCellValue(gvColumnHeader.FocusedRowHandle, "ColIndex"));
            int colIndex2 = Convert.ToInt32(gvColumnHeader.GetRowCellValue((gvColumnHeader.FocusedRowHandle - 1), "ColIndex"));

            // Rows are found by their ColIndex value, not by position.
            DataRow[] getRows1 = _ThisData.Select("ColIndex='" + colIndex1 + "'");
            DataRow[] getRows2 = _ThisData.Select("ColIndex='" + colIndex2 + "'");

            if (getRows1.Length == 0 || getRows2.Length == 0)
            {
                return;
            }

            object[] cache = getRows1[0].ItemArray;

            // Swapping ItemArray exchanges the cell values of the two DataRows. The physical row
            // order in _ThisData then matches what is shown, and btOk relies on that order.
            getRows1[0].ItemArray = getRows2[0].ItemArray;
            getRows2[0].ItemArray = cache;

            // Focus follows the moved row, so repeated clicks keep moving the same column.
            gvColumnHeader.FocusedRowHandle = gvColumnHeader.FocusedRowHandle - 1;
        }

        private void btMoveDown_Click(object sender, EventArgs e)
        {
            // Compares the grid handle with the table's row count, which treats grid rows and
            // table rows as being in the same order.
            if (gvColumnHeader.FocusedRowHandle == _ThisData.Rows.Count - 1)
            {
                return;
            }
            int colIndex1 = Convert.ToInt32(gvColumnHeader.GetRowCellValue(gvColumnHeader.FocusedRowHandle, "ColIndex"));
            int colIndex2 = Convert.ToInt32(gvColumnHeader.GetRowCellValue((gvColumnHeader.FocusedRowHandle + 1), "ColIndex"));

            DataRow[] getRows1 = _ThisData.Select("ColIndex='" + colIndex1 + "'");
            DataRow[] getRows2 = _ThisData.Select("ColIndex='" + colIndex2 + "'");

            if (getRows1.Length == 0 || getRows2.Length == 0)
            {
                return;
            }

            object[] cache = getRows1[0].ItemArray;

            getRows1[0].ItemArray = getRows2[0].ItemArray;
            getRows2[0].ItemArray = cache;

            // Focus follows the moved row down.
            gvColumnHeader.FocusedRowHandle = gvColumnHeader.FocusedRowHandle + 1;
        }

        private void btShowAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _ThisData.Rows.Count; i++)
            {
                // Only changes the grid rows; _Style is not touched until OK.
                _ThisData.Rows[i]["ColShow"] = true;
            }
        }

        private void btHideAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _ThisData.Rows.Count; i++)
            {
                _ThisData.Rows[i]["ColShow"] = false;
            }
        }

        private void cbAlignMent_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < _ThisData.Rows.Count; i++)
            {
                // Applies the combo's current text to every row, replacing alignments chosen per
                // row.
                _ThisData.Rows[i]["ColAlignment"] = this.cbAlignMent.Text;
            }
        }
        #endregion

        #region 代码生成
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the Load and click handlers, and sets AcceptButton and
        /// CancelButton so Enter triggers btOk and Esc triggers btClose.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btClose = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.btMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btHideAll = new DevExpress.XtraEditors.SimpleButton();
            this.btShowAll = new DevExpress.XtraEditors.SimpleButton();
            this.cbAlignMent = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gcSet = new DevExpress.XtraGrid.GridControl();
            this.gvColumnHeader = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColShow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gColAlignment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlignMent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvColumnHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btClose);
            this.panelControl1.Controls.Add(this.btOk);
            this.panelControl1.Controls.Add(this.btMoveDown);
            this.panelControl1.Controls.Add(this.btMoveUp);
            this.panelControl1.Controls.Add(this.btHideAll);
            this.panelControl1.Controls.Add(this.btShowAll);
            this.panelControl1.Controls.Add(this.cbAlignMent);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Location = new System.Drawing.Point(266, 5);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(105, 369);
            this.panelControl1.TabIndex = 0;
            // 
            // btClose
            // 
            this.btClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(14, 344);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(78, 25);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "关闭(&C)";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btOk
            // 
            this.btOk.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btOk.Location = new System.Drawing.Point(14, 313);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(78, 25);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "确定(&O)";
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btMoveDown
            // 
            this.btMoveDown.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btMoveDown.Location = new System.Drawing.Point(14, 228);
            this.btMoveDown.Name = "btMoveDown";
            this.btMoveDown.Size = new System.Drawing.Size(78, 25);
            this.btMoveDown.TabIndex = 5;
            this.btMoveDown.Text = "下移(&D)";
            this.btMoveDown.Click += new System.EventHandler(this.btMoveDown_Click);
            // 
            // btMoveUp
            // 
            this.btMoveUp.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btMoveUp.Location = new System.Drawing.Point(14, 197);
            this.btMoveUp.Name = "btMoveUp";
            this.btMoveUp.Size = new System.Drawing.Size(78, 25);
            this.btMoveUp.TabIndex = 4;
            this.btMoveUp.Text = "上移(&U)";
            this.btMoveUp.Click += new System.EventHandler(this.btMoveUp_Click);
            // 
            // btHideAll
            // 
            this.btHideAll.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btHideAll.Location = new System.Drawing.Point(14, 112);
            this.btHideAll.Name = "btHideAll";
            this.btHideAll.Size = new System.Drawing.Size(78, 25);
            this.btHideAll.TabIndex = 3;
            this.btHideAll.Text = "隐藏所有(&H)";
            this.btHideAll.Click += new System.EventHandler(this.btHideAll_Click);
            // 
            // btShowAll
            // 
            this.btShowAll.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btShowAll.Location = new System.Drawing.Point(14, 81);
            this.btShowAll.Name = "btShowAll";
            this.btShowAll.Size = new System.Drawing.Size(78, 25);
            this.btShowAll.TabIndex = 2;
            this.btShowAll.Text = "显示所有(&C)";
            this.btShowAll.Click += new System.EventHandler(this.btShowAll_Click);
            // 
            // cbAlignMent
            // 
            this.cbAlignMent.Location = new System.Drawing.Point(14, 27);
            this.cbAlignMent.Name = "cbAlignMent";
            this.cbAlignMent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAlignMent.Properties.Items.AddRange(new object[] {
            "左对齐",
            "居中",
            "右对齐"});
            this.cbAlignMent.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbAlignMent.Size = new System.Drawing.Size(86, 20);
            this.cbAlignMent.TabIndex = 1;
            this.cbAlignMent.SelectedIndexChanged += new System.EventHandler(this.cbAlignMent_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(14, 7);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "对齐所有";
            // 
            // gcSet
            // 
            this.gcSet.Location = new System.Drawing.Point(5, 5);
            this.gcSet.MainView = this.gvColumnHeader;
            this.gcSet.Name = "gcSet";
            this.gcSet.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1});
            this.gcSet.Size = new System.Drawing.Size(261, 369);
            this.gcSet.TabIndex = 1;
            this.gcSet.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvColumnHeader});
            // 
            // gvColumnHeader
            // 
            this.gvColumnHeader.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gColName,
            this.gColShow,
            this.gColAlignment});
            this.gvColumnHeader.GridControl = this.gcSet;
            this.gvColumnHeader.Name = "gvColumnHeader";
            this.gvColumnHeader.OptionsView.ShowIndicator = false;
            // 
            // gColName
            // 
            this.gColName.Caption = "列名";
            this.gColName.FieldName = "ColName";
            this.gColName.Name = "gColName";
            this.gColName.OptionsColumn.AllowEdit = false;
            this.gColName.Visible = true;
            this.gColName.VisibleIndex = 0;
            // 
            // gColShow
            // 
            this.gColShow.Caption = "显示";
            this.gColShow.FieldName = "ColShow";
            this.gColShow.Name = "gColShow";
            this.gColShow.Visible = true;
            this.gColShow.VisibleIndex = 1;
            // 
            // gColAlignment
            // 
            this.gColAlignment.Caption = "对齐方式";
            this.gColAlignment.FieldName = "ColAlignment";
            this.gColAlignment.Name = "gColAlignment";
            this.gColAlignment.Visible = true;
            this.gColAlignment.VisibleIndex = 2;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "左对齐",
            "居中",
            "右对齐"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // Kn_ColumnHeader
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(375, 386);
            this.Controls.Add(this.gcSet);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kn_ColumnHeader";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "列表头设置";
            this.Load += new System.EventHandler(this.Kn_ColumnHeader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbAlignMent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvColumnHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            this.ResumeLayout(false);

        } 
        #endregion
    }
}
