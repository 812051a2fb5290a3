namespace LorsaTra.UserControls
{
    partial class CusFilterCombox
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
            this.cbBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tvSoruce = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.cbBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbBox
            // 
            this.cbBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbBox.Location = new System.Drawing.Point(0, 0);
            this.cbBox.Name = "cbBox";
            this.cbBox.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBox.Properties.Appearance.Options.UseFont = true;
            this.cbBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbBox.Size = new System.Drawing.Size(214, 24);
            this.cbBox.TabIndex = 0;
            this.cbBox.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbBox_ButtonClick);
            this.cbBox.TextChanged += new System.EventHandler(this.cbBox_TextChanged);
            this.cbBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbBox_KeyDown);
            // 
            // tvSoruce
            // 
            this.tvSoruce.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvSoruce.HotTracking = true;
            this.tvSoruce.Location = new System.Drawing.Point(0, 24);
            this.tvSoruce.Name = "tvSoruce";
            this.tvSoruce.Size = new System.Drawing.Size(214, 1);
            this.tvSoruce.TabIndex = 100;
            this.tvSoruce.ShowRootLines = false;
            this.tvSoruce.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.tvSoruce.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.tvSoruce_DrawNode);
            this.tvSoruce.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvSoruce_NodeMouseClick);
            this.tvSoruce.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSoruce_AfterSelect);
            this.tvSoruce.Leave += new System.EventHandler(this.tvSoruce_Leave);
            // 
            // CusFilterCombox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvSoruce);
            this.Controls.Add(this.cbBox);
            this.Name = "CusFilterCombox";
            this.Size = new System.Drawing.Size(214, 25);
            this.Load += new System.EventHandler(this.FilterCombox_Load);
            this.Leave += new System.EventHandler(this.CusFilterCombox_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.cbBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        public DevExpress.XtraEditors.ComboBoxEdit cbBox;
        private System.Windows.Forms.TreeView tvSoruce;
    }
}
