/*
 * Dialog that edits the columns of a sub-grid configuration: titles, visibility and order. On load
 * it lists the copied columns by ShowIndex, and each row carries its Column in Tag. Up and Down
 * move the current row. Confirm rejects empty titles, writes visibility, trimmed title and row
 * position back onto each tagged Column, replaces subGridView.Columns and closes with OK. Cancel
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LorsaTra.Properties;

namespace LorsaTra.Module.Grid.ConfigForm
{
    /// <summary>
    /// 列头设置：各列的标题、是否显示和显示顺序；确定后结果在 subGridView
    /// </summary>
    public class FrmColumnConfig : Form
    {
        /// <summary>
        /// 编辑结果（传入配置的副本）
        /// </summary>
        public SubGridView subGridView;

        private DataGridView dgvColumns;
        private SimpleButton simplebUp;
        private SimpleButton simplebDown;
        private SimpleButton simplebConfirm;
        private SimpleButton simplebCancel;

        public FrmColumnConfig(PlugInConfig _plugInConfig)
        {
            this.subGridView = _plugInConfig.SubGridView.Copy();
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvColumns = new DataGridView();
            this.simplebUp = new SimpleButton();
            this.simplebDown = new SimpleButton();
            this.simplebConfirm = new SimpleButton();
            this.simplebCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).BeginInit();
            this.SuspendLayout();
            this.dgvColumns.AllowUserToAddRows = false;
            this.dgvColumns.AllowUserToDeleteRows = false;
            this.dgvColumns.AllowUserToResizeRows = false;
            this.dgvColumns.RowHeadersVisible = false;
            this.dgvColumns.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvColumns.MultiSelect = false;
            this.dgvColumns.BackgroundColor = SystemColors.Window;
            this.dgvColumns.Location = new Point(12, 12);
            this.dgvColumns.Size = new Size(300, 360);
            this.dgvColumns.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvColumns.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "IsShow", HeaderText = "显示", Width = 50 });
            this.dgvColumns.Columns.Add(new DataGridViewTextBoxColumn() { Name = "DisplayName", HeaderText = "列标题", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.simplebUp.Text = "上移";
            this.simplebUp.Location = new Point(324, 12);
            this.simplebUp.Size = new Size(80, 25);
            this.simplebUp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.simplebUp.Click += new EventHandler(this.simplebUp_Click);
            this.simplebDown.Text = "下移";
            this.simplebDown.Location = new Point(324, 44);
            this.simplebDown.Size = new Size(80, 25);
            this.simplebDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.simplebDown.Click += new EventHandler(this.simplebDown_Click);
            this.simplebConfirm.Text = Resources.Control_Text_Param_Btn4;
            this.simplebConfirm.Location = new Point(324, 315);
            this.simplebConfirm.Size = new Size(80, 25);
            this.simplebConfirm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simplebConfirm.Click += new EventHandler(this.simplebConfirm_Click);
            this.simplebCancel.Text = Resources.Control_Text_Param_Btn5;
            this.simplebCancel.Location = new Point(324, 347);
            this.simplebCancel.Size = new Size(80, 25);
            this.simplebCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.simplebCancel.Click += new EventHandler(this.simplebCancel_Click);
            this.ClientSize = new Size(416, 384);
            this.Controls.Add(this.dgvColumns);
            this.Controls.Add(this.simplebUp);
            this.Controls.Add(this.simplebDown);
            this.Controls.Add(this.simplebConfirm);
            this.Controls.Add(this.simplebCancel);
            this.Font = new Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "列头设置";
            this.Load += new EventHandler(this.FrmColumnConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvColumns)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmColumnConfig_Load(object sender, EventArgs e)
        {
            this.Text = "列头设置 [" + subGridView.DisplayName + "]";
            // 按 ShowIndex 从小到大列出（读不出的当 0）
            foreach (Column column in subGridView.Columns.OrderBy(i => FuncHelper.getNumber(i.ShowIndex, 0)))
            {
                // Tag keeps the Column with its row, so Confirm can find it again after any
                // reordering.
                int row = dgvColumns.Rows.Add(FuncHelper.getBool(column.IsShow), column.DisplayName);
                dgvColumns.Rows[row].Tag = column;
            }
        }

        private void MoveRow(int step)
        {
            if (dgvColumns.CurrentRow == null) return;
            int index = dgvColumns.CurrentRow.Index;
            int target = index + step;
            // At either end nothing moves: index 0 with step -1 gives target -1.
            if (target < 0 || target >= dgvColumns.Rows.Count) return;
            // Commits a pending cell edit before the row is removed and reinserted.
            dgvColumns.EndEdit();
            DataGridViewRow row = dgvColumns.Rows[index];
            dgvColumns.Rows.RemoveAt(index);
            dgvColumns.Rows.Insert(target, row);
            // Selecting the moved row's title cell lets repeated clicks keep moving the same row.
            dgvColumns.CurrentCell = dgvColumns.Rows[target].Cells[1];
        }

        private void simplebUp_Click(object sender, EventArgs e)
        {
            MoveRow(-1);
        }

        private void simplebDown_Click(object sender, EventArgs e)
        {
            MoveRow(1);
        }

        private void simplebConfirm_Click(object sender, EventArgs e)
        {
            dgvColumns.EndEdit();
            foreach (DataGridViewRow row in dgvColumns.Rows)
            {
                // Convert.ToString gives an empty string for a null cell, and Trim makes titles of
                // only whitespace fail as well.
                if (string.IsNullOrEmpty(Convert.ToString(row.Cells[1].Value).Trim()))
                {
                    MessageBox.Show("列标题不能为空！", Resources.System_Tip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // 行的先后就是新的显示顺序
            List<Column> columns = new List<Column>();
            for (int i = 0; i < dgvColumns.Rows.Count; i++)
            {
                Column column = (Column)dgvColumns.Rows[i].Tag;
                // A null check cell converts to false, and the flag is stored as the text "True"
                // or "False".
                column.IsShow = Convert.ToBoolean(dgvColumns.Rows[i].Cells[0].Value).ToString();
                column.DisplayName = Convert.ToString(dgvColumns.Rows[i].Cells[1].Value).Trim();
                // Positions become 0 to n-1 in row order; for example, three rows get "0", "1" and
                // "2".
                column.ShowIndex = i.ToString();
                columns.Add(column);
            }
            subGridView.Columns = columns;
            this.DialogResult = DialogResult.OK;
        }

        private void simplebCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
