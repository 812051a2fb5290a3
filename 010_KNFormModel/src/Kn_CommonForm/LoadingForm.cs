/*
 * A small fixed-size wait window that shows a processing message, with no control box or taskbar
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KN_FormModel.Kn_CommonForm
{
    /// <summary>
    /// 加载窗体
    /// 说明：批量提交时模态显示，Tag 保存请求ID，收到该请求的答复后由所有者关闭
    /// </summary>
    public class LoadingForm : Form
    {
        private Label lb_Loading;

        public LoadingForm()
        {
            InitializeComponent();
        }

        private void LoadingForm_Load(object sender, EventArgs e)
        {
            //居中于所有者
            if (Owner != null)
            {
                // StartPosition is Manual, so this computed location is used; without an owner the
                // form keeps its default place.
                Location = new Point(Owner.Left + (Owner.Width - Width) / 2, Owner.Top + (Owner.Height - Height) / 2);
            }
        }

        private void InitializeComponent()
        {
            this.lb_Loading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_Loading
            // 
            this.lb_Loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Loading.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lb_Loading.Name = "lb_Loading";
            this.lb_Loading.Text = "正在处理数据，请稍候……";
            this.lb_Loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoadingForm
            // 
            this.ClientSize = new System.Drawing.Size(260, 70);
            this.ControlBox = false;
            this.Controls.Add(this.lb_Loading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "LoadingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.LoadingForm_Load);
            this.ResumeLayout(false);
        }
    }
}
