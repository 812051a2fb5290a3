/*
 * Shows and edits the alarm thresholds of one SubGridView in a modal dialog. The constructor
 * copies the passed view and builds an empty DataTable. On Load, BindSource flattens every Alarm
 * of every Column into one row per account, skipping accounts missing from investors, and shows
 * each colour level as "Min-Max". Add and modify hand the copy to FrmAlarmSet and rebuild the
 * table on OK. Delete removes alarms from the copy directly and rebuilds. The edited copy stays in
 * the public subGridView field whichever button closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LorsaTra.Module.Grid.ConfigForm;
using LorsaTra.Trade;
using GridCheckMarksSelection = KN_Common.Kn_GridCheckBox;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace LorsaTra.Module.Grid.ConfigForm
{
    public class FrmAlarmThreshold : Form
    {
        /// <summary>
        /// Copy of the view passed to the constructor; every add, modify and delete action edits
        /// this instance.
        /// </summary>
        public SubGridView subGridView;
        /// <summary>
        /// Supplies the "CheckMarkSelection" check column that the update and delete handlers read
        /// row by row.
        /// </summary>
        private GridCheckMarksSelection selection = null;
        /// <summary>
        /// Keyed by account; BindSource skips alarms whose account is not a key and reads
        /// InvestorName from the matching entry.
        /// </summary>
        public Dictionary<string, CThostFtdcInvestorField> investors = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridview;
        private DevExpress.XtraEditors.SimpleButton simplebDelete;
        private DevExpress.XtraEditors.SimpleButton simplebUpdateItem;
        private DevExpress.XtraEditors.SimpleButton simplebAdd;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;

        // 源数据
        private DataTable dtSource = new DataTable();

        public FrmAlarmThreshold(Dictionary<string, CThostFtdcInvestorField> _investors, SubGridView _subGridView)
        {
            InitializeComponent();

            gridview.MouseDown += gridview_MouseDown;

            investors = _investors;
            subGridView = _subGridView.Copy();

            reg_Datatable();
        }

        /// <summary>
        /// gridview双击事件 报警
        /// </summary>
        private void gridview_MouseDown(object sender, MouseEventArgs e) {
            // A double-click ticks the focused row. If the click was not on the check column
            // (visible index 0), it then runs modify for every ticked row, not only this one.
            if(e.Clicks == 2) {
                if(gridview.FocusedRowHandle >= 0) {
                    gridview.SetRowCellValue(gridview.FocusedRowHandle, "CheckMarkSelection", true);
                }

                GridHitInfo hitInfo = gridview.CalcHitInfo(e.Location);

                if(hitInfo != null && hitInfo.Column != null && hitInfo.Column.VisibleIndex != 0) {
                    simplebUpdateItem_Click(simplebUpdateItem, e);
                }
            }
        }
        /// <summary>
        /// No column type is given, so every value, including ranges and on/off labels, is stored
        /// as text.
        /// </summary>
        private void reg_Datatable() {
            dtSource.Columns.Add("账号");
            dtSource.Columns.Add("账户名称");
            dtSource.Columns.Add("报警资金名称");
            dtSource.Columns.Add("报警资金参数");

            dtSource.Columns.Add("绿色报警");
            dtSource.Columns.Add("黄色报警");
            dtSource.Columns.Add("橙色报警");
            dtSource.Columns.Add("红色报警");
            dtSource.Columns.Add("警音");
            dtSource.Columns.Add("状态");

            grid.DataSource = dtSource;

            // Forcing visible index 0 is what the double-click handler tests to tell a tick click
            // from a data-cell click.
            selection = new GridCheckMarksSelection(this.gridview);
            selection.CheckMarkColumn.VisibleIndex = 0;
        }
        private void BindSource() {
            dtSource.Rows.Clear();
            foreach(Column column in subGridView.Columns) {
                foreach(Alarm alarm in column.Alarm) {
                    // 如果该账户不存在则跳过
                    if(!investors.ContainsKey(alarm.AccountName)) { continue; }

                    DataRow dr = dtSource.NewRow();

                    // The order must match the columns added in reg_Datatable. Example: a Green
                    // level with Min 0 and Max 100 is shown as "0-100".
                    dr.ItemArray = new object[] { 
                        alarm.AccountName,
                        investors[alarm.AccountName].InvestorName,
                        column.Name,
                        column.DisplayName,
                        alarm["Green"].Min + "-" + alarm["Green"].Max,
                        alarm["Yellow"].Min + "-" + alarm["Yellow"].Max,
                        alarm["Orange"].Min + "-" + alarm["Orange"].Max,
                        alarm["Red"].Min + "-" + alarm["Red"].Max,
                        FuncHelper.getBool(alarm.SoundEnabled) ? "开启" : "关闭",
                        FuncHelper.getBool(alarm.AlarmEnabled) ? "启用" : "停用"
                    };
                    
                    dtSource.Rows.Add(dr);
                }
            }

            grid.DataSource = dtSource;

			// Grid columns are addressed by position: 0 to 9 are locked and 2 is hidden. Inserting
			// or reordering a DataTable column shifts which column each of these lines touches.
			gridview.Columns[0].OptionsColumn.AllowEdit = false;
			gridview.Columns[1].OptionsColumn.AllowEdit = false;
			gridview.Columns[2].OptionsColumn.AllowEdit = false;
			gridview.Columns[2].Visible = false;
			gridview.Columns[3].OptionsColumn.AllowEdit = false;
			gridview.Columns[4].OptionsColumn.AllowEdit = false;
			gridview.Columns[5].OptionsColumn.AllowEdit = false;
			gridview.Columns[6].OptionsColumn.AllowEdit = false;
			gridview.Columns[7].OptionsColumn.AllowEdit = false;
			gridview.Columns[8].OptionsColumn.AllowEdit = false;
			gridview.Columns[9].OptionsColumn.AllowEdit = false;
		}

        private void FrmAlarmThreshold_Load(object sender, EventArgs e)
        {
            this.gridview.OptionsView.ShowGroupPanel = false;
            this.gridview.OptionsCustomization.AllowSort = true;
            this.gridview.OptionsMenu.EnableColumnMenu = false;
            this.gridview.OptionsCustomization.AllowColumnMoving = false;
            this.gridview.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridview.OptionsSelection.EnableAppearanceFocusedCell = false;
            
            this.Text = "报警设置 [" + subGridView.DisplayName + "]";
            
            BindSource();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form. Neither button undoes edits already made
            // to subGridView.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void simplebAdd_Click(object sender, EventArgs e)
        {
            // FrmAlarmSet gets the same copy and may change it. The table is rebuilt only on OK.
            FrmAlarmSet frmAlarmSet = new FrmAlarmSet(investors, subGridView);
            if (frmAlarmSet.ShowDialog() == DialogResult.OK)
            {
                BindSource();
            }
        }

        /// <summary>
        /// Takes the parameter of the first ticked row and gathers only ticked rows with that same
        /// parameter; other ticked rows are skipped without notice. column ends as the Column of
        /// the last row gathered.
        /// </summary>
        private void simplebUpdateItem_Click(object sender, EventArgs e)
        {
            Column column = null;
            string strMsg = "是否要修改报警参数：";        // 用来提示的字符
            string account_params = string.Empty;         // 报警资金参数
            List<string> updataInvestorIds = new List<string>();

            for (int i = 0; i < gridview.RowCount; i++)
            {
                if (Convert.ToBoolean(gridview.GetRowCellValue(i, "CheckMarkSelection").ToString()))
                {
                    if (account_params == string.Empty) {
                        account_params = gridview.GetRowCellValue(i, "报警资金参数").ToString();
                        strMsg += account_params + "\r\n账号列表：\r\n";
                    }

                    // 如果账户的参数不一样不进行修改
                    if(account_params != gridview.GetRowCellValue(i, "报警资金参数").ToString()) {
                        continue;
                    }

                    // Looked up through the hidden name column. It stays null when no row is
                    // ticked, and then no prompt appears.
                    column = subGridView[gridview.GetRowCellValue(i, "报警资金名称").ToString()];
                    strMsg += "   " + gridview.GetRowCellValue(i, "账号").ToString();
                    updataInvestorIds.Add(gridview.GetRowCellValue(i, "账号").ToString());

                    // The break is placed by grid row index, not by how many accounts are listed.
                    // Ticking rows 0 to 3 puts a break after row 3's account, and ticking only
                    // rows 2 and 3 also breaks after row 3.
                    if((i + 1) % 4 == 0) {
                        strMsg += "\r\n";
                    }
                }
            }

            // 进入业务流程
            if (column != null && MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // subGridView 设置报警
                FrmAlarmSet frmAlarmSet = new FrmAlarmSet(investors, subGridView, column, updataInvestorIds);

                if (frmAlarmSet.ShowDialog(this) == DialogResult.OK)
                {
                    BindSource();
                }
            }
		}

        /// <summary>
        /// Splits the ticked rows into groups, pairing account[g][0] with columns[g], then removes
        /// each group's accounts from that Column's Alarm list.
        /// </summary>
        private void simplebDelete_Click(object sender, EventArgs e)
        {
            if (gridview.RowCount == 0) { return; }    // 没有数据不继续

            int index = 0,    // 进入循环的记录下标
                x;
            List<string>[][] account = new List<String>[gridview.RowCount][];     // 账户列表
            List<Column> columns = new List<Column>();
            Column column = null;
            List<string> subaccount = new List<string>();      // 账户列
            string strMsg = "是否要删除报警参数：\r\n";        // 用来提示的字符
            string account_params = string.Empty;         // 报警资金参数
            
            for (int i = 0; i < gridview.RowCount; i++)
            {
                if (Convert.ToBoolean(gridview.GetRowCellValue(i, "CheckMarkSelection").ToString()))
                {
                    if (account_params == string.Empty)
                    {
                        account_params = gridview.GetRowCellValue(i, "报警资金参数").ToString();
                        strMsg += account_params + "\r\n账号:";
                        column = subGridView[gridview.GetRowCellValue(i, "报警资金名称").ToString()];
                        columns.Add(column);
                    }

                    // 如果是其他的报警方案
                    if(account_params != gridview.GetRowCellValue(i, "报警资金参数").ToString()) {
                        // Stores the new parameter with a leading line break, so the next row
                        // never compares equal and, after the first change, each ticked row starts
                        // its own group. Rows A and B with p1 and rows C and D with p2 give groups
                        // [A,B], [C] and [D], with columns c1, c2 and c2.
                        account_params = "\r\n" + gridview.GetRowCellValue(i, "报警资金参数").ToString();
                        strMsg += "\r\n" + account_params + "\r\n账号:";
                        column = subGridView[gridview.GetRowCellValue(i, "报警资金名称").ToString()];
                        columns.Add(column);
                        // Only slot 0 of each inner array is used. RowCount is a safe outer size
                        // because each group holds at least one ticked row.
                        account[index] = new List<String>[gridview.RowCount];
                        account[index][0] = subaccount;
                        subaccount = new List<string>();
                        index ++;
                    }

                    subaccount.Add(gridview.GetRowCellValue(i, "账号").ToString());
                    strMsg += "   " + gridview.GetRowCellValue(i, "账号").ToString();
                }
            }

            // Closes the last group. With nothing ticked, this stores an empty list and columns
            // stays empty, so no prompt is shown.
            account[index] = new List<String>[gridview.RowCount];
            account[index][0] = subaccount;

            if (columns.Count > 0 &&
                MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                for (int g = 0; g < columns.Count; g++)
                {
                    for (int i = 0; i < account[g][0].Count; i++) {
                        // Runs once with x equal to g. For each account it removes the first alarm
                        // found with that AccountName.
                        for(x = g; x <= g; x ++) {
                            columns[x].Alarm.Remove(columns[x].Alarm.Find(o => o.AccountName == account[g][0][i]));
                        }
                    }
                }
                this.BindSource();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid on the left, add, modify and delete stacked on the right, and confirm
        /// and cancel at the bottom. It also wires the Click and Load handlers, so BindSource first
        /// runs when the form loads.
        /// </summary>
        private void InitializeComponent() {
			this.grid = new DevExpress.XtraGrid.GridControl();
			this.gridview = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.simplebDelete = new DevExpress.XtraEditors.SimpleButton();
			this.simplebUpdateItem = new DevExpress.XtraEditors.SimpleButton();
			this.simplebAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridview)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.Location = new System.Drawing.Point(9, 11);
			this.grid.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.grid.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grid.MainView = this.gridview;
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(591, 381);
			this.grid.TabIndex = 9;
			this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridview});
			// 
			// gridview
			// 
			this.gridview.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridview.Appearance.ColumnFilterButton.Options.UseFont = true;
			this.gridview.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
			this.gridview.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.CustomizationFormHint.Options.UseFont = true;
			this.gridview.Appearance.DetailTip.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.DetailTip.Options.UseFont = true;
			this.gridview.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.Empty.Options.UseFont = true;
			this.gridview.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.gridview.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.EvenRow.Options.UseBackColor = true;
			this.gridview.Appearance.EvenRow.Options.UseFont = true;
			this.gridview.Appearance.FilterCloseButton.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.FilterCloseButton.Options.UseFont = true;
			this.gridview.Appearance.FilterPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.FilterPanel.Options.UseFont = true;
			this.gridview.Appearance.FixedLine.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.FixedLine.Options.UseFont = true;
			this.gridview.Appearance.FocusedCell.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.FocusedCell.Options.UseFont = true;
			this.gridview.Appearance.FocusedRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.FocusedRow.Options.UseFont = true;
			this.gridview.Appearance.FooterPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.FooterPanel.Options.UseFont = true;
			this.gridview.Appearance.GroupButton.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.GroupButton.Options.UseFont = true;
			this.gridview.Appearance.GroupFooter.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.GroupFooter.Options.UseFont = true;
			this.gridview.Appearance.GroupPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.GroupPanel.Options.UseFont = true;
			this.gridview.Appearance.GroupRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.GroupRow.Options.UseFont = true;
			this.gridview.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(229)))), ((int)(((byte)(232)))));
			this.gridview.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
			this.gridview.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.HeaderPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
			this.gridview.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.gridview.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridview.Appearance.HideSelectionRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.HideSelectionRow.Options.UseFont = true;
			this.gridview.Appearance.HorzLine.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.HorzLine.Options.UseFont = true;
			this.gridview.Appearance.OddRow.BackColor = System.Drawing.Color.White;
			this.gridview.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.OddRow.Options.UseBackColor = true;
			this.gridview.Appearance.OddRow.Options.UseFont = true;
			this.gridview.Appearance.Preview.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.Preview.Options.UseFont = true;
			this.gridview.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.Row.Options.UseFont = true;
			this.gridview.Appearance.RowSeparator.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.RowSeparator.Options.UseFont = true;
			this.gridview.Appearance.SelectedRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.SelectedRow.Options.UseFont = true;
			this.gridview.Appearance.TopNewRow.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.TopNewRow.Options.UseFont = true;
			this.gridview.Appearance.VertLine.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.VertLine.Options.UseFont = true;
			this.gridview.Appearance.ViewCaption.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.gridview.Appearance.ViewCaption.Options.UseFont = true;
			this.gridview.AppearancePrint.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridview.AppearancePrint.Row.Options.UseFont = true;
			this.gridview.GridControl = this.grid;
			this.gridview.Name = "gridview";
			this.gridview.OptionsView.ColumnAutoWidth = false;
			this.gridview.OptionsView.EnableAppearanceEvenRow = true;
			this.gridview.OptionsView.EnableAppearanceOddRow = true;
			this.gridview.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridview.OptionsView.ShowIndicator = false;
			this.gridview.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.gridview.RowHeight = 22;
			// 
			// simplebDelete
			// 
			this.simplebDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.simplebDelete.Appearance.Options.UseFont = true;
			this.simplebDelete.Location = new System.Drawing.Point(605, 97);
			this.simplebDelete.Name = "simplebDelete";
			this.simplebDelete.Size = new System.Drawing.Size(83, 31);
			this.simplebDelete.TabIndex = 12;
			this.simplebDelete.Text = "删除报警";
			this.simplebDelete.Click += new System.EventHandler(this.simplebDelete_Click);
			// 
			// simplebUpdateItem
			// 
			this.simplebUpdateItem.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.simplebUpdateItem.Appearance.Options.UseFont = true;
			this.simplebUpdateItem.Location = new System.Drawing.Point(605, 54);
			this.simplebUpdateItem.Name = "simplebUpdateItem";
			this.simplebUpdateItem.Size = new System.Drawing.Size(83, 31);
			this.simplebUpdateItem.TabIndex = 11;
			this.simplebUpdateItem.Text = "修改报警";
			this.simplebUpdateItem.Click += new System.EventHandler(this.simplebUpdateItem_Click);
			// 
			// simplebAdd
			// 
			this.simplebAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.simplebAdd.Appearance.Options.UseFont = true;
			this.simplebAdd.Location = new System.Drawing.Point(605, 11);
			this.simplebAdd.Name = "simplebAdd";
			this.simplebAdd.Size = new System.Drawing.Size(83, 31);
			this.simplebAdd.TabIndex = 10;
			this.simplebAdd.Text = "添加报警";
			this.simplebAdd.Click += new System.EventHandler(this.simplebAdd_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.Location = new System.Drawing.Point(605, 400);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(83, 31);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "取消(&Q)";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnConfirm
			// 
			this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConfirm.Appearance.Options.UseFont = true;
			this.btnConfirm.Location = new System.Drawing.Point(505, 400);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Size = new System.Drawing.Size(83, 31);
			this.btnConfirm.TabIndex = 14;
			this.btnConfirm.Text = "确定(&C)";
			this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
			// 
			// FrmAlarmThreshold
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(698, 440);
			this.Controls.Add(this.btnConfirm);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.simplebDelete);
			this.Controls.Add(this.simplebUpdateItem);
			this.Controls.Add(this.simplebAdd);
			this.Name = "FrmAlarmThreshold";
			this.ShowIcon = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "报警设置";
            this.MaximizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Load += new System.EventHandler(this.FrmAlarmThreshold_Load);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridview)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
