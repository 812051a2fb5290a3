/*
 * A notice window that closes by itself. A WinForms timer starts when the form is first shown,
 * fires after 3000 ms, stops and closes the form, and the timer is disposed once the form has
 * closed. showTimerWindow runs the form in a message loop on the calling thread, so the form can
 * live on a separate thread from the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorsaTra.Window
{
    /// <summary>
    /// 撤单提示：在自己的线程里显示，几秒后自动关闭
    /// </summary>
    public class TimerWindow : Form
    {
        private Label lblMessage;
        /// <summary>
        /// The System.Windows.Forms timer, which ticks on the thread that created it, so Close runs
        /// on the form's own thread.
        /// </summary>
        private Timer closeTimer;

        public TimerWindow(string msg)
        {
            this.Text = "撤单提示";
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ClientSize = new Size(360, 120);

            lblMessage = new Label();
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Padding = new Padding(10);
            lblMessage.Text = msg;
            this.Controls.Add(lblMessage);

            closeTimer = new Timer();
            closeTimer.Interval = 3000;
            closeTimer.Tick += delegate(object sender, EventArgs e)
            {
                // Stopped before closing so the tick can't fire a second time while the form is
                // closing.
                closeTimer.Stop();
                this.Close();
            };
            // Starting on Shown measures the 3 seconds from when the user can see the window, not
            // from construction.
            this.Shown += delegate(object sender, EventArgs e) { closeTimer.Start(); };
            this.FormClosed += delegate(object sender, FormClosedEventArgs e) { closeTimer.Dispose(); };
        }

        /// <summary>
        /// 显示窗口并在本线程运行消息循环，窗口关闭后返回
        /// </summary>
        public void showTimerWindow()
        {
            // Blocks until the form closes; on a thread with no message loop this gives the form
            // one.
            Application.Run(this);
        }
    }
}
