namespace PridaRio {
    partial class Frm_MainConfig {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_MainConfig));
            this.pnlHead = new System.Windows.Forms.Panel();
            this.lblExpert = new System.Windows.Forms.Label();
            this.lblQuick = new System.Windows.Forms.Label();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cus_AnchorPanel = new LorsaTra.UserControls.CusAnchorPanel();
            this.pnlHead.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHead.BackgroundImage")));
            this.pnlHead.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlHead.Controls.Add(this.panel3);
            this.pnlHead.Controls.Add(this.lblQuick);
            this.pnlHead.Controls.Add(this.lblGeneral);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(894, 46);
            this.pnlHead.TabIndex = 1;
            // 
            // lblExpert
            // 
            this.lblExpert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExpert.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpert.Location = new System.Drawing.Point(5, 6);
            this.lblExpert.Name = "lblExpert";
            this.lblExpert.Size = new System.Drawing.Size(89, 30);
            this.lblExpert.TabIndex = 0;
            this.lblExpert.Text = "普通下单板";
            this.lblExpert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExpert.Click += new System.EventHandler(this.lblExpert_Click);
            this.lblExpert.MouseEnter += new System.EventHandler(this.lblExpert_Enter);
            this.lblExpert.MouseLeave += new System.EventHandler(this.lblExpert_Leave);
            // 
            // lblQuick
            // 
            this.lblQuick.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuick.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQuick.Location = new System.Drawing.Point(134, 8);
            this.lblQuick.Name = "lblQuick";
            this.lblQuick.Size = new System.Drawing.Size(89, 30);
            this.lblQuick.TabIndex = 0;
            this.lblQuick.Text = "六键下单板";
            this.lblQuick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblQuick.Click += new System.EventHandler(this.lblQuick_Click);
            this.lblQuick.MouseEnter += new System.EventHandler(this.lblQuick_Enter);
            this.lblQuick.MouseLeave += new System.EventHandler(this.lblQuick_Leave);
            // 
            // lblGeneral
            // 
            this.lblGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGeneral.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGeneral.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblGeneral.Location = new System.Drawing.Point(15, 8);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(89, 30);
            this.lblGeneral.TabIndex = 0;
            this.lblGeneral.Text = "常规";
            this.lblGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGeneral.Click += new System.EventHandler(this.lblGeneral_Click);
            this.lblGeneral.MouseEnter += new System.EventHandler(this.lblGeneral_Enter);
            this.lblGeneral.MouseLeave += new System.EventHandler(this.lblGeneral_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblExpert);
            this.panel3.Location = new System.Drawing.Point(244, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(97, 40);
            this.panel3.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(618, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 29);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnConfirm.Location = new System.Drawing.Point(506, 11);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(87, 29);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确定(&C)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel1.Location = new System.Drawing.Point(0, 565);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 47);
            this.panel1.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnConfirm);
            this.panel2.Location = new System.Drawing.Point(164, 565);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(728, 47);
            this.panel2.TabIndex = 12;
            // 
            // cus_AnchorPanel
            // 
            this.cus_AnchorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cus_AnchorPanel.BackColor = System.Drawing.Color.White;
            this.cus_AnchorPanel.Location = new System.Drawing.Point(0, 46);
            this.cus_AnchorPanel.Name = "cus_AnchorPanel";
            this.cus_AnchorPanel.Size = new System.Drawing.Size(894, 519);
            this.cus_AnchorPanel.TabIndex = 2;
            // 
            // Frm_MainConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(894, 611);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cus_AnchorPanel);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.panel2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(910, 650);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(910, 650);
            this.Name = "Frm_MainConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "配置窗口";
            this.Load += new System.EventHandler(this.Frm_MainConfig_Load);
            this.pnlHead.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHead;
        private LorsaTra.UserControls.CusAnchorPanel cus_AnchorPanel;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.Label lblQuick;
        private System.Windows.Forms.Label lblExpert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
