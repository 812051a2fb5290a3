namespace MeldaNex
{
    partial class Cus_OrderPlate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.pnlProduct = new System.Windows.Forms.Panel();
            this.pnlProductContent = new System.Windows.Forms.Panel();
            this.pnlInstrument = new System.Windows.Forms.Panel();
            this.lbInstrument = new System.Windows.Forms.ListBox();
            this.pnlProduct.SuspendLayout();
            this.pnlInstrument.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlProduct
            // 
            this.pnlProduct.AutoScroll = true;
            this.pnlProduct.Controls.Add(this.pnlProductContent);
            this.pnlProduct.Location = new System.Drawing.Point(0, 0);
            this.pnlProduct.Name = "pnlProduct";
            this.pnlProduct.Size = new System.Drawing.Size(153, 133);
            this.pnlProduct.TabIndex = 0;
            // 
            // pnlProductContent
            // 
            this.pnlProductContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProductContent.Location = new System.Drawing.Point(0, 0);
            this.pnlProductContent.Name = "pnlProductContent";
            this.pnlProductContent.Size = new System.Drawing.Size(153, 154);
            this.pnlProductContent.TabIndex = 0;
            // 
            // pnlInstrument
            // 
            this.pnlInstrument.AutoScroll = true;
            this.pnlInstrument.Controls.Add(this.lbInstrument);
            this.pnlInstrument.Location = new System.Drawing.Point(0, 0);
            this.pnlInstrument.Name = "pnlInstrument";
            this.pnlInstrument.Size = new System.Drawing.Size(153, 154);
            this.pnlInstrument.TabIndex = 0;
            // 
            // lbInstrument
            // 
            this.lbInstrument.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInstrument.BackColor = System.Drawing.Color.White;
            this.lbInstrument.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbInstrument.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInstrument.FormattingEnabled = true;
            this.lbInstrument.IntegralHeight = false;
            this.lbInstrument.ItemHeight = 17;
            this.lbInstrument.Location = new System.Drawing.Point(0, 0);
            this.lbInstrument.Name = "lbInstrument";
            this.lbInstrument.Size = new System.Drawing.Size(153, 133);
            this.lbInstrument.TabIndex = 0;
            this.lbInstrument.Click += new System.EventHandler(this.lbInstrument_Click);
            this.lbInstrument.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lbInstrument_KeyDown);
            // 
            // Cus_OrderPlate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlInstrument);
            this.Controls.Add(this.pnlProduct);
            this.Name = "Cus_OrderPlate";
            this.Size = new System.Drawing.Size(246, 204);
            this.Load += new System.EventHandler(this.Cus_OrderPlate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Cus_OrderPlate_KeyDown);
            this.pnlProduct.ResumeLayout(false);
            this.pnlInstrument.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlInstrument;
        private System.Windows.Forms.Panel pnlProductContent;
        private System.Windows.Forms.Panel pnlProduct;
        private System.Windows.Forms.ListBox lbInstrument;
    }
}
