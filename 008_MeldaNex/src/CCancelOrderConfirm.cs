/*
 * Builds the cancel-order confirmation dialog entirely in code, with no designer file. The order
 * text goes into a read-only scrolling box. A caller reads isConfirm after the window closes, not
 * the dialog result. Closing from the title bar leaves isConfirm at its starting false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MeldaNex
{
    /// <summary>
    /// 撤单确认框：列出要撤的委托。两个按钮都关闭窗口（结果为 Cancel），isConfirm 表示是否确认撤单。
    /// </summary>
    public class CCancelOrderConfirm : Form
    {
        /// <summary>
        /// 确认撤单
        /// </summary>
        public bool isConfirm = false;

        private TextBox txtOrders;
        private Button btnOK;
        private Button btnCancel;

        public CCancelOrderConfirm(string orderStr)
        {
            this.Text = "撤单确认";
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            // 460x220 leaves 12-pixel margins: the box spans 12 to 448 across, and the buttons end
            // at 180+28=208 down.
            this.ClientSize = new Size(460, 220);

            txtOrders = new TextBox();
            txtOrders.Multiline = true;
            txtOrders.ReadOnly = true;
            txtOrders.ScrollBars = ScrollBars.Vertical;
            txtOrders.BackColor = SystemColors.Window;
            txtOrders.Location = new Point(12, 12);
            txtOrders.Size = new Size(436, 156);
            // orderStr is shown as given, with no trimming or splitting.
            txtOrders.Text = orderStr;

            btnOK = new Button();
            btnOK.Name = "btnOK";
            btnOK.Text = "撤单";
            btnOK.Location = new Point(282, 180);
            btnOK.Size = new Size(80, 28);
            // The flag is set before Close so it is already true when the caller resumes.
            btnOK.Click += delegate(object sender, EventArgs e) { isConfirm = true; Close(); };

            btnCancel = new Button();
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(368, 180);
            btnCancel.Size = new Size(80, 28);
            btnCancel.Click += delegate(object sender, EventArgs e) { isConfirm = false; Close(); };

            this.Controls.Add(txtOrders);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            // Enter triggers 撤单 and Esc triggers 取消, each through its button's Click handler.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            // Focus is moved once the window is visible, so keyboard input starts on 撤单.
            this.Shown += delegate(object sender, EventArgs e) { btnOK.Focus(); };
        }
    }
}
