namespace KN_FormModel
{
    partial class Kn_About
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kn_About));
            this.pb_Main = new System.Windows.Forms.PictureBox();
            this.pb_Other = new System.Windows.Forms.PictureBox();
            this.lb_Version = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_Caption = new System.Windows.Forms.Label();
            this.lk_NetLink = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Other)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_Main
            // 
            this.pb_Main.Image = ((System.Drawing.Image)(resources.GetObject("pb_Main.Image")));
            this.pb_Main.Location = new System.Drawing.Point(1, 1);
            this.pb_Main.Name = "pb_Main";
            this.pb_Main.Size = new System.Drawing.Size(531, 142);
            this.pb_Main.TabIndex = 0;
            this.pb_Main.TabStop = false;
            // 
            // pb_Other
            // 
            this.pb_Other.Image = ((System.Drawing.Image)(resources.GetObject("pb_Other.Image")));
            this.pb_Other.Location = new System.Drawing.Point(1, 174);
            this.pb_Other.Name = "pb_Other";
            this.pb_Other.Size = new System.Drawing.Size(531, 189);
            this.pb_Other.TabIndex = 1;
            this.pb_Other.TabStop = false;
            // 
            // lb_Version
            // 
            this.lb_Version.AutoSize = true;
            this.lb_Version.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Version.Location = new System.Drawing.Point(192, 146);
            this.lb_Version.Name = "lb_Version";
            this.lb_Version.Size = new System.Drawing.Size(115, 26);
            this.lb_Version.TabIndex = 2;
            this.lb_Version.Text = "版本：4.0.0";
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btn_OK.Location = new System.Drawing.Point(437, 400);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 28);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.label2.Location = new System.Drawing.Point(-7, 389);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(549, 1);
            this.label2.TabIndex = 4;
            // 
            // lb_Caption
            // 
            this.lb_Caption.AutoSize = true;
            this.lb_Caption.Location = new System.Drawing.Point(12, 370);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(137, 12);
            this.lb_Caption.TabIndex = 5;
            this.lb_Caption.Text = "欢迎访问星河金牛官网：";
            // 
            // lk_NetLink
            // 
            this.lk_NetLink.AutoSize = true;
            this.lk_NetLink.Location = new System.Drawing.Point(155, 370);
            this.lk_NetLink.Name = "lk_NetLink";
            this.lk_NetLink.Size = new System.Drawing.Size(131, 12);
            this.lk_NetLink.TabIndex = 6;
            this.lk_NetLink.TabStop = true;
            this.lk_NetLink.Text = "http://www.xinghe.example";
            this.lk_NetLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.netLink_LinkClicked);
            // 
            // Kn_About
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(532, 436);
            this.Controls.Add(this.lk_NetLink);
            this.Controls.Add(this.lb_Caption);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lb_Version);
            this.Controls.Add(this.pb_Other);
            this.Controls.Add(this.pb_Main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kn_About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于金牛资产管理系统管理端";
            this.Load += new System.EventHandler(this.Kn_About_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Other)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pb_Main;
        private System.Windows.Forms.PictureBox pb_Other;
        private System.Windows.Forms.Label lb_Version;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_Caption;
        private System.Windows.Forms.LinkLabel lk_NetLink;
    }
}
