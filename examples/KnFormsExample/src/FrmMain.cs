/*
 * Demo main window that lists saved timed-risk records, shows the detail rows of the selected
 * record, and displays the operator's general grid style. The list is loaded asynchronously
 * through Kn_QueueCore, with this form as receiver. Details and dialog tables are fetched
 * synchronously on the UI thread. Every toolbar button refreshes after its own action, and
 * IsDestroyed lets the queue drop results that arrive after the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using KN_Common;
using KN_ActionQueue;
using KN_FormModel;
using KN_ObjectController;

namespace KnFormsExample
{
    /// <summary>
    /// 示例主窗体：打开 KN 窗体，并显示服务器中已保存的定时风控与列表风格
    /// </summary>
    public class FrmMain : Form, Kn_IDataSync
    {
        private FlowLayoutPanel pnl_Buttons = new FlowLayoutPanel();
        private DataGridView dgv_Rights = new DataGridView();
        private DataGridView dgv_Details = new DataGridView();
        private TextBox txt_Style = new TextBox();

        public FrmMain()
        {
            Text = "KN 窗体库示例";
            ClientSize = new Size(820, 520);
            Font = new Font("微软雅黑", 9F);

            pnl_Buttons.Dock = DockStyle.Top;
            pnl_Buttons.Height = 40;
            AddButton("新增分帐户定时风控", (s, e) => OpenDialog(new Kn_SubTimeRightForm("Kn_SubTimeRight", "insert", "Kn_SubTimeRight.InsertRight", GetTable("Kn_SubTimeRight.Select", null), new List<string>())));
            AddButton("批量新增定时风控", (s, e) => OpenDialog(new Kn_SubTimeRightFormSome("Kn_SubTimeRight", "someInsert", "Kn_SubTimeRight.InsertRight", GetTable("Kn_SubTimeRight.Select", null), new List<string>())));
            AddButton("修改", (s, e) => EditRight());
            AddButton("列表风格设置", (s, e) => new Kn_ColumnStyle().ShowForm("", ""));
            AddButton("关于", (s, e) => OpenDialog(new Kn_About()));
            AddButton("数据窗体", (s, e) => new Kn_DataForm().ShowForm("Kn_SubTimeRight", "Kn_SubTimeRight"));
            // The handler is null, but AddButton attaches RefreshData anyway, so this button only
            // refreshes.
            AddButton("刷新", null);

            txt_Style.Dock = DockStyle.Bottom;
            txt_Style.ReadOnly = true;
            dgv_Details.Dock = DockStyle.Bottom;
            dgv_Details.Height = 150;
            dgv_Rights.Dock = DockStyle.Fill;
            foreach (DataGridView dgv in new DataGridView[] { dgv_Rights, dgv_Details })
            {
                dgv.ReadOnly = true;
                dgv.AllowUserToAddRows = false;
                dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            }
            // Each selection change makes a synchronous server call for the details on the UI
            // thread.
            dgv_Rights.SelectionChanged += (s, e) => ShowDetails();

            // WinForms docks controls in reverse order of addition. The button panel, added last,
            // takes the top first; the style box, then the detail grid, take the bottom; the list
            // grid fills what is left.
            Controls.Add(dgv_Rights);
            Controls.Add(dgv_Details);
            Controls.Add(txt_Style);
            Controls.Add(pnl_Buttons);
            Load += (s, e) => RefreshData();
        }

        private void AddButton(string text, EventHandler click)
        {
            Button btn = new Button() { Text = text, AutoSize = true };
            btn.Click += click;
            // Handlers run in the order they were attached, so RefreshData runs after the button's
            // action; for dialogs, that is after ShowDialog returns.
            btn.Click += (s, e) => RefreshData();
            pnl_Buttons.Controls.Add(btn);
        }

        private void OpenDialog(Form form)
        {
            // ShowDialog does not dispose a form when it closes, so the using block disposes it.
            using (form) form.ShowDialog(this);
        }

        /// <summary>
        /// 修改选中的定时风控：窗体删除原记录后重新插入
        /// </summary>
        private void EditRight()
        {
            if (dgv_Rights.CurrentRow == null) return;
            // Passes the grid's current table and the selected DataRow. The casts rely on the grid
            // being bound to the DataTable that ReceiveData set.
            OpenDialog(new Kn_SubTimeRightForm("Kn_SubTimeRight", "update", "Kn_SubTimeRight.InsertRight", (DataTable)dgv_Rights.DataSource, ((DataRowView)dgv_Rights.CurrentRow.DataBoundItem).Row, new List<string>()));
        }

        private static DataTable GetTable(string business, Dictionary<string, string> values)
        {
            string errorMsg = string.Empty;
            DataTable dt = Kn_DataExApi.PostHttpMessage(business, values, 0, ref errorMsg);
            if (errorMsg != string.Empty) MessageBox.Show(errorMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Never returns null, so the result can go straight into a grid or to the forms.
            return dt ?? new DataTable();
        }

        /// <summary>
        /// 已保存的定时风控与操作员通用列表风格
        /// </summary>
        private void RefreshData()
        {
            //经请求队列查询，排在窗体已入队的删除与插入之后
            Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.Select", null, null, this, SqlExModule.SELECT);
            // The header style is read synchronously for the general table name while the list
            // query waits in the queue.
            Kn_HeadStyle head = Kn_DataConstant._OperStyle.GetStyle(Kn_DataMemory._OperID, "BRALEZAADMIN").HeadStyle;
            txt_Style.Text = string.Format("列表风格（{0}）：标题 {1} {2}pt，内容 {3} {4}pt，奇数行 {5}，偶数行 {6}，网格线 {7}",
                Kn_DataMemory._OperID, head.TitleFont, head.TitleSize, head.ContentFont, head.ContentSize,
                ColorTranslator.ToHtml(head.OddColor), ColorTranslator.ToHtml(head.EvenColor), head.ShowGrid);
        }

        public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID)
        {
            // ReceiveData runs on the queue's worker thread, so the grid update goes through
            // Invoke, which blocks the worker until the UI thread has run it.
            Invoke(new Action(() =>
            {
                // When there is error text, a message box appears and the previous list stays in
                // place.
                if (errorMsg != string.Empty) MessageBox.Show(errorMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else dgv_Rights.DataSource = data;
            }));
        }

        public bool IsDestroyed()
        {
            // Lets the queue skip results once the form is disposed.
            return IsDisposed;
        }

        private void ShowDetails()
        {
            // Skips when no row is current or the list has no TimeRightID column, as before the
            // first load or after a failed query.
            if (dgv_Rights.CurrentRow == null || !dgv_Rights.Columns.Contains("TimeRightID")) return;
            dgv_Details.DataSource = GetTable("Kn_SubTimeRight.SelectDetail",
                new Dictionary<string, string>() { { "TimeRightID", dgv_Rights.CurrentRow.Cells["TimeRightID"].Value.ToString() } });
        }
    }
}
