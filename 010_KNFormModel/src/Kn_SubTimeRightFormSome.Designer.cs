namespace KN_FormModel
{
    partial class Kn_SubTimeRightFormSome
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kn_SubTimeRightFormSome));
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btn_LeftAll = new System.Windows.Forms.Button();
            this.btn_RightAll = new System.Windows.Forms.Button();
            this.btn_LeftOne = new System.Windows.Forms.Button();
            this.btn_RightOne = new System.Windows.Forms.Button();
            this.gc_ProductSel = new DevExpress.XtraGrid.GridControl();
            this.gv_ProductSel = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.txt_Show = new System.Windows.Forms.RichTextBox();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.txt_ParamValue = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_ResultParam = new System.Windows.Forms.ComboBox();
            this.cb_Exchange = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cb_AdjustPosition = new System.Windows.Forms.ComboBox();
            this.txt_EndValue = new System.Windows.Forms.TextBox();
            this.lblF4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_BeginValue = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.gb_IsOpen = new System.Windows.Forms.GroupBox();
            this.IsCheck = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dataTimeOpen = new System.Windows.Forms.DateTimePicker();
            this.dataTimeArrive = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gc_ProductAll = new DevExpress.XtraGrid.GridControl();
            this.gv_ProductAll = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.cb_FundRiskParamID = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTipMsg = new System.Windows.Forms.Label();
            this.lblF3 = new System.Windows.Forms.Label();
            this.lblF2 = new System.Windows.Forms.Label();
            this.lblF1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.gc_Sub = new DevExpress.XtraGrid.GridControl();
            this.gv_SubAccount = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.cb_FundAccount = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductSel)).BeginInit();
            this.gb_IsOpen.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductAll)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Sub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SubAccount)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "品种名称";
            this.gridColumn2.FieldName = "ProductName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 117;
            // 
            // btn_LeftAll
            // 
            this.btn_LeftAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_LeftAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LeftAll.Location = new System.Drawing.Point(279, 174);
            this.btn_LeftAll.Name = "btn_LeftAll";
            this.btn_LeftAll.Size = new System.Drawing.Size(44, 23);
            this.btn_LeftAll.TabIndex = 6;
            this.btn_LeftAll.Text = "<<";
            this.btn_LeftAll.UseVisualStyleBackColor = true;
            this.btn_LeftAll.Click += new System.EventHandler(this.btn_LeftAll_Click);
            // 
            // btn_RightAll
            // 
            this.btn_RightAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_RightAll.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RightAll.Location = new System.Drawing.Point(279, 145);
            this.btn_RightAll.Name = "btn_RightAll";
            this.btn_RightAll.Size = new System.Drawing.Size(44, 23);
            this.btn_RightAll.TabIndex = 5;
            this.btn_RightAll.Text = ">>";
            this.btn_RightAll.UseVisualStyleBackColor = true;
            this.btn_RightAll.Click += new System.EventHandler(this.btn_RightAll_Click);
            // 
            // btn_LeftOne
            // 
            this.btn_LeftOne.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_LeftOne.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_LeftOne.Location = new System.Drawing.Point(279, 104);
            this.btn_LeftOne.Name = "btn_LeftOne";
            this.btn_LeftOne.Size = new System.Drawing.Size(44, 23);
            this.btn_LeftOne.TabIndex = 4;
            this.btn_LeftOne.Text = "<";
            this.btn_LeftOne.UseVisualStyleBackColor = true;
            this.btn_LeftOne.Click += new System.EventHandler(this.btn_LeftOne_Click);
            // 
            // btn_RightOne
            // 
            this.btn_RightOne.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_RightOne.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_RightOne.Location = new System.Drawing.Point(279, 75);
            this.btn_RightOne.Name = "btn_RightOne";
            this.btn_RightOne.Size = new System.Drawing.Size(44, 23);
            this.btn_RightOne.TabIndex = 3;
            this.btn_RightOne.Text = ">";
            this.btn_RightOne.UseVisualStyleBackColor = true;
            this.btn_RightOne.Click += new System.EventHandler(this.btn_RightOne_Click);
            // 
            // gc_ProductSel
            // 
            this.gc_ProductSel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gc_ProductSel.Location = new System.Drawing.Point(336, 58);
            this.gc_ProductSel.MainView = this.gv_ProductSel;
            this.gc_ProductSel.Name = "gc_ProductSel";
            this.gc_ProductSel.Size = new System.Drawing.Size(246, 179);
            this.gc_ProductSel.TabIndex = 7;
            this.gc_ProductSel.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_ProductSel});
            // 
            // gv_ProductSel
            // 
            this.gv_ProductSel.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gv_ProductSel.GridControl = this.gc_ProductSel;
            this.gv_ProductSel.Name = "gv_ProductSel";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "品种ID";
            this.gridColumn1.FieldName = "ProductID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // txt_Show
            // 
            this.txt_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Show.BackColor = System.Drawing.Color.White;
            this.txt_Show.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_Show.Location = new System.Drawing.Point(11, 87);
            this.txt_Show.Name = "txt_Show";
            this.txt_Show.ReadOnly = true;
            this.txt_Show.Size = new System.Drawing.Size(581, 119);
            this.txt_Show.TabIndex = 3;
            this.txt_Show.Text = "";
            this.txt_Show.Click += new System.EventHandler(this.rtbIndicator_Click);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Delete.Location = new System.Drawing.Point(517, 53);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(75, 24);
            this.btn_Delete.TabIndex = 13;
            this.btn_Delete.Text = "删除";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Add.Location = new System.Drawing.Point(517, 22);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(75, 24);
            this.btn_Add.TabIndex = 12;
            this.btn_Add.Text = "添加";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // txt_ParamValue
            // 
            this.txt_ParamValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_ParamValue.Location = new System.Drawing.Point(347, 54);
            this.txt_ParamValue.Name = "txt_ParamValue";
            this.txt_ParamValue.ShortcutsEnabled = false;
            this.txt_ParamValue.Size = new System.Drawing.Size(112, 23);
            this.txt_ParamValue.TabIndex = 11;
            this.txt_ParamValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_ParamValue_KeyDown);
            this.txt_ParamValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_ParamValue_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(289, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 17);
            this.label9.TabIndex = 10;
            this.label9.Text = "小于等于";
            // 
            // cb_ResultParam
            // 
            this.cb_ResultParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ResultParam.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_ResultParam.FormattingEnabled = true;
            this.cb_ResultParam.Location = new System.Drawing.Point(169, 54);
            this.cb_ResultParam.Name = "cb_ResultParam";
            this.cb_ResultParam.Size = new System.Drawing.Size(112, 25);
            this.cb_ResultParam.TabIndex = 9;
            this.cb_ResultParam.SelectedValueChanged += new System.EventHandler(this.cb_ResultParam_SelectedValueChanged);
            // 
            // cb_Exchange
            // 
            this.cb_Exchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Exchange.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_Exchange.FormattingEnabled = true;
            this.cb_Exchange.Location = new System.Drawing.Point(68, 23);
            this.cb_Exchange.Name = "cb_Exchange";
            this.cb_Exchange.Size = new System.Drawing.Size(199, 25);
            this.cb_Exchange.TabIndex = 1;
            this.cb_Exchange.SelectedValueChanged += new System.EventHandler(this.cb_Exchange_SelectedValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(134, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 17);
            this.label8.TabIndex = 8;
            this.label8.Text = "使得";
            // 
            // cb_AdjustPosition
            // 
            this.cb_AdjustPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_AdjustPosition.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_AdjustPosition.FormattingEnabled = true;
            this.cb_AdjustPosition.Location = new System.Drawing.Point(13, 54);
            this.cb_AdjustPosition.Name = "cb_AdjustPosition";
            this.cb_AdjustPosition.Size = new System.Drawing.Size(118, 25);
            this.cb_AdjustPosition.TabIndex = 7;
            this.cb_AdjustPosition.SelectedValueChanged += new System.EventHandler(this.cb_AdjustPosition_SelectedValueChanged);
            // 
            // txt_EndValue
            // 
            this.txt_EndValue.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_EndValue.Location = new System.Drawing.Point(347, 22);
            this.txt_EndValue.Name = "txt_EndValue";
            this.txt_EndValue.ShortcutsEnabled = false;
            this.txt_EndValue.Size = new System.Drawing.Size(112, 23);
            this.txt_EndValue.TabIndex = 6;
            this.txt_EndValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_EndValue_KeyDown);
            this.txt_EndValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_EndValue_KeyPress);
            // 
            // lblF4
            // 
            this.lblF4.AutoSize = true;
            this.lblF4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF4.Location = new System.Drawing.Point(462, 25);
            this.lblF4.Name = "lblF4";
            this.lblF4.Size = new System.Drawing.Size(32, 17);
            this.lblF4.TabIndex = 5;
            this.lblF4.Text = "时，";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(305, 25);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "至";
            // 
            // txt_BeginValue
            // 
            this.txt_BeginValue.Location = new System.Drawing.Point(169, 22);
            this.txt_BeginValue.Name = "txt_BeginValue";
            this.txt_BeginValue.ShortcutsEnabled = false;
            this.txt_BeginValue.Size = new System.Drawing.Size(112, 23);
            this.txt_BeginValue.TabIndex = 3;
            this.txt_BeginValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_BeginValue_KeyDown);
            this.txt_BeginValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_BeginValue_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(21, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "交易所";
            // 
            // gb_IsOpen
            // 
            this.gb_IsOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_IsOpen.Controls.Add(this.IsCheck);
            this.gb_IsOpen.Cursor = System.Windows.Forms.Cursors.Default;
            this.gb_IsOpen.Location = new System.Drawing.Point(257, 531);
            this.gb_IsOpen.Name = "gb_IsOpen";
            this.gb_IsOpen.Size = new System.Drawing.Size(601, 50);
            this.gb_IsOpen.TabIndex = 20;
            this.gb_IsOpen.TabStop = false;
            // 
            // IsCheck
            // 
            this.IsCheck.AutoSize = true;
            this.IsCheck.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsCheck.Location = new System.Drawing.Point(11, 19);
            this.IsCheck.Name = "IsCheck";
            this.IsCheck.Size = new System.Drawing.Size(159, 21);
            this.IsCheck.TabIndex = 0;
            this.IsCheck.Text = "在设定时间段内禁止开仓";
            this.IsCheck.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(8, 603);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(284, 17);
            this.label4.TabIndex = 2;
            this.label4.Text = "当监控品种没有选中任何品种时，为监控所有品种。";
            // 
            // dataTimeOpen
            // 
            this.dataTimeOpen.CustomFormat = "HH:mm";
            this.dataTimeOpen.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataTimeOpen.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataTimeOpen.Location = new System.Drawing.Point(428, 12);
            this.dataTimeOpen.Name = "dataTimeOpen";
            this.dataTimeOpen.ShowUpDown = true;
            this.dataTimeOpen.Size = new System.Drawing.Size(77, 23);
            this.dataTimeOpen.TabIndex = 21;
            this.dataTimeOpen.ValueChanged += new System.EventHandler(this.dtpForbidTo_ValueChanged);
            // 
            // dataTimeArrive
            // 
            this.dataTimeArrive.CustomFormat = "HH:mm";
            this.dataTimeArrive.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dataTimeArrive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataTimeArrive.Location = new System.Drawing.Point(315, 12);
            this.dataTimeArrive.Name = "dataTimeArrive";
            this.dataTimeArrive.ShowUpDown = true;
            this.dataTimeArrive.Size = new System.Drawing.Size(77, 23);
            this.dataTimeArrive.TabIndex = 22;
            this.dataTimeArrive.ValueChanged += new System.EventHandler(this.dtpTimeTo_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(139, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = "在";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(333, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 8;
            this.label11.Text = "已选择品种：";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.gc_ProductAll);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.gc_ProductSel);
            this.groupBox2.Controls.Add(this.btn_LeftAll);
            this.groupBox2.Controls.Add(this.btn_RightAll);
            this.groupBox2.Controls.Add(this.btn_LeftOne);
            this.groupBox2.Controls.Add(this.btn_RightOne);
            this.groupBox2.Controls.Add(this.cb_Exchange);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(257, 289);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(601, 243);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "监控品种";
            // 
            // gc_ProductAll
            // 
            this.gc_ProductAll.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.gc_ProductAll.Location = new System.Drawing.Point(24, 58);
            this.gc_ProductAll.MainView = this.gv_ProductAll;
            this.gc_ProductAll.Name = "gc_ProductAll";
            this.gc_ProductAll.Size = new System.Drawing.Size(246, 179);
            this.gc_ProductAll.TabIndex = 9;
            this.gc_ProductAll.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_ProductAll});
            // 
            // gv_ProductAll
            // 
            this.gv_ProductAll.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4});
            this.gv_ProductAll.GridControl = this.gc_ProductAll;
            this.gv_ProductAll.Name = "gv_ProductAll";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "品种ID";
            this.gridColumn3.FieldName = "ProductID";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "品种名称";
            this.gridColumn4.FieldName = "ProductName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 117;
            // 
            // cb_FundRiskParamID
            // 
            this.cb_FundRiskParamID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FundRiskParamID.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_FundRiskParamID.FormattingEnabled = true;
            this.cb_FundRiskParamID.Location = new System.Drawing.Point(13, 21);
            this.cb_FundRiskParamID.Name = "cb_FundRiskParamID";
            this.cb_FundRiskParamID.Size = new System.Drawing.Size(118, 25);
            this.cb_FundRiskParamID.TabIndex = 1;
            this.cb_FundRiskParamID.SelectedValueChanged += new System.EventHandler(this.cb_FundRiskParamID_SelectedValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(401, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 17);
            this.label12.TabIndex = 19;
            this.label12.Text = "到";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblTipMsg);
            this.groupBox1.Controls.Add(this.txt_Show);
            this.groupBox1.Controls.Add(this.btn_Delete);
            this.groupBox1.Controls.Add(this.btn_Add);
            this.groupBox1.Controls.Add(this.txt_ParamValue);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cb_ResultParam);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cb_AdjustPosition);
            this.groupBox1.Controls.Add(this.txt_EndValue);
            this.groupBox1.Controls.Add(this.lblF4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_BeginValue);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cb_FundRiskParamID);
            this.groupBox1.Controls.Add(this.lblF3);
            this.groupBox1.Controls.Add(this.lblF2);
            this.groupBox1.Controls.Add(this.lblF1);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(257, 46);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(601, 237);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "指标";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(465, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 17);
            this.label7.TabIndex = 26;
            this.label7.Text = "%";
            // 
            // lblTipMsg
            // 
            this.lblTipMsg.AutoSize = true;
            this.lblTipMsg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTipMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblTipMsg.Location = new System.Drawing.Point(13, 212);
            this.lblTipMsg.Name = "lblTipMsg";
            this.lblTipMsg.Size = new System.Drawing.Size(0, 17);
            this.lblTipMsg.TabIndex = 18;
            // 
            // lblF3
            // 
            this.lblF3.AutoSize = true;
            this.lblF3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF3.Location = new System.Drawing.Point(440, 57);
            this.lblF3.Name = "lblF3";
            this.lblF3.Size = new System.Drawing.Size(19, 17);
            this.lblF3.TabIndex = 21;
            this.lblF3.Text = "%";
            // 
            // lblF2
            // 
            this.lblF2.AutoSize = true;
            this.lblF2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF2.Location = new System.Drawing.Point(440, 26);
            this.lblF2.Name = "lblF2";
            this.lblF2.Size = new System.Drawing.Size(19, 17);
            this.lblF2.TabIndex = 19;
            this.lblF2.Text = "%";
            // 
            // lblF1
            // 
            this.lblF1.AutoSize = true;
            this.lblF1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblF1.Location = new System.Drawing.Point(262, 26);
            this.lblF1.Name = "lblF1";
            this.lblF1.Size = new System.Drawing.Size(19, 17);
            this.lblF1.TabIndex = 20;
            this.lblF1.Text = "%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(265, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 16;
            this.label3.Text = "时间从";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(-3, 588);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(876, 1);
            this.label1.TabIndex = 13;
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Exit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Exit.Location = new System.Drawing.Point(770, 597);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(85, 28);
            this.btn_Exit.TabIndex = 12;
            this.btn_Exit.Text = "退出";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_OK
            // 
            this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_OK.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_OK.Location = new System.Drawing.Point(679, 597);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(85, 28);
            this.btn_OK.TabIndex = 11;
            this.btn_OK.Text = "确定";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // gc_Sub
            // 
            this.gc_Sub.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gc_Sub.Location = new System.Drawing.Point(11, 41);
            this.gc_Sub.MainView = this.gv_SubAccount;
            this.gc_Sub.Name = "gc_Sub";
            this.gc_Sub.Size = new System.Drawing.Size(234, 540);
            this.gc_Sub.TabIndex = 23;
            this.gc_Sub.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gv_SubAccount});
            // 
            // gv_SubAccount
            // 
            this.gv_SubAccount.GridControl = this.gc_Sub;
            this.gv_SubAccount.Name = "gv_SubAccount";
            this.gv_SubAccount.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.gv_SubAccount.OptionsView.ColumnAutoWidth = false;
            this.gv_SubAccount.OptionsView.ShowGroupPanel = false;
            this.gv_SubAccount.OptionsView.ShowIndicator = false;
            this.gv_SubAccount.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gv_SubAccount_CustomDrawEmptyForeground);
            // 
            // cb_FundAccount
            // 
            this.cb_FundAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_FundAccount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_FundAccount.FormattingEnabled = true;
            this.cb_FundAccount.Location = new System.Drawing.Point(83, 12);
            this.cb_FundAccount.Name = "cb_FundAccount";
            this.cb_FundAccount.Size = new System.Drawing.Size(162, 25);
            this.cb_FundAccount.TabIndex = 25;
            this.cb_FundAccount.SelectedValueChanged += new System.EventHandler(this.cb_FundAccount_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(12, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 24;
            this.label2.Text = "资金账户：";
            // 
            // Kn_SubTimeRightFormSome
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Exit;
            this.ClientSize = new System.Drawing.Size(869, 632);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cb_FundAccount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gc_Sub);
            this.Controls.Add(this.gb_IsOpen);
            this.Controls.Add(this.dataTimeOpen);
            this.Controls.Add(this.dataTimeArrive);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kn_SubTimeRightFormSome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量新增分帐户定时仓位风控";
            this.Load += new System.EventHandler(this.Kn_SubTimeRightFormSome_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductSel)).EndInit();
            this.gb_IsOpen.ResumeLayout(false);
            this.gb_IsOpen.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_ProductAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ProductAll)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gc_Sub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SubAccount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region  定义变量
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.TextBox txt_ParamValue;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cb_ResultParam;
        private System.Windows.Forms.ComboBox cb_Exchange;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cb_AdjustPosition;
        private System.Windows.Forms.TextBox txt_EndValue;
        private System.Windows.Forms.Label lblF4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_BeginValue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gb_IsOpen;
        private System.Windows.Forms.CheckBox IsCheck;
        private System.Windows.Forms.DateTimePicker dataTimeOpen;
        private System.Windows.Forms.DateTimePicker dataTimeArrive;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_ProductSel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.GridControl gc_ProductSel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cb_FundRiskParamID;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox txt_Show;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_LeftAll;
        private System.Windows.Forms.Button btn_RightAll;
        private System.Windows.Forms.Button btn_LeftOne;
        private System.Windows.Forms.Button btn_RightOne;
        private DevExpress.XtraGrid.GridControl gc_Sub;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_SubAccount;
        private System.Windows.Forms.ComboBox cb_FundAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTipMsg;
        private System.Windows.Forms.Label lblF3;
        private System.Windows.Forms.Label lblF1;
        private System.Windows.Forms.Label lblF2;
        private DevExpress.XtraGrid.GridControl gc_ProductAll;
        private DevExpress.XtraGrid.Views.Grid.GridView gv_ProductAll;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.Windows.Forms.Label label7;
        #endregion      
        #endregion
        
    }
}
