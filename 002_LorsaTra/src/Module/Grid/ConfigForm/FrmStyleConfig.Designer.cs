namespace LorsaTra.Module.Grid.ConfigForm {
    partial class FrmStyleConfig {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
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
            this.label1 = new System.Windows.Forms.Label();
            this.StyleCombobox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.HeaderBackcolorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.HeaderForecolorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnHeaderFont = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.GridLinecolorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.EvenRowcolorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.OddRowcolorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.ShowLinecheckBox = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ContentBackcolorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.ContentForecolorEdit = new DevExpress.XtraEditors.ColorEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnContentFont = new System.Windows.Forms.Button();
            this.cbAllGird = new System.Windows.Forms.CheckBox();
            this.gridStyleConfig = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderBackcolorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderForecolorEdit.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridLinecolorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EvenRowcolorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OddRowcolorEdit.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContentBackcolorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentForecolorEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStyleConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(135, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "预设风格方案";
            // 
            // StyleCombobox
            // 
            this.StyleCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleCombobox.FormattingEnabled = true;
            this.StyleCombobox.Location = new System.Drawing.Point(221, 9);
            this.StyleCombobox.Name = "StyleCombobox";
            this.StyleCombobox.Size = new System.Drawing.Size(114, 25);
            this.StyleCombobox.TabIndex = 0;
            this.StyleCombobox.SelectedIndexChanged += new System.EventHandler(this.StyleCombobox_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.HeaderBackcolorEdit);
            this.groupBox1.Controls.Add(this.HeaderForecolorEdit);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnHeaderFont);
            this.groupBox1.Location = new System.Drawing.Point(304, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(136, 130);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标题设定";
            this.groupBox1.Visible = true;
            // 
            // HeaderBackcolorEdit
            // 
            this.HeaderBackcolorEdit.EditValue = System.Drawing.Color.Empty;
            this.HeaderBackcolorEdit.Location = new System.Drawing.Point(71, 93);
            this.HeaderBackcolorEdit.Name = "HeaderBackcolorEdit";
            this.HeaderBackcolorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HeaderBackcolorEdit.Size = new System.Drawing.Size(50, 20);
            this.HeaderBackcolorEdit.TabIndex = 6;
            this.HeaderBackcolorEdit.EditValueChanged += new System.EventHandler(this.HeaderBackcolorEdit_EditValueChanged);
            // 
            // HeaderForecolorEdit
            // 
            this.HeaderForecolorEdit.EditValue = System.Drawing.Color.Empty;
            this.HeaderForecolorEdit.Location = new System.Drawing.Point(71, 63);
            this.HeaderForecolorEdit.Name = "HeaderForecolorEdit";
            this.HeaderForecolorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HeaderForecolorEdit.Size = new System.Drawing.Size(50, 20);
            this.HeaderForecolorEdit.TabIndex = 6;
            this.HeaderForecolorEdit.EditValueChanged += new System.EventHandler(this.HeaderForecolorEdit_EditValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "背景颜色";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "字体颜色";
            // 
            // btnHeaderFont
            // 
            this.btnHeaderFont.Location = new System.Drawing.Point(6, 21);
            this.btnHeaderFont.Name = "btnHeaderFont";
            this.btnHeaderFont.Size = new System.Drawing.Size(124, 35);
            this.btnHeaderFont.TabIndex = 0;
            this.btnHeaderFont.Text = "字体";
            this.btnHeaderFont.UseVisualStyleBackColor = true;
            this.btnHeaderFont.Click += new System.EventHandler(this.btnHeaderFont_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.GridLinecolorEdit);
            this.groupBox3.Controls.Add(this.EvenRowcolorEdit);
            this.groupBox3.Controls.Add(this.OddRowcolorEdit);
            this.groupBox3.Controls.Add(this.ShowLinecheckBox);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Location = new System.Drawing.Point(304, 179);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(136, 135);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "其他设定";
            // 
            // GridLinecolorEdit
            // 
            this.GridLinecolorEdit.EditValue = System.Drawing.Color.Empty;
            this.GridLinecolorEdit.Location = new System.Drawing.Point(71, 77);
            this.GridLinecolorEdit.Name = "GridLinecolorEdit";
            this.GridLinecolorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.GridLinecolorEdit.Size = new System.Drawing.Size(50, 20);
            this.GridLinecolorEdit.TabIndex = 8;
            this.GridLinecolorEdit.EditValueChanged += new System.EventHandler(this.GridLinecolorEdit_EditValueChanged);
            // 
            // EvenRowcolorEdit
            // 
            this.EvenRowcolorEdit.EditValue = System.Drawing.Color.Empty;
            this.EvenRowcolorEdit.Location = new System.Drawing.Point(71, 51);
            this.EvenRowcolorEdit.Name = "EvenRowcolorEdit";
            this.EvenRowcolorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EvenRowcolorEdit.Size = new System.Drawing.Size(50, 20);
            this.EvenRowcolorEdit.TabIndex = 7;
            this.EvenRowcolorEdit.EditValueChanged += new System.EventHandler(this.EvenRowcolorEdit_EditValueChanged);
            // 
            // OddRowcolorEdit
            // 
            this.OddRowcolorEdit.EditValue = System.Drawing.Color.Empty;
            this.OddRowcolorEdit.Location = new System.Drawing.Point(71, 25);
            this.OddRowcolorEdit.Name = "OddRowcolorEdit";
            this.OddRowcolorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.OddRowcolorEdit.Size = new System.Drawing.Size(50, 20);
            this.OddRowcolorEdit.TabIndex = 6;
            this.OddRowcolorEdit.EditValueChanged += new System.EventHandler(this.OddRowcolorEdit_EditValueChanged);
            // 
            // ShowLinecheckBox
            // 
            this.ShowLinecheckBox.AutoSize = true;
            this.ShowLinecheckBox.Location = new System.Drawing.Point(51, 103);
            this.ShowLinecheckBox.Name = "ShowLinecheckBox";
            this.ShowLinecheckBox.Size = new System.Drawing.Size(75, 21);
            this.ShowLinecheckBox.TabIndex = 9;
            this.ShowLinecheckBox.Text = "显示网格";
            this.ShowLinecheckBox.UseVisualStyleBackColor = true;
            this.ShowLinecheckBox.CheckedChanged += new System.EventHandler(this.ShowLinecheckBox_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 2;
            this.label8.Text = "网格颜色";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 1;
            this.label7.Text = "偶行颜色";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "奇行颜色";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(413, 373);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(81, 30);
            this.btnConfirm.TabIndex = 11;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(500, 373);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 30);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ContentBackcolorEdit);
            this.groupBox2.Controls.Add(this.ContentForecolorEdit);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btnContentFont);
            this.groupBox2.Location = new System.Drawing.Point(446, 40);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(136, 130);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "内容设定";
            // 
            // ContentBackcolorEdit
            // 
            this.ContentBackcolorEdit.EditValue = System.Drawing.Color.Empty;
            this.ContentBackcolorEdit.Location = new System.Drawing.Point(71, 93);
            this.ContentBackcolorEdit.Name = "ContentBackcolorEdit";
            this.ContentBackcolorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ContentBackcolorEdit.Size = new System.Drawing.Size(50, 20);
            this.ContentBackcolorEdit.TabIndex = 4;
            this.ContentBackcolorEdit.EditValueChanged += new System.EventHandler(this.ContentBackcolorEdit_EditValueChanged);
            // 
            // ContentForecolorEdit
            // 
            this.ContentForecolorEdit.EditValue = System.Drawing.Color.Empty;
            this.ContentForecolorEdit.Location = new System.Drawing.Point(71, 63);
            this.ContentForecolorEdit.Name = "ContentForecolorEdit";
            this.ContentForecolorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ContentForecolorEdit.Size = new System.Drawing.Size(50, 20);
            this.ContentForecolorEdit.TabIndex = 3;
            this.ContentForecolorEdit.EditValueChanged += new System.EventHandler(this.ContentForecolorEdit_EditValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "背景颜色";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "字体颜色";
            // 
            // btnContentFont
            // 
            this.btnContentFont.Location = new System.Drawing.Point(6, 21);
            this.btnContentFont.Name = "btnContentFont";
            this.btnContentFont.Size = new System.Drawing.Size(124, 35);
            this.btnContentFont.TabIndex = 2;
            this.btnContentFont.Text = "字体";
            this.btnContentFont.UseVisualStyleBackColor = true;
            this.btnContentFont.Click += new System.EventHandler(this.btnContentFont_Click);
            // 
            // cbAllGird
            // 
            this.cbAllGird.AutoSize = true;
            this.cbAllGird.Location = new System.Drawing.Point(288, 378);
            this.cbAllGird.Name = "cbAllGird";
            this.cbAllGird.Size = new System.Drawing.Size(111, 21);
            this.cbAllGird.TabIndex = 10;
            this.cbAllGird.Text = "应用到所有表格";
            this.cbAllGird.UseVisualStyleBackColor = true;
            // 
            // gridStyleConfig
            // 
            this.gridStyleConfig.Location = new System.Drawing.Point(10, 43);
            this.gridStyleConfig.MainView = this.gridView;
            this.gridStyleConfig.Name = "gridStyleConfig";
            this.gridStyleConfig.Size = new System.Drawing.Size(288, 314);
            this.gridStyleConfig.TabIndex = 13;
            this.gridStyleConfig.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.GridControl = this.gridStyleConfig;
            this.gridView.Name = "gridView";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gray;
            this.panel1.Location = new System.Drawing.Point(0, 364);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 1);
            this.panel1.TabIndex = 14;
            // 
            // FrmStyleConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(593, 411);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gridStyleConfig);
            this.Controls.Add(this.cbAllGird);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.StyleCombobox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(609, 450);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(609, 450);
            this.Name = "FrmStyleConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmStyleConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderBackcolorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderForecolorEdit.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridLinecolorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EvenRowcolorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OddRowcolorEdit.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContentBackcolorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ContentForecolorEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridStyleConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox StyleCombobox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnHeaderFont;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ShowLinecheckBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraEditors.ColorEdit HeaderBackcolorEdit;
        private DevExpress.XtraEditors.ColorEdit HeaderForecolorEdit;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.ColorEdit ContentBackcolorEdit;
        private DevExpress.XtraEditors.ColorEdit ContentForecolorEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnContentFont;
        private DevExpress.XtraEditors.ColorEdit GridLinecolorEdit;
        private DevExpress.XtraEditors.ColorEdit EvenRowcolorEdit;
        private DevExpress.XtraEditors.ColorEdit OddRowcolorEdit;
        private System.Windows.Forms.CheckBox cbAllGird;
        private DevExpress.XtraGrid.GridControl gridStyleConfig;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private System.Windows.Forms.Panel panel1;
    }
}
