/*
 * A confirmation dialog listing lines to confirm. Add fills the list, stores a callback and
 * returns the form so ShowDialog can follow. When the form closes, the callback is called once
 * with true for OK and false for anything else. If no Add was made, nothing is called. On load the
 * form centres itself over the owner control when that control is visible, and otherwise stays
 * centred on the screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaTra.Window
{
    /// <summary>
    /// 确认列表框：列出要确认的各行，关闭时把结果（确定 true / 取消 false）交给回调
    /// </summary>
    public class UIWindow : Form
    {
        /// <summary>
        /// 下次不再提示
        /// </summary>
        public bool _NextTip = false;

        /// <summary>
        /// May be null; only used for positioning in UIWindow_Load.
        /// </summary>
        private Control owner;
        /// <summary>
        /// Replaced by each Add call, while list lines keep accumulating, so only the last Add's
        /// callback is called.
        /// </summary>
        private Action<bool> onResult;
        private ListBox lstLines;
        private CheckBox cbNextTip;
        private Button btnOK;
        private Button btnCancel;

        public UIWindow(string title, Control owner)
        {
            this.owner = owner;
            this.Text = title;
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(460, 230);

            lstLines = new ListBox();
            // Turned off so the list keeps exactly its 166-pixel height instead of snapping to
            // whole rows.
            lstLines.IntegralHeight = false;
            lstLines.HorizontalScrollbar = true;
            lstLines.Location = new Point(12, 12);
            lstLines.Size = new Size(436, 166);

            cbNextTip = new CheckBox();
            cbNextTip.Text = "下次不再提示";
            cbNextTip.AutoSize = true;
            cbNextTip.Location = new Point(12, 192);
            cbNextTip.CheckedChanged += delegate(object sender, EventArgs e) { _NextTip = cbNextTip.Checked; };

            btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(282, 188);
            btnOK.Size = new Size(80, 28);

            btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(368, 188);
            btnCancel.Size = new Size(80, 28);

            this.Controls.Add(lstLines);
            this.Controls.Add(cbNextTip);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;

            this.Load += UIWindow_Load;
            this.FormClosed += delegate(object sender, FormClosedEventArgs e)
            {
                if (onResult != null)
                {
                    // Closing with the title-bar button or Esc leaves DialogResult as Cancel, so
                    // the callback gets false.
                    onResult(this.DialogResult == DialogResult.OK);
                }
            };
        }

        /// <summary>
        /// 加入要确认的行和结果回调，返回本窗口以便接着 ShowDialog()
        /// </summary>
        public UIWindow Add(IEnumerable<string> lines, Action<bool> result)
        {
            foreach (string line in lines)
            {
                lstLines.Items.Add(line);
            }
            onResult = result;
            return this;
        }

        private void UIWindow_Load(object sender, EventArgs e)
        {
            // 有所属控件时居中显示在它上面
            if (owner != null && owner.IsHandleCreated && owner.Visible)
            {
                Rectangle r = owner.RectangleToScreen(owner.ClientRectangle);
                // Manual so the position computed below is used rather than the screen-centred
                // default.
                this.StartPosition = FormStartPosition.Manual;
                // Integer centring: an owner client area at (100, 50), 800 × 600, and a 480 × 270
                // window give x = 100 + (800 − 480) / 2 = 260 and y = 50 + (600 − 270) / 2 = 215;
                // a window larger than the owner gets negative offsets and sticks out left and
                // above.
                this.Location = new Point(r.Left + (r.Width - this.Width) / 2, r.Top + (r.Height - this.Height) / 2);
            }
            btnOK.Focus();
        }
    }
}
