namespace PridaRio
{
    partial class CusSix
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblQuickOrder = new System.Windows.Forms.Label();
            this.lblHook_BuyOpen = new System.Windows.Forms.Label();
            this.txtHook_BuyOpen = new System.Windows.Forms.TextBox();
            this.lblHook_SellOpen = new System.Windows.Forms.Label();
            this.txtHook_SellOpen = new System.Windows.Forms.TextBox();
            this.lblHook_BuyClose = new System.Windows.Forms.Label();
            this.txtHook_BuyClose = new System.Windows.Forms.TextBox();
            this.lblHook_SellClose = new System.Windows.Forms.Label();
            this.txtHook_SellClose = new System.Windows.Forms.TextBox();
            this.lblHook_Cancel = new System.Windows.Forms.Label();
            this.txtHook_Cancel = new System.Windows.Forms.TextBox();
            this.lblHook_Clear = new System.Windows.Forms.Label();
            this.txtHook_Clear = new System.Windows.Forms.TextBox();
            this.cbQuickOrderLockPlate = new System.Windows.Forms.CheckBox();
            this.lblPlaySixSound = new System.Windows.Forms.Label();
            this.cbPlaySixSound = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblQuickOrder
            // 
            this.lblQuickOrder.AutoSize = true;
            this.lblQuickOrder.Location = new System.Drawing.Point(33, 35);
            this.lblQuickOrder.Name = "lblQuickOrder";
            this.lblQuickOrder.Size = new System.Drawing.Size(70, 17);
            this.lblQuickOrder.TabIndex = 2;
            this.lblQuickOrder.Text = "快速下单：";
            // 
            // lblHook_BuyOpen
            // 
            this.lblHook_BuyOpen.AutoSize = true;
            this.lblHook_BuyOpen.Location = new System.Drawing.Point(176, 35);
            this.lblHook_BuyOpen.Name = "lblHook_BuyOpen";
            this.lblHook_BuyOpen.Size = new System.Drawing.Size(28, 17);
            this.lblHook_BuyOpen.TabIndex = 3;
            this.lblHook_BuyOpen.Text = "买开";
            // 
            // txtHook_BuyOpen
            // 
            this.txtHook_BuyOpen.Location = new System.Drawing.Point(290, 32);
            this.txtHook_BuyOpen.Name = "txtHook_BuyOpen";
            this.txtHook_BuyOpen.ShortcutsEnabled = false;
            this.txtHook_BuyOpen.Size = new System.Drawing.Size(95, 23);
            this.txtHook_BuyOpen.TabIndex = 4;
            this.txtHook_BuyOpen.Tag = "key";
            this.txtHook_BuyOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_BuyOpen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_SellOpen
            // 
            this.lblHook_SellOpen.AutoSize = true;
            this.lblHook_SellOpen.Location = new System.Drawing.Point(176, 67);
            this.lblHook_SellOpen.Name = "lblHook_SellOpen";
            this.lblHook_SellOpen.Size = new System.Drawing.Size(28, 17);
            this.lblHook_SellOpen.TabIndex = 5;
            this.lblHook_SellOpen.Text = "卖开";
            // 
            // txtHook_SellOpen
            // 
            this.txtHook_SellOpen.Location = new System.Drawing.Point(290, 64);
            this.txtHook_SellOpen.Name = "txtHook_SellOpen";
            this.txtHook_SellOpen.ShortcutsEnabled = false;
            this.txtHook_SellOpen.Size = new System.Drawing.Size(95, 23);
            this.txtHook_SellOpen.TabIndex = 6;
            this.txtHook_SellOpen.Tag = "key";
            this.txtHook_SellOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_SellOpen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_BuyClose
            // 
            this.lblHook_BuyClose.AutoSize = true;
            this.lblHook_BuyClose.Location = new System.Drawing.Point(176, 99);
            this.lblHook_BuyClose.Name = "lblHook_BuyClose";
            this.lblHook_BuyClose.Size = new System.Drawing.Size(28, 17);
            this.lblHook_BuyClose.TabIndex = 7;
            this.lblHook_BuyClose.Text = "买平";
            // 
            // txtHook_BuyClose
            // 
            this.txtHook_BuyClose.Location = new System.Drawing.Point(290, 96);
            this.txtHook_BuyClose.Name = "txtHook_BuyClose";
            this.txtHook_BuyClose.ShortcutsEnabled = false;
            this.txtHook_BuyClose.Size = new System.Drawing.Size(95, 23);
            this.txtHook_BuyClose.TabIndex = 8;
            this.txtHook_BuyClose.Tag = "key";
            this.txtHook_BuyClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_BuyClose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_SellClose
            // 
            this.lblHook_SellClose.AutoSize = true;
            this.lblHook_SellClose.Location = new System.Drawing.Point(176, 131);
            this.lblHook_SellClose.Name = "lblHook_SellClose";
            this.lblHook_SellClose.Size = new System.Drawing.Size(28, 17);
            this.lblHook_SellClose.TabIndex = 9;
            this.lblHook_SellClose.Text = "卖平";
            // 
            // txtHook_SellClose
            // 
            this.txtHook_SellClose.Location = new System.Drawing.Point(290, 128);
            this.txtHook_SellClose.Name = "txtHook_SellClose";
            this.txtHook_SellClose.ShortcutsEnabled = false;
            this.txtHook_SellClose.Size = new System.Drawing.Size(95, 23);
            this.txtHook_SellClose.TabIndex = 10;
            this.txtHook_SellClose.Tag = "key";
            this.txtHook_SellClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_SellClose.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Cancel
            // 
            this.lblHook_Cancel.AutoSize = true;
            this.lblHook_Cancel.Location = new System.Drawing.Point(176, 163);
            this.lblHook_Cancel.Name = "lblHook_Cancel";
            this.lblHook_Cancel.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Cancel.TabIndex = 11;
            this.lblHook_Cancel.Text = "撤单";
            // 
            // txtHook_Cancel
            // 
            this.txtHook_Cancel.Location = new System.Drawing.Point(290, 160);
            this.txtHook_Cancel.Name = "txtHook_Cancel";
            this.txtHook_Cancel.ShortcutsEnabled = false;
            this.txtHook_Cancel.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Cancel.TabIndex = 12;
            this.txtHook_Cancel.Tag = "key";
            this.txtHook_Cancel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Cancel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // lblHook_Clear
            // 
            this.lblHook_Clear.AutoSize = true;
            this.lblHook_Clear.Location = new System.Drawing.Point(176, 195);
            this.lblHook_Clear.Name = "lblHook_Clear";
            this.lblHook_Clear.Size = new System.Drawing.Size(28, 17);
            this.lblHook_Clear.TabIndex = 13;
            this.lblHook_Clear.Text = "清仓";
            // 
            // txtHook_Clear
            // 
            this.txtHook_Clear.Location = new System.Drawing.Point(290, 192);
            this.txtHook_Clear.Name = "txtHook_Clear";
            this.txtHook_Clear.ShortcutsEnabled = false;
            this.txtHook_Clear.Size = new System.Drawing.Size(95, 23);
            this.txtHook_Clear.TabIndex = 14;
            this.txtHook_Clear.Tag = "key";
            this.txtHook_Clear.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtHook_Clear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHook_KeyPress);
            // 
            // cbQuickOrderLockPlate
            // 
            this.cbQuickOrderLockPlate.AutoSize = true;
            this.cbQuickOrderLockPlate.Location = new System.Drawing.Point(176, 225);
            this.cbQuickOrderLockPlate.Name = "cbQuickOrderLockPlate";
            this.cbQuickOrderLockPlate.Size = new System.Drawing.Size(244, 21);
            this.cbQuickOrderLockPlate.TabIndex = 15;
            this.cbQuickOrderLockPlate.Text = "快速下单时锁定行情点击和持仓点击";
            this.cbQuickOrderLockPlate.UseVisualStyleBackColor = true;
            // 
            // lblPlaySixSound
            // 
            this.lblPlaySixSound.AutoSize = true;
            this.lblPlaySixSound.Location = new System.Drawing.Point(33, 281);
            this.lblPlaySixSound.Name = "lblPlaySixSound";
            this.lblPlaySixSound.Size = new System.Drawing.Size(98, 17);
            this.lblPlaySixSound.TabIndex = 16;
            this.lblPlaySixSound.Text = "报撤声音控制：";
            // 
            // cbPlaySixSound
            // 
            this.cbPlaySixSound.AutoSize = true;
            this.cbPlaySixSound.Location = new System.Drawing.Point(176, 279);
            this.cbPlaySixSound.Name = "cbPlaySixSound";
            this.cbPlaySixSound.Size = new System.Drawing.Size(160, 21);
            this.cbPlaySixSound.TabIndex = 17;
            this.cbPlaySixSound.Text = "报单、撤单时播放声音";
            this.cbPlaySixSound.UseVisualStyleBackColor = true;
            // 
            // CusSix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblQuickOrder);
            this.Controls.Add(this.lblHook_BuyOpen);
            this.Controls.Add(this.txtHook_BuyOpen);
            this.Controls.Add(this.lblHook_SellOpen);
            this.Controls.Add(this.txtHook_SellOpen);
            this.Controls.Add(this.lblHook_BuyClose);
            this.Controls.Add(this.txtHook_BuyClose);
            this.Controls.Add(this.lblHook_SellClose);
            this.Controls.Add(this.txtHook_SellClose);
            this.Controls.Add(this.lblHook_Cancel);
            this.Controls.Add(this.txtHook_Cancel);
            this.Controls.Add(this.lblHook_Clear);
            this.Controls.Add(this.txtHook_Clear);
            this.Controls.Add(this.cbQuickOrderLockPlate);
            this.Controls.Add(this.lblPlaySixSound);
            this.Controls.Add(this.cbPlaySixSound);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CusSix";
            this.Size = new System.Drawing.Size(661, 375);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblQuickOrder;
        private System.Windows.Forms.Label lblHook_BuyOpen;
        private System.Windows.Forms.TextBox txtHook_BuyOpen;
        private System.Windows.Forms.Label lblHook_SellOpen;
        private System.Windows.Forms.TextBox txtHook_SellOpen;
        private System.Windows.Forms.Label lblHook_BuyClose;
        private System.Windows.Forms.TextBox txtHook_BuyClose;
        private System.Windows.Forms.Label lblHook_SellClose;
        private System.Windows.Forms.TextBox txtHook_SellClose;
        private System.Windows.Forms.Label lblHook_Cancel;
        private System.Windows.Forms.TextBox txtHook_Cancel;
        private System.Windows.Forms.Label lblHook_Clear;
        private System.Windows.Forms.TextBox txtHook_Clear;
        private System.Windows.Forms.CheckBox cbQuickOrderLockPlate;
        public System.Windows.Forms.Label lblPlaySixSound;
        private System.Windows.Forms.CheckBox cbPlaySixSound;
    }
}
