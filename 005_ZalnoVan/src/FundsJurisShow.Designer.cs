namespace ZalnoVan
{
    partial class FundsJurisShow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbForbid = new System.Windows.Forms.RadioButton();
            this.rbAllow = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbClearPosition = new System.Windows.Forms.RadioButton();
            this.rbNothing = new System.Windows.Forms.RadioButton();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.cfcSubAccount = new LorsaTra.UserControls.CusFilterCombox();
            this.cbFundParam = new System.Windows.Forms.ComboBox();
            this.cbBj = new System.Windows.Forms.ComboBox();
            this.lblRiskItem = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblTipMsg = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 11;
            this.label2.Text = "当";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 10;
            this.label1.Text = "分账户";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbForbid);
            this.groupBox2.Controls.Add(this.rbAllow);
            this.groupBox2.Location = new System.Drawing.Point(17, 189);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 48);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "开仓权限";
            // 
            // rbForbid
            // 
            this.rbForbid.AutoSize = true;
            this.rbForbid.Location = new System.Drawing.Point(190, 21);
            this.rbForbid.Name = "rbForbid";
            this.rbForbid.Size = new System.Drawing.Size(74, 21);
            this.rbForbid.TabIndex = 8;
            this.rbForbid.Text = "禁止开仓";
            this.rbForbid.UseVisualStyleBackColor = true;
            // 
            // rbAllow
            // 
            this.rbAllow.AutoSize = true;
            this.rbAllow.Checked = true;
            this.rbAllow.Location = new System.Drawing.Point(42, 21);
            this.rbAllow.Name = "rbAllow";
            this.rbAllow.Size = new System.Drawing.Size(74, 21);
            this.rbAllow.TabIndex = 7;
            this.rbAllow.TabStop = true;
            this.rbAllow.Text = "允许开仓";
            this.rbAllow.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbClearPosition);
            this.groupBox3.Controls.Add(this.rbNothing);
            this.groupBox3.Location = new System.Drawing.Point(17, 248);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(342, 48);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "执行动作";
            // 
            // rbClearPosition
            // 
            this.rbClearPosition.AutoSize = true;
            this.rbClearPosition.Location = new System.Drawing.Point(190, 21);
            this.rbClearPosition.Name = "rbClearPosition";
            this.rbClearPosition.Size = new System.Drawing.Size(74, 21);
            this.rbClearPosition.TabIndex = 11;
            this.rbClearPosition.Text = "全部清仓";
            this.rbClearPosition.UseVisualStyleBackColor = true;
            // 
            // rbNothing
            // 
            this.rbNothing.AutoSize = true;
            this.rbNothing.Checked = true;
            this.rbNothing.Location = new System.Drawing.Point(42, 21);
            this.rbNothing.Name = "rbNothing";
            this.rbNothing.Size = new System.Drawing.Size(62, 21);
            this.rbNothing.TabIndex = 10;
            this.rbNothing.TabStop = true;
            this.rbNothing.Text = "不处理";
            this.rbNothing.UseVisualStyleBackColor = true;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(206, 26);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(125, 23);
            this.txtValue.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(193, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(91, 305);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 12;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // cfcSubAccount
            // 
            this.cfcSubAccount.FormatDisplayText = "{0}{1}";
            this.cfcSubAccount.Location = new System.Drawing.Point(64, 20);
            this.cfcSubAccount.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.cfcSubAccount.Name = "cfcSubAccount";
            this.cfcSubAccount.Size = new System.Drawing.Size(295, 25);
            this.cfcSubAccount.TabIndex = 1;
            // 
            // cbFundParam
            // 
            this.cbFundParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFundParam.FormattingEnabled = true;
            this.cbFundParam.Location = new System.Drawing.Point(28, 25);
            this.cbFundParam.Name = "cbFundParam";
            this.cbFundParam.Size = new System.Drawing.Size(124, 25);
            this.cbFundParam.TabIndex = 3;
            this.cbFundParam.SelectedValueChanged += new System.EventHandler(this.cbFundParam_SelectedValueChanged);
            // 
            // cbBj
            // 
            this.cbBj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBj.FormattingEnabled = true;
            this.cbBj.Location = new System.Drawing.Point(158, 25);
            this.cbBj.Name = "cbBj";
            this.cbBj.Size = new System.Drawing.Size(40, 25);
            this.cbBj.TabIndex = 4;
            // 
            // lblRiskItem
            // 
            this.lblRiskItem.AutoSize = true;
            this.lblRiskItem.Location = new System.Drawing.Point(316, 29);
            this.lblRiskItem.Name = "lblRiskItem";
            this.lblRiskItem.Size = new System.Drawing.Size(19, 17);
            this.lblRiskItem.TabIndex = 41;
            this.lblRiskItem.Text = "%";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbBj);
            this.groupBox1.Controls.Add(this.cbFundParam);
            this.groupBox1.Controls.Add(this.txtValue);
            this.groupBox1.Controls.Add(this.lblRiskItem);
            this.groupBox1.Location = new System.Drawing.Point(17, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 61);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "先决条件";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblTipMsg);
            this.groupBox4.Location = new System.Drawing.Point(17, 123);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 60);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "条件描述";
            // 
            // lblTipMsg
            // 
            this.lblTipMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblTipMsg.Location = new System.Drawing.Point(9, 19);
            this.lblTipMsg.Name = "lblTipMsg";
            this.lblTipMsg.Size = new System.Drawing.Size(325, 38);
            this.lblTipMsg.TabIndex = 0;
            // 
            // FundsJurisShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 341);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cfcSubAccount);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(392, 380);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(392, 380);
            this.Name = "FundsJurisShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资金指标风控";
            this.Load += new System.EventHandler(this.FundsJurisShow_Load_1);
            this.MouseHover += new System.EventHandler(this.FundsJurisShow_MouseHover);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label2;
        private LorsaTra.UserControls.CusFilterCombox cfcSubAccount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbForbid;
        private System.Windows.Forms.RadioButton rbAllow;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbClearPosition;
        private System.Windows.Forms.RadioButton rbNothing;
        private System.Windows.Forms.TextBox txtValue;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private System.Windows.Forms.ComboBox cbFundParam;
        private System.Windows.Forms.ComboBox cbBj;
        private System.Windows.Forms.Label lblRiskItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblTipMsg;
    }
}
