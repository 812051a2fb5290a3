/*
 * Lets the user edit a SubGridView's parameter columns for every investor account, working on a
 * copy of the view. Constant columns (ColumnType "1") appear in an account-by-column grid, where
 * each cell holds one investor's value. Computed columns (ColumnType "2") are listed with their
 * formula display text. Load builds both tables, cell edits write straight into subGridView, and
 * the add and edit dialogs receive this form; when one returns OK, the affected table is rebuilt
 * from subGridView. A column cannot be deleted while any computed formula references it as
 * "[name]", and a computed column also cannot be deleted while it has alarms. Use and Cancel only
 * set DialogResult.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using LorsaTra.Properties;
using LorsaTra.Trade;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorsaTra.Module.Grid.ConfigForm
{
    using FontStyle = System.Drawing.FontStyle; // Module.Grid.FontStyle (the config class) would hide it here
    public class FrmParam : Form
    {
        public char[] ysf = new char[2] { '[', ']' };
        /// <summary>
        /// The copy made in the constructor; every edit, add and removal in this form goes to it.
        /// </summary>
        public SubGridView subGridView;
        /// <summary>
        /// Backing table for lyGrid. InitConstColumns replaces it on every rebuild.
        /// </summary>
        private DataTable dtSource = null;
        /// <summary>
        /// Backing table for lyExpert, with columns ColName, ColDisplayName and ColValue.
        /// InitComputeRows recreates it on every rebuild.
        /// </summary>
        private DataTable dtComputeSource = null;
        /// <summary>
        /// Each key is an account and becomes one row of the constant grid. The value supplies the
        /// InvestorName shown beside it.
        /// </summary>
        public Dictionary<string, CThostFtdcInvestorField> investors;
        private IContainer components = null;
        private TabControl tbcFundsParam;
        private TabPage tpBasic;
        private TabPage tpExpert;
        private SimpleButton simplebAdd;
        private GridControl gcControl;
        private GridView lyGrid;
        private SimpleButton simplebUse;
        private SimpleButton simplebCancel;
        private GridControl gcExpert;
        private GridView lyExpert;
        private SimpleButton simplebUpdateExpert;
        private SimpleButton simplebAddExpert;
        private SimpleButton simplebDeleteExpert;
        private SimpleButton simplebDelete;
        private SimpleButton simplebUpdateItem;
        private Label lblTip;

        public FrmParam(Dictionary<string, CThostFtdcInvestorField> _investors, SubGridView _subGridView)
        {
            this.InitializeComponent();
            this.investors = _investors;
            // Edits go to the object returned by Copy(), not to the instance passed in.
            this.subGridView = _subGridView.Copy();
            return;
        }

        private void FundsParam_Load(object sender, EventArgs e)
        {
            // Grid options come first. InitConstColumns must run before InitConstRows because it
            // builds dtSource and returns the column list that InitConstRows fills.
            // InitComputeRows recreates the compute table itself.
            this.SetThisGrid();
            this.InitControlText();
            this.InitConstRows(this.InitConstColumns());
            this.InitComputeColumns();
            this.InitComputeRows();
            return;
        }

        private void InitControlText()
        {
            this.Text = Resources.Control_Text_Param + " [" + this.subGridView.DisplayName + "]";
            this.tbcFundsParam.TabPages[0].Text = Resources.Control_Text_Param_Tab1;
            this.tbcFundsParam.TabPages[1].Text = Resources.Control_Text_Param_Tab2;
            this.lblTip.Text = Resources.Control_Text_Param_Lbl1;
            this.simplebAdd.Text = Resources.Control_Text_Param_Btn1;
            this.simplebUpdateItem.Text = Resources.Control_Text_Param_Btn2;
            this.simplebDelete.Text = Resources.Control_Text_Param_Btn3;
            this.simplebUse.Text = Resources.Control_Text_Param_Btn4;
            this.simplebCancel.Text = Resources.Control_Text_Param_Btn5;
            this.simplebAddExpert.Text = Resources.Control_Text_Param_Btn1;
            this.simplebUpdateExpert.Text = Resources.Control_Text_Param_Btn2;
            this.simplebDeleteExpert.Text = Resources.Control_Text_Param_Btn3;
        }

        private void SetThisGrid()
        {
            // Multi-cell selection on lyGrid is what lets the Delete and Update buttons detect a
            // fully selected column. AllowSort set here overrides the false set in
            // InitializeComponent, because Load runs after it.
            this.lyGrid.OptionsView.ShowGroupPanel = false;
            this.lyGrid.OptionsCustomization.AllowSort = true;
            this.lyGrid.OptionsMenu.EnableColumnMenu = false;
            this.lyGrid.OptionsCustomization.AllowColumnMoving = false;
            this.lyGrid.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.lyGrid.OptionsSelection.MultiSelect = true;
            this.lyGrid.OptionsSelection.EnableAppearanceFocusedCell = true;
            this.lyGrid.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.lyExpert.OptionsView.ShowGroupPanel = false;
            this.lyExpert.OptionsCustomization.AllowSort = false;
            this.lyExpert.OptionsMenu.EnableColumnMenu = false;
            this.lyExpert.OptionsCustomization.AllowColumnMoving = false;
            // The computed-column list is read-only; it is edited only through FrmExpertParam.
            this.lyExpert.OptionsBehavior.Editable = false;
            this.lyExpert.FocusRectStyle = DrawFocusRectStyle.None;
            this.lyExpert.OptionsSelection.EnableAppearanceFocusedCell = false;
        }

        /// <summary>
        /// Builds a fresh dtSource with string columns Account and AccountName, plus one double
        /// column per constant column in subGridView order. It returns those names; for constants A
        /// and B the table has Account, AccountName, A, B and the result is [A, B].
        /// </summary>
        private List<string> InitConstColumns()
        {
            this.dtSource = new DataTable();
            this.dtSource.Columns.Add("Account", typeof(string));
            this.dtSource.Columns.Add("AccountName", typeof(string));
            List<Column> localConstList = this.subGridView.Columns.Where<Column>((Column i) => (i.ColumnType == "1")).ToList<Column>();
            List<string> customColumn = new List<string>();
            foreach (Column column in localConstList)
            {
                this.dtSource.Columns.Add(column.Name, typeof(double));
                customColumn.Add(column.Name);
            }
            return customColumn;
        }

        /// <summary>
        /// Adds one row per investor key, in dictionary order, then rebinds the grid. Clearing
        /// lyGrid.Columns first lets the grid generate its columns again from the new table, and
        /// the lookups by field name below depend on those generated columns.
        /// </summary>
        private void InitConstRows(List<string> customColumn)
        {
            this.dtSource.Rows.Clear();
            this.lyGrid.Columns.Clear();
            foreach (string investor in this.investors.Keys)
            {
                DataRow newRow = this.dtSource.NewRow();
                ArrayList rowArray = new ArrayList() { investor, this.investors[investor].InvestorName };
                for (int i = 0; i < customColumn.Count; i++)
                {
                    // A null result from the ColumnValue indexer means this account has no stored
                    // value for the column.
                    ConstField constField = this.subGridView[customColumn[i]].ColumnValue[investor];
                    // A missing value is shown as "0"; the DataTable converts the string into the
                    // column's double type.
                    rowArray.Add((constField == null) ? "0" : constField.FieldValue);
                }
                newRow.ItemArray = rowArray.ToArray();
                this.dtSource.Rows.Add(newRow);
            }
            this.gcControl.DataSource = this.dtSource;
            this.lyGrid.Columns["Account"].Caption = Resources.Const_Col_Account;
            this.lyGrid.Columns["Account"].OptionsColumn.AllowEdit = false;
            this.lyGrid.Columns["AccountName"].Caption = Resources.Const_Col_AccountName;
            this.lyGrid.Columns["AccountName"].OptionsColumn.AllowEdit = false;
            for (int j = 0; j < customColumn.Count; j++)
            {
                // The grid column's Name is set to the subGridView column name. CellValueChanged,
                // delete and update all use Column.Name to find the column in subGridView again.
                this.lyGrid.Columns[customColumn[j]].Name = this.subGridView[customColumn[j]].Name;
                this.lyGrid.Columns[customColumn[j]].Caption = this.subGridView[customColumn[j]].DisplayName;
                this.lyGrid.Columns[customColumn[j]].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                this.lyGrid.Columns[customColumn[j]].AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            }
            return;
        }

        private void InitComputeColumns()
        {
            this.dtComputeSource = new DataTable();
            this.dtComputeSource.Columns.Add("ColName");
            this.dtComputeSource.Columns.Add("ColDisplayName");
            this.dtComputeSource.Columns.Add("ColValue");
            return;
        }

        /// <summary>
        /// Lists the computed columns in subGridView order, one row each. If building a row throws,
        /// the exception is written to the console, the loop stops, and the rows added so far are
        /// still bound.
        /// </summary>
        private void InitComputeRows()
        {
            this.InitComputeColumns();
            this.lyExpert.Columns.Clear();
            List<Column> localComputeList = this.subGridView.Columns.Where<Column>((Column i) => (i.ColumnType == "2")).ToList<Column>();
            try
            {
                for (int i = 0; i < localComputeList.Count; i++)
                {
                    object[] itemArray = new object[] { localComputeList[i].Name, localComputeList[i].DisplayName, localComputeList[i].ColumnValue.DisplayComputeField };
                    this.dtComputeSource.Rows.Add(itemArray);
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
            }
            this.gcExpert.DataSource = this.dtComputeSource;
            this.lyExpert.Columns["ColDisplayName"].Caption = Resources.Compute_Col_ColName;
            // ColName is hidden but still read by the edit, delete and double-click handlers to
            // find the selected column.
            this.lyExpert.Columns["ColName"].Visible = false;
            this.lyExpert.Columns["ColValue"].Caption = Resources.Compute_Col_ColValue;
            return;
        }

        /// <summary>
        /// Writes an edited cell back into subGridView. The account comes from the row's Account
        /// cell and the column from e.Column.Name. An existing field is overwritten; otherwise a
        /// new ConstField is appended, with the account stored in its AccountName.
        /// </summary>
        private void lyGrid_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            string account = this.lyGrid.GetRowCellValue(e.RowHandle, "Account").ToString();
            if (this.subGridView[e.Column.Name].ColumnValue[account] != null)
            {
                this.subGridView[e.Column.Name].ColumnValue[account].FieldValue = e.Value.ToString();
            }
            else
            {
                ConstField constField = new ConstField() { AccountName = account, FieldValue = e.Value.ToString() };
                this.subGridView[e.Column.Name].ColumnValue.ConstFields.Add(constField);
            }
            return;
        }

        /// <summary>
        /// An empty name opens FrmParamItemAdd for a new column. On OK only the constant table is
        /// rebuilt.
        /// </summary>
        private void simplebAdd_Click(object sender, EventArgs e)
        {
            FrmParamItemAdd form = new FrmParamItemAdd(this, string.Empty);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.InitConstRows(this.InitConstColumns());
            }
            return;
        }

        /// <summary>
        /// Deletes a constant column only when it is fully selected. This is the column's selected
        /// cell count equal to RowCount, which a right-click on its header produces. If several
        /// columns qualify, the last one in grid order is taken. With no rows, every custom column
        /// matches (0 == 0), so the last one is chosen.
        /// </summary>
        private void simplebDelete_Click(object sender, EventArgs e)
        {
            bool delMap = false;
            string delColName = string.Empty;
            for (int i = 0; i < this.lyGrid.Columns.Count; i++)
            {
                if ((this.lyGrid.Columns[i].FieldName != "Account") && (this.lyGrid.Columns[i].FieldName != "AccountName"))
                {
                    int count = (from j in this.lyGrid.GetSelectedCells()
                        where j.Column.Name == this.lyGrid.Columns[i].Name
                        select j).Count<DevExpress.XtraGrid.Views.Base.GridCell>();
                    if (count == this.lyGrid.RowCount)
                    {
                        delMap = true;
                        delColName = this.lyGrid.Columns[i].Name;
                    }
                }
            }
            if (!delMap)
            {
                MessageBox.Show(Resources.Tip_Prarm_Const_DCol, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                bool noCompute = true;
                string itemNames = "(";
                // Maps each computed column's Name to its ComputeField formula. ToDictionary
                // throws if two computed columns share a name.
                Dictionary<string, string> maps = (from i in this.subGridView.Columns
                    where i.ColumnType == "2"
                    select i).ToDictionary<Column, string, string>((Column i) => i.Name, (Column i) => i.ColumnValue.ComputeField);
                foreach (string map in maps.Keys)
                {
                    // A true result from RepToValueParam for "[name]" is treated as this formula
                    // depending on the column being deleted.
                    if (StrOperation.RepToValueParam(maps[map], maps, "[" + delColName + "]"))
                    {
                        noCompute = false;
                        // Builds the blocking list, e.g. "(X、Y)" when computed columns X and Y
                        // both depend on it.
                        if (itemNames != "(")
                        {
                            itemNames = itemNames + "、";
                        }
                        itemNames = itemNames + this.subGridView[map].DisplayName;
                    }
                }
                itemNames = itemNames + ")";
                if (!noCompute)
                {
                    MessageBox.Show(Resources.Tip_Prarm_Const_NotDCol_Yy + itemNames, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (MessageBox.Show(Resources.Tip_Prarm_Const_Del_YesNo + " [" + this.subGridView[delColName].DisplayName + "]?", Resources.System_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Removes the column from the copy, then rebuilds the constant table. The
                    // computed list is left as it is, because nothing in it referenced this
                    // column.
                    this.subGridView.Columns.Remove(this.subGridView[delColName]);
                    this.InitConstRows(this.InitConstColumns());
                }
            }
            return;
        }

        private void simplebUse_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it and returns this value to the
            // caller.
            base.DialogResult = DialogResult.OK;
        }

        private void simplebCancel_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void simplebAddExpert_Click(object sender, EventArgs e)
        {
            FrmExpertParam form = new FrmExpertParam(this, string.Empty);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.InitComputeRows();
            }
            return;
        }

        private void simplebUpdateExpert_Click(object sender, EventArgs e)
        {
            // Opens the editor for the first selected row, identified by its hidden ColName. The
            // list is rebuilt only if the dialog returns OK.
            if ((this.lyExpert.SelectedRowsCount > 0) && (new FrmExpertParam(this, this.lyExpert.GetRowCellValue(this.lyExpert.GetSelectedRows()[0], "ColName").ToString()).ShowDialog() == DialogResult.OK))
            {
                this.InitComputeRows();
            }
            return;
        }

        /// <summary>
        /// Runs the same dependency check as the constant delete, using the computed column's own
        /// "[name]". It also refuses while the column's Alarm collection is not empty, and asks for
        /// confirmation before removing it.
        /// </summary>
        private void simplebDeleteExpert_Click(object sender, EventArgs e)
        {
            if (this.lyExpert.GetSelectedRows().Count<int>() <= 0)
            {
                MessageBox.Show(Resources.Tip_Prarm_Const_PSCol, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                string delColName = this.lyExpert.GetRowCellValue(this.lyExpert.GetSelectedRows()[0], "ColName").ToString();
                string delColDisplayName = this.lyExpert.GetRowCellValue(this.lyExpert.GetSelectedRows()[0], "ColDisplayName").ToString();
                bool noCompute = true;
                string itemNames = "(";
                Dictionary<string, string> maps = (from i in this.subGridView.Columns
                    where i.ColumnType == "2"
                    select i).ToDictionary<Column, string, string>((Column i) => i.Name, (Column i) => i.ColumnValue.ComputeField);
                foreach (string map in maps.Keys)
                {
                    if (StrOperation.RepToValueParam(maps[map], maps, "[" + delColName + "]"))
                    {
                        noCompute = false;
                        if (itemNames != "(")
                        {
                            itemNames = itemNames + "、";
                        }
                        itemNames = itemNames + this.subGridView[map].DisplayName;
                    }
                }
                itemNames = itemNames + ")";
                if (!noCompute)
                {
                    MessageBox.Show(Resources.Tip_Prarm_Const_NotDCol_Yy + itemNames, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (this.subGridView[delColName].Alarm.Count > 0)
                {
                    MessageBox.Show(Resources.Tip_Prarm_Const_NoDel_Alarm, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (MessageBox.Show(Resources.Tip_Prarm_Const_Del_YesNo + " [" + delColDisplayName + "]?", Resources.System_Tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.subGridView.Columns.Remove(this.subGridView[delColName]);
                    this.InitComputeRows();
                }
            }
            return;
        }

        /// <summary>
        /// Acts only when the hit is on a column header (a column with a negative row handle). A
        /// single right-click selects that column's cells in every row, so Update and Delete can
        /// detect it. A single left click does nothing here. A multi-click on a custom header opens
        /// the edit dialog; on OK both tables are rebuilt.
        /// </summary>
        private void lyGrid_MouseDown(object sender, MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);
            GridHitInfo info = this.lyGrid.CalcHitInfo(pt);
            if ((info != null) && ((info.Column != null) && (info.RowHandle < 0)))
            {
                if (e.Clicks == 1)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // Clears every selected cell first. Otherwise an earlier column could also
                        // stay fully selected, and the buttons would pick the last one in grid
                        // order.
                        this.lyGrid.UnSelectCells(0, this.lyGrid.Columns[0], this.lyGrid.RowCount - 1, this.lyGrid.Columns[this.lyGrid.Columns.Count - 1]);
                        for (int i = 0; i < this.lyGrid.RowCount; i++)
                        {
                            this.lyGrid.SelectCell(i, info.Column);
                        }
                    }
                }
                else if (!((info.Column.FieldName == "Account") || (info.Column.FieldName == "AccountName")))
                {
                    FrmParamItemAdd form = new FrmParamItemAdd(this, info.Column.Name);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        this.InitConstRows(this.InitConstColumns());
                        this.InitComputeRows();
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Finds the fully selected constant column in the same way as simplebDelete_Click. It
        /// opens FrmParamItemAdd with that name and, on OK, rebuilds both tables.
        /// </summary>
        private void simplebUpdateItem_Click(object sender, EventArgs e)
        {
            bool selectedCol = false;
            string updateColName = string.Empty;
            for (int i = 0; i < this.lyGrid.Columns.Count; i++)
            {
                if ((this.lyGrid.Columns[i].FieldName != "Account") && (this.lyGrid.Columns[i].FieldName != "AccountName"))
                {
                    int count = (from j in this.lyGrid.GetSelectedCells()
                        where j.Column.Name == this.lyGrid.Columns[i].Name
                        select j).Count<DevExpress.XtraGrid.Views.Base.GridCell>();
                    if (count == this.lyGrid.RowCount)
                    {
                        selectedCol = true;
                        updateColName = this.lyGrid.Columns[i].Name;
                    }
                }
            }
            if (!selectedCol)
            {
                MessageBox.Show(Resources.Tip_Prarm_Const_UCol, Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Console.WriteLine(updateColName);
                FrmParamItemAdd form = new FrmParamItemAdd(this, updateColName);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    this.InitConstRows(this.InitConstColumns());
                    this.InitComputeRows();
                }
            }
        }

        /// <summary>
        /// The first tab shows the constant-parameter tip; any other tab shows the
        /// computed-parameter tip.
        /// </summary>
        private void tbcFundsParam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tbcFundsParam.SelectedTab == this.tbcFundsParam.TabPages[0])
            {
                this.lblTip.Text = Resources.Tip_Prarm_Const_tip;
            }
            else
            {
                this.lblTip.Text = Resources.Tip_Prarm_Compute_tip;
            }
            return;
        }

        /// <summary>
        /// A double-click anywhere on gcExpert opens the editor for the first selected row, if
        /// there is one. A click that selects nothing leaves the list alone.
        /// </summary>
        private void gcExpert_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Clicks == 2) && ((this.lyExpert.GetSelectedRows().Count<int>() > 0) && (new FrmExpertParam(this, this.lyExpert.GetRowCellValue(this.lyExpert.GetSelectedRows()[0], "ColName").ToString()).ShowDialog() == DialogResult.OK)))
            {
                this.InitComputeRows();
            }
            return;
        }

        /// <summary>
        /// Releases the components container when it exists, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
            return;
        }

        /// <summary>
        /// Builds the layout. Each grid is 539 px wide (0x21b) and docked left, leaving x = 550 for
        /// the button column. Equal minimum and maximum sizes (683 x 505) keep the form from being
        /// resized. FundsParam_Load is attached to the Load event here, so the tables are built on
        /// the first show.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbcFundsParam = new TabControl();
            this.tpBasic = new TabPage();
            this.gcControl = new GridControl();
            this.lyGrid = new GridView();
            this.simplebUpdateItem = new SimpleButton();
            this.simplebDelete = new SimpleButton();
            this.simplebAdd = new SimpleButton();
            this.tpExpert = new TabPage();
            this.simplebDeleteExpert = new SimpleButton();
            this.simplebUpdateExpert = new SimpleButton();
            this.simplebAddExpert = new SimpleButton();
            this.gcExpert = new GridControl();
            this.lyExpert = new GridView();
            this.simplebUse = new SimpleButton();
            this.simplebCancel = new SimpleButton();
            this.lblTip = new Label();
            this.tbcFundsParam.SuspendLayout();
            this.tpBasic.SuspendLayout();
            ((ISupportInitialize)this.gcControl).BeginInit();
            ((ISupportInitialize)this.lyGrid).BeginInit();
            this.tpExpert.SuspendLayout();
            ((ISupportInitialize)this.gcExpert).BeginInit();
            ((ISupportInitialize)this.lyExpert).BeginInit();
            base.SuspendLayout();
            this.tbcFundsParam.Controls.Add(this.tpBasic);
            this.tbcFundsParam.Controls.Add(this.tpExpert);
            this.tbcFundsParam.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.tbcFundsParam.Location = new Point(10, 10);
            this.tbcFundsParam.Name = "tbcFundsParam";
            this.tbcFundsParam.SelectedIndex = 0;
            this.tbcFundsParam.Size = new Size(647, 395);
            this.tbcFundsParam.TabIndex = 0;
            this.tbcFundsParam.SelectedIndexChanged += new EventHandler(this.tbcFundsParam_SelectedIndexChanged);
            this.tpBasic.Controls.Add(this.gcControl);
            this.tpBasic.Controls.Add(this.simplebUpdateItem);
            this.tpBasic.Controls.Add(this.simplebDelete);
            this.tpBasic.Controls.Add(this.simplebAdd);
            this.tpBasic.Location = new Point(4, 26);
            this.tpBasic.Name = "tpBasic";
            this.tpBasic.Padding = new System.Windows.Forms.Padding(3);
            this.tpBasic.Size = new Size(639, 365);
            this.tpBasic.TabIndex = 0;
            this.tpBasic.UseVisualStyleBackColor = true;
            this.gcControl.Dock = DockStyle.Left;
            this.gcControl.Location = new Point(3, 3);
            this.gcControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gcControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcControl.MainView = this.lyGrid;
            this.gcControl.Name = "gcControl";
            this.gcControl.Size = new Size(0x21b, 0x167);
            this.gcControl.TabIndex = 2;
            this.gcControl.ViewCollection.AddRange(new BaseView[] { this.lyGrid });
            this.lyGrid.Appearance.EvenRow.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.lyGrid.Appearance.EvenRow.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lyGrid.Appearance.EvenRow.Options.UseBackColor = true;
            this.lyGrid.Appearance.EvenRow.Options.UseFont = true;
            this.lyGrid.Appearance.FocusedRow.BackColor = Color.FromArgb(0x71, 0xab, 250);
            this.lyGrid.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0x71, 0xab, 250);
            this.lyGrid.Appearance.FocusedRow.Options.UseBackColor = true;
            this.lyGrid.Appearance.HeaderPanel.BackColor = Color.FromArgb(0xe4, 0xe5, 0xe8);
            this.lyGrid.Appearance.HeaderPanel.BackColor2 = Color.FromArgb(210, 210, 210);
            this.lyGrid.Appearance.HeaderPanel.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lyGrid.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lyGrid.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.lyGrid.Appearance.HeaderPanel.Options.UseFont = true;
            this.lyGrid.Appearance.OddRow.BackColor = Color.White;
            this.lyGrid.Appearance.OddRow.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lyGrid.Appearance.OddRow.Options.UseBackColor = true;
            this.lyGrid.Appearance.OddRow.Options.UseFont = true;
            this.lyGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.lyGrid.FixedLineWidth = 1;
            this.lyGrid.GridControl = this.gcControl;
            this.lyGrid.Name = "lyGrid";
            this.lyGrid.OptionsCustomization.AllowSort = false;
            this.lyGrid.OptionsView.ColumnAutoWidth = false;
            this.lyGrid.OptionsView.EnableAppearanceEvenRow = true;
            this.lyGrid.OptionsView.EnableAppearanceOddRow = true;
            this.lyGrid.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this.lyGrid.OptionsView.ShowIndicator = false;
            this.lyGrid.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.lyGrid.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Indicator;
            this.lyGrid.RowHeight = 0x16;
            this.lyGrid.CellValueChanged += new CellValueChangedEventHandler(this.lyGrid_CellValueChanged);
            this.lyGrid.MouseDown += new MouseEventHandler(this.lyGrid_MouseDown);
            this.simplebUpdateItem.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.simplebUpdateItem.Appearance.Options.UseFont = true;
            this.simplebUpdateItem.Location = new Point(550, 0x36);
            this.simplebUpdateItem.Name = "simplebUpdateItem";
            this.simplebUpdateItem.Size = new Size(0x53, 0x1f);
            this.simplebUpdateItem.TabIndex = 2;
            this.simplebUpdateItem.Click += new EventHandler(this.simplebUpdateItem_Click);
            this.simplebDelete.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.simplebDelete.Appearance.Options.UseFont = true;
            this.simplebDelete.Location = new Point(550, 0x66);
            this.simplebDelete.Name = "simplebDelete";
            this.simplebDelete.Size = new Size(0x53, 0x1f);
            this.simplebDelete.TabIndex = 3;
            this.simplebDelete.Click += new EventHandler(this.simplebDelete_Click);
            this.simplebAdd.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.simplebAdd.Appearance.Options.UseFont = true;
            this.simplebAdd.Location = new Point(550, 6);
            this.simplebAdd.Name = "simplebAdd";
            this.simplebAdd.Size = new Size(0x53, 0x1f);
            this.simplebAdd.TabIndex = 1;
            this.simplebAdd.Click += new EventHandler(this.simplebAdd_Click);
            this.tpExpert.Controls.Add(this.simplebDeleteExpert);
            this.tpExpert.Controls.Add(this.simplebUpdateExpert);
            this.tpExpert.Controls.Add(this.simplebAddExpert);
            this.tpExpert.Controls.Add(this.gcExpert);
            this.tpExpert.Location = new Point(4, 26);
            this.tpExpert.Name = "tpExpert";
            this.tpExpert.Padding = new System.Windows.Forms.Padding(3);
            this.tpExpert.Size = new Size(639, 365);
            this.tpExpert.TabIndex = 1;
            this.tpExpert.UseVisualStyleBackColor = true;
            this.simplebDeleteExpert.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.simplebDeleteExpert.Appearance.Options.UseFont = true;
            this.simplebDeleteExpert.Location = new Point(550, 0x66);
            this.simplebDeleteExpert.Name = "simplebDeleteExpert";
            this.simplebDeleteExpert.Size = new Size(0x53, 0x1f);
            this.simplebDeleteExpert.TabIndex = 7;
            this.simplebDeleteExpert.Click += new EventHandler(this.simplebDeleteExpert_Click);
            this.simplebUpdateExpert.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.simplebUpdateExpert.Appearance.Options.UseFont = true;
            this.simplebUpdateExpert.Location = new Point(550, 0x36);
            this.simplebUpdateExpert.Name = "simplebUpdateExpert";
            this.simplebUpdateExpert.Size = new Size(0x53, 0x1f);
            this.simplebUpdateExpert.TabIndex = 6;
            this.simplebUpdateExpert.Click += new EventHandler(this.simplebUpdateExpert_Click);
            this.simplebAddExpert.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.simplebAddExpert.Appearance.Options.UseFont = true;
            this.simplebAddExpert.Location = new Point(550, 6);
            this.simplebAddExpert.Name = "simplebAddExpert";
            this.simplebAddExpert.Size = new Size(0x53, 0x1f);
            this.simplebAddExpert.TabIndex = 5;
            this.simplebAddExpert.Click += new EventHandler(this.simplebAddExpert_Click);
            this.gcExpert.Dock = DockStyle.Left;
            this.gcExpert.Location = new Point(3, 3);
            this.gcExpert.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gcExpert.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcExpert.MainView = this.lyExpert;
            this.gcExpert.Name = "gcExpert";
            this.gcExpert.Size = new Size(0x21b, 0x167);
            this.gcExpert.TabIndex = 3;
            this.gcExpert.ViewCollection.AddRange(new BaseView[] { this.lyExpert });
            this.gcExpert.MouseDown += new MouseEventHandler(this.gcExpert_MouseDown);
            this.lyExpert.Appearance.EvenRow.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.lyExpert.Appearance.EvenRow.Options.UseBackColor = true;
            this.lyExpert.Appearance.FocusedRow.BackColor = Color.FromArgb(0x71, 0xab, 250);
            this.lyExpert.Appearance.FocusedRow.BackColor2 = Color.FromArgb(0x71, 0xab, 250);
            this.lyExpert.Appearance.FocusedRow.Options.UseBackColor = true;
            this.lyExpert.Appearance.HeaderPanel.BackColor = Color.FromArgb(0xe4, 0xe5, 0xe8);
            this.lyExpert.Appearance.HeaderPanel.BackColor2 = Color.FromArgb(210, 210, 210);
            this.lyExpert.Appearance.HeaderPanel.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lyExpert.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.lyExpert.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.lyExpert.Appearance.HeaderPanel.Options.UseFont = true;
            this.lyExpert.Appearance.OddRow.BackColor = Color.White;
            this.lyExpert.Appearance.OddRow.Options.UseBackColor = true;
            this.lyExpert.Appearance.Row.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lyExpert.Appearance.Row.Options.UseFont = true;
            this.lyExpert.AppearancePrint.Row.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lyExpert.AppearancePrint.Row.Options.UseFont = true;
            this.lyExpert.FixedLineWidth = 1;
            this.lyExpert.GridControl = this.gcExpert;
            this.lyExpert.Name = "lyExpert";
            this.lyExpert.OptionsView.EnableAppearanceEvenRow = true;
            this.lyExpert.OptionsView.EnableAppearanceOddRow = true;
            this.lyExpert.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this.lyExpert.OptionsView.ShowIndicator = false;
            this.lyExpert.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            this.lyExpert.OptionsView.WaitAnimationOptions = DevExpress.XtraEditors.WaitAnimationOptions.Indicator;
            this.lyExpert.PaintStyleName = "Flat";
            this.lyExpert.RowHeight = 0x17;
            this.simplebUse.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.simplebUse.Appearance.Options.UseFont = true;
            this.simplebUse.Location = new Point(472, 0x1a6);
            this.simplebUse.Name = "simplebUse";
            this.simplebUse.Size = new Size(0x53, 0x1f);
            this.simplebUse.TabIndex = 4;
            this.simplebUse.Click += new EventHandler(this.simplebUse_Click);
            this.simplebCancel.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.simplebCancel.Appearance.Options.UseFont = true;
            this.simplebCancel.Location = new Point(0x23e, 0x1a6);
            this.simplebCancel.Name = "simplebCancel";
            this.simplebCancel.Size = new Size(0x53, 0x1f);
            this.simplebCancel.TabIndex = 5;
            this.simplebCancel.Click += new EventHandler(this.simplebCancel_Click);
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblTip.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lblTip.Location = new Point(11, 0x19b);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new Size(0, 0x11);
            this.lblTip.TabIndex = 4;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(0x29b, 0x1d3);
            base.Controls.Add(this.lblTip);
            base.Controls.Add(this.simplebCancel);
            base.Controls.Add(this.simplebUse);
            base.Controls.Add(this.tbcFundsParam);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(0x2ab, 0x1f9);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(0x2ab, 0x1f9);
            base.Name = "FrmParam";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.Load += new EventHandler(this.FundsParam_Load);
            this.tbcFundsParam.ResumeLayout(false);
            this.tpBasic.ResumeLayout(false);
            ((ISupportInitialize)this.gcControl).EndInit();
            ((ISupportInitialize)this.lyGrid).EndInit();
            this.tpExpert.ResumeLayout(false);
            ((ISupportInitialize)this.gcExpert).EndInit();
            ((ISupportInitialize)this.lyExpert).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
            return;
        }
    }
}
