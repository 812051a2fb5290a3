namespace ZalnoVan
{
    partial class TradeCountJurisShow
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOpenCount = new System.Windows.Forms.TextBox();
            this.txtCancelCount = new System.Windows.Forms.TextBox();
            this.cfcSubAccount = new LorsaTra.UserControls.CusFilterCombox();
            this.cfcVarieties = new LorsaTra.UserControls.CusFilterCombox();
            this.txtonceOpenVolume = new System.Windows.Forms.TextBox();
            this.txtpositionTotalVolume = new System.Windows.Forms.TextBox();
            this.txtpositionNetVolume = new System.Windows.Forms.TextBox();
            this.lblonceOpenVolume = new System.Windows.Forms.Label();
            this.lblpositionTotalVolume = new System.Windows.Forms.Label();
            this.lblpositionNetVolume = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 3;
            this.label1.Text = "分账户";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 16;
            this.label2.Text = "品种代码";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 18;
            this.label3.Text = "开仓手数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 19;
            this.label4.Text = "撤单笔数";
            // 
            // txtOpenCount
            // 
            this.txtOpenCount.Location = new System.Drawing.Point(114, 106);
            this.txtOpenCount.MaxLength = 9;
            this.txtOpenCount.Name = "txtOpenCount";
            this.txtOpenCount.Size = new System.Drawing.Size(159, 23);
            this.txtOpenCount.TabIndex = 2;
            // 
            // txtCancelCount
            // 
            this.txtCancelCount.Location = new System.Drawing.Point(114, 145);
            this.txtCancelCount.MaxLength = 9;
            this.txtCancelCount.Name = "txtCancelCount";
            this.txtCancelCount.Size = new System.Drawing.Size(159, 23);
            this.txtCancelCount.TabIndex = 3;
            // 
            // cfcSubAccount
            // 
            this.cfcSubAccount.FormatDisplayText = "{0}{1}";
            this.cfcSubAccount.Location = new System.Drawing.Point(80, 25);
            this.cfcSubAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cfcSubAccount.Name = "cfcSubAccount";
            this.cfcSubAccount.Size = new System.Drawing.Size(193, 25);
            this.cfcSubAccount.TabIndex = 0;
            // 
            // cfcVarieties
            // 
            this.cfcVarieties.FormatDisplayText = "{0}";
            this.cfcVarieties.Location = new System.Drawing.Point(80, 64);
            this.cfcVarieties.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cfcVarieties.Name = "cfcVarieties";
            this.cfcVarieties.Size = new System.Drawing.Size(193, 25);
            this.cfcVarieties.TabIndex = 1;
            // 
            // txtonceOpenVolume
            // 
            this.txtonceOpenVolume.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtonceOpenVolume.Location = new System.Drawing.Point(114, 265);
            this.txtonceOpenVolume.MaxLength = 9;
            this.txtonceOpenVolume.Name = "txtonceOpenVolume";
            this.txtonceOpenVolume.Size = new System.Drawing.Size(159, 23);
            this.txtonceOpenVolume.TabIndex = 6;
            // 
            // txtpositionTotalVolume
            // 
            this.txtpositionTotalVolume.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtpositionTotalVolume.Location = new System.Drawing.Point(114, 225);
            this.txtpositionTotalVolume.MaxLength = 9;
            this.txtpositionTotalVolume.Name = "txtpositionTotalVolume";
            this.txtpositionTotalVolume.Size = new System.Drawing.Size(159, 23);
            this.txtpositionTotalVolume.TabIndex = 5;
            // 
            // txtpositionNetVolume
            // 
            this.txtpositionNetVolume.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtpositionNetVolume.Location = new System.Drawing.Point(114, 185);
            this.txtpositionNetVolume.MaxLength = 9;
            this.txtpositionNetVolume.Name = "txtpositionNetVolume";
            this.txtpositionNetVolume.Size = new System.Drawing.Size(159, 23);
            this.txtpositionNetVolume.TabIndex = 4;
            // 
            // lblonceOpenVolume
            // 
            this.lblonceOpenVolume.AutoSize = true;
            this.lblonceOpenVolume.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblonceOpenVolume.Location = new System.Drawing.Point(18, 268);
            this.lblonceOpenVolume.Name = "lblonceOpenVolume";
            this.lblonceOpenVolume.Size = new System.Drawing.Size(80, 17);
            this.lblonceOpenVolume.TabIndex = 34;
            this.lblonceOpenVolume.Text = "单笔最大手数";
            // 
            // lblpositionTotalVolume
            // 
            this.lblpositionTotalVolume.AutoSize = true;
            this.lblpositionTotalVolume.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpositionTotalVolume.Location = new System.Drawing.Point(18, 228);
            this.lblpositionTotalVolume.Name = "lblpositionTotalVolume";
            this.lblpositionTotalVolume.Size = new System.Drawing.Size(68, 17);
            this.lblpositionTotalVolume.TabIndex = 33;
            this.lblpositionTotalVolume.Text = "总持仓手数";
            // 
            // lblpositionNetVolume
            // 
            this.lblpositionNetVolume.AutoSize = true;
            this.lblpositionNetVolume.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblpositionNetVolume.Location = new System.Drawing.Point(18, 188);
            this.lblpositionNetVolume.Name = "lblpositionNetVolume";
            this.lblpositionNetVolume.Size = new System.Drawing.Size(68, 17);
            this.lblpositionNetVolume.TabIndex = 32;
            this.lblpositionNetVolume.Text = "净持仓手数";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(156, 308);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(54, 308);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // TradeCountJurisShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 351);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtonceOpenVolume);
            this.Controls.Add(this.txtpositionTotalVolume);
            this.Controls.Add(this.txtpositionNetVolume);
            this.Controls.Add(this.lblonceOpenVolume);
            this.Controls.Add(this.lblpositionTotalVolume);
            this.Controls.Add(this.lblpositionNetVolume);
            this.Controls.Add(this.cfcVarieties);
            this.Controls.Add(this.cfcSubAccount);
            this.Controls.Add(this.txtCancelCount);
            this.Controls.Add(this.txtOpenCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(308, 390);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(308, 390);
            this.Name = "TradeCountJurisShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "品种交易权限";
            this.Load += new System.EventHandler(this.TradeCountJurisShow_Load);
            this.MouseHover += new System.EventHandler(this.TradeCountJurisShow_MouseHover);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOpenCount;
        private System.Windows.Forms.TextBox txtCancelCount;
        private LorsaTra.UserControls.CusFilterCombox cfcSubAccount;
        private LorsaTra.UserControls.CusFilterCombox cfcVarieties;
        private System.Windows.Forms.TextBox txtonceOpenVolume;
        private System.Windows.Forms.TextBox txtpositionTotalVolume;
        private System.Windows.Forms.TextBox txtpositionNetVolume;
        private System.Windows.Forms.Label lblonceOpenVolume;
        private System.Windows.Forms.Label lblpositionTotalVolume;
        private System.Windows.Forms.Label lblpositionNetVolume;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
    }
}
