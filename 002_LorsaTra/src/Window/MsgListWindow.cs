/*
 * A message list window whose constructor records itself in a static field and whose close handler
 * clears that field. Through it IsShow reports whether a list window is open, and AppendMsg writes
 * to that window or drops the message when none is open. Both static members read the field
 * without locking and touch the text box, so they belong on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaTra.Window
{
    /// <summary>
    /// 报单提示列表：同一时间只开一个窗口，新的提示追加在末尾
    /// </summary>
    public class MsgListWindow : Form
    {
        /// <summary>
        /// Set by the constructor and reset to null when the window closes.
        /// </summary>
        private static MsgListWindow current;

        private TextBox txtMessages;

        /// <summary>
        /// 窗口是否已打开
        /// </summary>
        public static bool IsShow
        {
            get { return current != null; }
        }

        /// <summary>
        /// 追加一条提示（在界面线程调用）
        /// </summary>
        public static void AppendMsg(string msg)
        {
            if (current != null)
            {
                // Each message ends with "\r\n" so the next one starts on a new line of the
                // multiline box.
                current.txtMessages.AppendText(msg + "\r\n");
            }
        }

        public MsgListWindow()
        {
            this.Text = "报单提示";
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(460, 220);

            txtMessages = new TextBox();
            txtMessages.Multiline = true;
            txtMessages.ReadOnly = true;
            txtMessages.ScrollBars = ScrollBars.Vertical;
            txtMessages.BackColor = SystemColors.Window;
            txtMessages.Dock = DockStyle.Fill;
            this.Controls.Add(txtMessages);

            current = this;
            this.FormClosed += delegate(object sender, FormClosedEventArgs e) { current = null; };
        }
    }
}
