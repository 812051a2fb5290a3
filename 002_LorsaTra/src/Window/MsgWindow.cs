/*
 * A fixed-size confirmation dialog: a read-only message box, a "do not show again" check box and
 * OK / Cancel buttons. The caller reads the result from DialogResult, which the buttons supply,
 * and reads _NextTip, which follows the check box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaTra.Window
{
    /// <summary>
    /// 下单确认框：确定返回 OK，取消返回 Cancel；勾选“不再提示”后 _NextTip 为 true
    /// </summary>
    public class MsgWindow : Form
    {
        /// <summary>
        /// 下次不再提示
        /// </summary>
        public bool _NextTip = false;

        /// <summary>
        /// Multiline and read-only so long messages scroll but can't be edited.
        /// </summary>
        private TextBox txtMessage;
        private CheckBox cbNextTip;
        private Button btnOK;
        private Button btnCancel;

        public MsgWindow(string message, string title)
        {
            this.Text = title;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(420, 200);

            txtMessage = new TextBox();
            txtMessage.Multiline = true;
            txtMessage.ReadOnly = true;
            txtMessage.ScrollBars = ScrollBars.Vertical;
            txtMessage.BackColor = SystemColors.Window;
            txtMessage.Location = new Point(12, 12);
            txtMessage.Size = new Size(396, 136);
            txtMessage.Text = message;

            cbNextTip = new CheckBox();
            cbNextTip.Text = "下次不再提示";
            cbNextTip.AutoSize = true;
            cbNextTip.Location = new Point(12, 162);
            // Keeps _NextTip equal to the box, so the caller sees the choice even if the dialog
            // was cancelled.
            cbNextTip.CheckedChanged += delegate(object sender, EventArgs e) { _NextTip = cbNextTip.Checked; };

            btnOK = new Button();
            btnOK.Text = "确定";
            // Clicking a button with a DialogResult closes a modal form and returns that value
            // from ShowDialog.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(242, 158);
            btnOK.Size = new Size(80, 28);

            btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(328, 158);
            btnCancel.Size = new Size(80, 28);

            this.Controls.Add(txtMessage);
            this.Controls.Add(cbNextTip);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // Enter clicks OK and Esc clicks Cancel, so keyboard users get the same two results.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            // Focus is set once the form is shown, because focus given before it is visible is not
            // kept; OK then also answers the space bar.
            this.Shown += delegate(object sender, EventArgs e) { btnOK.Focus(); };
        }
    }
}
