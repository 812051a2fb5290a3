namespace ZalnoVan
{
    partial class FrmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tcJurisdiction = new System.Windows.Forms.TabControl();
            this.tpBuySell = new System.Windows.Forms.TabPage();
            this.btnTradeRightDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcSubTradeRight = new DevExpress.XtraGrid.GridControl();
            this.gvSubTradeRight = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.tpProdute = new System.Windows.Forms.TabPage();
            this.sbProductDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcProduct = new DevExpress.XtraGrid.GridControl();
            this.gvProduct = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnProductUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnProductAdd = new DevExpress.XtraEditors.SimpleButton();
            this.tpTradeCount = new System.Windows.Forms.TabPage();
            this.btnTradeNumDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcTradeNum = new DevExpress.XtraGrid.GridControl();
            this.gvTradeNum = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnTradeNumUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnTradeNumAdd = new DevExpress.XtraEditors.SimpleButton();
            this.tpNetValueRight = new System.Windows.Forms.TabPage();
            this.sbNetValueDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnNetValueUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnNetValueAdd = new DevExpress.XtraEditors.SimpleButton();
            this.gcRangeValue = new DevExpress.XtraGrid.GridControl();
            this.gvRangeValue = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tpFunds = new System.Windows.Forms.TabPage();
            this.btnFundRightDelete = new DevExpress.XtraEditors.SimpleButton();
            this.gcFund = new DevExpress.XtraGrid.GridControl();
            this.gvFund = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnFundUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnFundAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblTip = new System.Windows.Forms.Label();
            this.tcJurisdiction.SuspendLayout();
            this.tpBuySell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcSubTradeRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubTradeRight)).BeginInit();
            this.tpProdute.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProduct)).BeginInit();
            this.tpTradeCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTradeNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTradeNum)).BeginInit();
            this.tpNetValueRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcRangeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRangeValue)).BeginInit();
            this.tpFunds.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFund)).BeginInit();
            this.SuspendLayout();
            // 
            // tcJurisdiction
            // 
            this.tcJurisdiction.Controls.Add(this.tpBuySell);
            this.tcJurisdiction.Controls.Add(this.tpProdute);
            this.tcJurisdiction.Controls.Add(this.tpTradeCount);
            this.tcJurisdiction.Controls.Add(this.tpNetValueRight);
            this.tcJurisdiction.Controls.Add(this.tpFunds);
            this.tcJurisdiction.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tcJurisdiction.Location = new System.Drawing.Point(12, 12);
            this.tcJurisdiction.Name = "tcJurisdiction";
            this.tcJurisdiction.SelectedIndex = 0;
            this.tcJurisdiction.Size = new System.Drawing.Size(800, 470);
            this.tcJurisdiction.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcJurisdiction.TabIndex = 0;
            // 
            // tpBuySell
            // 
            this.tpBuySell.Controls.Add(this.btnTradeRightDelete);
            this.tpBuySell.Controls.Add(this.gcSubTradeRight);
            this.tpBuySell.Controls.Add(this.btnUpdate);
            this.tpBuySell.Controls.Add(this.btnAdd);
            this.tpBuySell.Location = new System.Drawing.Point(4, 26);
            this.tpBuySell.Name = "tpBuySell";
            this.tpBuySell.Padding = new System.Windows.Forms.Padding(3);
            this.tpBuySell.Size = new System.Drawing.Size(792, 440);
            this.tpBuySell.TabIndex = 0;
            this.tpBuySell.Text = "基础交易权限";
            this.tpBuySell.UseVisualStyleBackColor = true;
            // 
            // btnTradeRightDelete
            // 
            this.btnTradeRightDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTradeRightDelete.Appearance.Options.UseFont = true;
            this.btnTradeRightDelete.Location = new System.Drawing.Point(216, 404);
            this.btnTradeRightDelete.Name = "btnTradeRightDelete";
            this.btnTradeRightDelete.Size = new System.Drawing.Size(85, 27);
            this.btnTradeRightDelete.TabIndex = 5;
            this.btnTradeRightDelete.Text = "删除";
            this.btnTradeRightDelete.Click += new System.EventHandler(this.btnTradeRightDelete_Click);
            // 
            // gcSubTradeRight
            // 
            this.gcSubTradeRight.Location = new System.Drawing.Point(5, 4);
            this.gcSubTradeRight.MainView = this.gvSubTradeRight;
            this.gcSubTradeRight.Name = "gcSubTradeRight";
            this.gcSubTradeRight.Size = new System.Drawing.Size(781, 394);
            this.gcSubTradeRight.TabIndex = 4;
            this.gcSubTradeRight.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSubTradeRight});
            // 
            // gvSubTradeRight
            // 
            this.gvSubTradeRight.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvSubTradeRight.Appearance.Empty.Options.UseFont = true;
            this.gvSubTradeRight.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvSubTradeRight.Appearance.EvenRow.Options.UseFont = true;
            this.gvSubTradeRight.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvSubTradeRight.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvSubTradeRight.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(214)))), ((int)(((byte)(219)))));
            this.gvSubTradeRight.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvSubTradeRight.Appearance.OddRow.Options.UseBackColor = true;
            this.gvSubTradeRight.Appearance.OddRow.Options.UseFont = true;
            this.gvSubTradeRight.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvSubTradeRight.Appearance.Row.Options.UseFont = true;
            this.gvSubTradeRight.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvSubTradeRight.GridControl = this.gcSubTradeRight;
            this.gvSubTradeRight.Name = "gvSubTradeRight";
            this.gvSubTradeRight.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSubTradeRight.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvSubTradeRight.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gvSubTradeRight.OptionsBehavior.Editable = false;
            this.gvSubTradeRight.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvSubTradeRight.OptionsSelection.MultiSelect = true;
            this.gvSubTradeRight.OptionsView.ShowGroupPanel = false;
            this.gvSubTradeRight.OptionsView.ShowIndicator = false;
            this.gvSubTradeRight.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvSubTradeRight.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Appearance.Options.UseFont = true;
            this.btnUpdate.Location = new System.Drawing.Point(111, 404);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(85, 27);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Appearance.Options.UseFont = true;
            this.btnAdd.Location = new System.Drawing.Point(4, 404);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 27);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tpProdute
            // 
            this.tpProdute.Controls.Add(this.sbProductDelete);
            this.tpProdute.Controls.Add(this.gcProduct);
            this.tpProdute.Controls.Add(this.btnProductUpdate);
            this.tpProdute.Controls.Add(this.btnProductAdd);
            this.tpProdute.Location = new System.Drawing.Point(4, 26);
            this.tpProdute.Name = "tpProdute";
            this.tpProdute.Padding = new System.Windows.Forms.Padding(3);
            this.tpProdute.Size = new System.Drawing.Size(792, 440);
            this.tpProdute.TabIndex = 1;
            this.tpProdute.Text = "品种交易权限";
            this.tpProdute.UseVisualStyleBackColor = true;
            // 
            // sbProductDelete
            // 
            this.sbProductDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbProductDelete.Appearance.Options.UseFont = true;
            this.sbProductDelete.Location = new System.Drawing.Point(216, 404);
            this.sbProductDelete.Name = "sbProductDelete";
            this.sbProductDelete.Size = new System.Drawing.Size(85, 27);
            this.sbProductDelete.TabIndex = 12;
            this.sbProductDelete.Text = "删除";
            this.sbProductDelete.Click += new System.EventHandler(this.sbProductDelete_Click);
            // 
            // gcProduct
            // 
            this.gcProduct.Location = new System.Drawing.Point(5, 4);
            this.gcProduct.MainView = this.gvProduct;
            this.gcProduct.Name = "gcProduct";
            this.gcProduct.Size = new System.Drawing.Size(781, 394);
            this.gcProduct.TabIndex = 11;
            this.gcProduct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProduct});
            // 
            // gvProduct
            // 
            this.gvProduct.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvProduct.Appearance.Empty.Options.UseFont = true;
            this.gvProduct.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvProduct.Appearance.EvenRow.Options.UseFont = true;
            this.gvProduct.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvProduct.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvProduct.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(214)))), ((int)(((byte)(219)))));
            this.gvProduct.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvProduct.Appearance.OddRow.Options.UseBackColor = true;
            this.gvProduct.Appearance.OddRow.Options.UseFont = true;
            this.gvProduct.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvProduct.Appearance.Row.Options.UseFont = true;
            this.gvProduct.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvProduct.GridControl = this.gcProduct;
            this.gvProduct.Name = "gvProduct";
            this.gvProduct.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvProduct.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvProduct.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gvProduct.OptionsBehavior.Editable = false;
            this.gvProduct.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvProduct.OptionsSelection.MultiSelect = true;
            this.gvProduct.OptionsView.ShowGroupPanel = false;
            this.gvProduct.OptionsView.ShowIndicator = false;
            this.gvProduct.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvProduct.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // btnProductUpdate
            // 
            this.btnProductUpdate.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProductUpdate.Appearance.Options.UseFont = true;
            this.btnProductUpdate.Location = new System.Drawing.Point(111, 404);
            this.btnProductUpdate.Name = "btnProductUpdate";
            this.btnProductUpdate.Size = new System.Drawing.Size(85, 27);
            this.btnProductUpdate.TabIndex = 5;
            this.btnProductUpdate.Text = "修改";
            this.btnProductUpdate.Click += new System.EventHandler(this.btnProductUpdate_Click);
            // 
            // btnProductAdd
            // 
            this.btnProductAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProductAdd.Appearance.Options.UseFont = true;
            this.btnProductAdd.Location = new System.Drawing.Point(4, 404);
            this.btnProductAdd.Name = "btnProductAdd";
            this.btnProductAdd.Size = new System.Drawing.Size(85, 27);
            this.btnProductAdd.TabIndex = 4;
            this.btnProductAdd.Text = "添加";
            this.btnProductAdd.Click += new System.EventHandler(this.btnProductAdd_Click);
            // 
            // tpTradeCount
            // 
            this.tpTradeCount.Controls.Add(this.btnTradeNumDelete);
            this.tpTradeCount.Controls.Add(this.gcTradeNum);
            this.tpTradeCount.Controls.Add(this.btnTradeNumUpdate);
            this.tpTradeCount.Controls.Add(this.btnTradeNumAdd);
            this.tpTradeCount.Location = new System.Drawing.Point(4, 26);
            this.tpTradeCount.Name = "tpTradeCount";
            this.tpTradeCount.Padding = new System.Windows.Forms.Padding(3);
            this.tpTradeCount.Size = new System.Drawing.Size(792, 440);
            this.tpTradeCount.TabIndex = 2;
            this.tpTradeCount.Text = "交易数量权限";
            this.tpTradeCount.UseVisualStyleBackColor = true;
            // 
            // btnTradeNumDelete
            // 
            this.btnTradeNumDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTradeNumDelete.Appearance.Options.UseFont = true;
            this.btnTradeNumDelete.Location = new System.Drawing.Point(216, 404);
            this.btnTradeNumDelete.Name = "btnTradeNumDelete";
            this.btnTradeNumDelete.Size = new System.Drawing.Size(85, 27);
            this.btnTradeNumDelete.TabIndex = 13;
            this.btnTradeNumDelete.Text = "删除";
            this.btnTradeNumDelete.Click += new System.EventHandler(this.btnTradeNumDelete_Click);
            // 
            // gcTradeNum
            // 
            this.gcTradeNum.Location = new System.Drawing.Point(5, 4);
            this.gcTradeNum.MainView = this.gvTradeNum;
            this.gcTradeNum.Name = "gcTradeNum";
            this.gcTradeNum.Size = new System.Drawing.Size(781, 394);
            this.gcTradeNum.TabIndex = 10;
            this.gcTradeNum.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTradeNum});
            // 
            // gvTradeNum
            // 
            this.gvTradeNum.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTradeNum.Appearance.Empty.Options.UseFont = true;
            this.gvTradeNum.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTradeNum.Appearance.EvenRow.Options.UseFont = true;
            this.gvTradeNum.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTradeNum.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvTradeNum.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(214)))), ((int)(((byte)(219)))));
            this.gvTradeNum.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTradeNum.Appearance.OddRow.Options.UseBackColor = true;
            this.gvTradeNum.Appearance.OddRow.Options.UseFont = true;
            this.gvTradeNum.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvTradeNum.Appearance.Row.Options.UseFont = true;
            this.gvTradeNum.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvTradeNum.GridControl = this.gcTradeNum;
            this.gvTradeNum.Name = "gvTradeNum";
            this.gvTradeNum.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTradeNum.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvTradeNum.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gvTradeNum.OptionsBehavior.Editable = false;
            this.gvTradeNum.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvTradeNum.OptionsSelection.MultiSelect = true;
            this.gvTradeNum.OptionsView.ShowGroupPanel = false;
            this.gvTradeNum.OptionsView.ShowIndicator = false;
            this.gvTradeNum.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvTradeNum.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // btnTradeNumUpdate
            // 
            this.btnTradeNumUpdate.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTradeNumUpdate.Appearance.Options.UseFont = true;
            this.btnTradeNumUpdate.Location = new System.Drawing.Point(111, 404);
            this.btnTradeNumUpdate.Name = "btnTradeNumUpdate";
            this.btnTradeNumUpdate.Size = new System.Drawing.Size(85, 27);
            this.btnTradeNumUpdate.TabIndex = 9;
            this.btnTradeNumUpdate.Text = "修改";
            this.btnTradeNumUpdate.Click += new System.EventHandler(this.btnTradeNumUpdate_Click);
            // 
            // btnTradeNumAdd
            // 
            this.btnTradeNumAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTradeNumAdd.Appearance.Options.UseFont = true;
            this.btnTradeNumAdd.Location = new System.Drawing.Point(4, 404);
            this.btnTradeNumAdd.Name = "btnTradeNumAdd";
            this.btnTradeNumAdd.Size = new System.Drawing.Size(85, 27);
            this.btnTradeNumAdd.TabIndex = 8;
            this.btnTradeNumAdd.Text = "添加";
            this.btnTradeNumAdd.Click += new System.EventHandler(this.btnTradeNumAdd_Click);
            // 
            // tpNetValueRight
            // 
            this.tpNetValueRight.Controls.Add(this.sbNetValueDelete);
            this.tpNetValueRight.Controls.Add(this.btnNetValueUpdate);
            this.tpNetValueRight.Controls.Add(this.btnNetValueAdd);
            this.tpNetValueRight.Controls.Add(this.gcRangeValue);
            this.tpNetValueRight.Location = new System.Drawing.Point(4, 26);
            this.tpNetValueRight.Name = "tpNetValueRight";
            this.tpNetValueRight.Padding = new System.Windows.Forms.Padding(3);
            this.tpNetValueRight.Size = new System.Drawing.Size(792, 440);
            this.tpNetValueRight.TabIndex = 3;
            this.tpNetValueRight.Text = "预先条件权限";
            this.tpNetValueRight.UseVisualStyleBackColor = true;
            // 
            // sbNetValueDelete
            // 
            this.sbNetValueDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbNetValueDelete.Appearance.Options.UseFont = true;
            this.sbNetValueDelete.Location = new System.Drawing.Point(216, 404);
            this.sbNetValueDelete.Name = "sbNetValueDelete";
            this.sbNetValueDelete.Size = new System.Drawing.Size(85, 27);
            this.sbNetValueDelete.TabIndex = 15;
            this.sbNetValueDelete.Text = "删除";
            this.sbNetValueDelete.Click += new System.EventHandler(this.sbNetValueDelete_Click);
            // 
            // btnNetValueUpdate
            // 
            this.btnNetValueUpdate.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNetValueUpdate.Appearance.Options.UseFont = true;
            this.btnNetValueUpdate.Location = new System.Drawing.Point(111, 404);
            this.btnNetValueUpdate.Name = "btnNetValueUpdate";
            this.btnNetValueUpdate.Size = new System.Drawing.Size(85, 27);
            this.btnNetValueUpdate.TabIndex = 14;
            this.btnNetValueUpdate.Text = "修改";
            this.btnNetValueUpdate.Click += new System.EventHandler(this.btnNetValueUpdate_Click);
            // 
            // btnNetValueAdd
            // 
            this.btnNetValueAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNetValueAdd.Appearance.Options.UseFont = true;
            this.btnNetValueAdd.Location = new System.Drawing.Point(4, 404);
            this.btnNetValueAdd.Name = "btnNetValueAdd";
            this.btnNetValueAdd.Size = new System.Drawing.Size(85, 27);
            this.btnNetValueAdd.TabIndex = 13;
            this.btnNetValueAdd.Text = "添加";
            this.btnNetValueAdd.Click += new System.EventHandler(this.btnNetValueAdd_Click);
            // 
            // gcRangeValue
            // 
            this.gcRangeValue.Location = new System.Drawing.Point(5, 4);
            this.gcRangeValue.MainView = this.gvRangeValue;
            this.gcRangeValue.Name = "gcRangeValue";
            this.gcRangeValue.Size = new System.Drawing.Size(781, 394);
            this.gcRangeValue.TabIndex = 11;
            this.gcRangeValue.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvRangeValue});
            // 
            // gvRangeValue
            // 
            this.gvRangeValue.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvRangeValue.Appearance.Empty.Options.UseFont = true;
            this.gvRangeValue.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvRangeValue.Appearance.EvenRow.Options.UseFont = true;
            this.gvRangeValue.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvRangeValue.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvRangeValue.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(214)))), ((int)(((byte)(219)))));
            this.gvRangeValue.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvRangeValue.Appearance.OddRow.Options.UseBackColor = true;
            this.gvRangeValue.Appearance.OddRow.Options.UseFont = true;
            this.gvRangeValue.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvRangeValue.Appearance.Row.Options.UseFont = true;
            this.gvRangeValue.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvRangeValue.GridControl = this.gcRangeValue;
            this.gvRangeValue.Name = "gvRangeValue";
            this.gvRangeValue.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvRangeValue.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvRangeValue.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gvRangeValue.OptionsBehavior.Editable = false;
            this.gvRangeValue.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvRangeValue.OptionsSelection.MultiSelect = true;
            this.gvRangeValue.OptionsView.ShowGroupPanel = false;
            this.gvRangeValue.OptionsView.ShowIndicator = false;
            this.gvRangeValue.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvRangeValue.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // tpFunds
            // 
            this.tpFunds.Controls.Add(this.btnFundRightDelete);
            this.tpFunds.Controls.Add(this.gcFund);
            this.tpFunds.Controls.Add(this.btnFundUpdate);
            this.tpFunds.Controls.Add(this.btnFundAdd);
            this.tpFunds.Location = new System.Drawing.Point(4, 26);
            this.tpFunds.Name = "tpFunds";
            this.tpFunds.Padding = new System.Windows.Forms.Padding(3);
            this.tpFunds.Size = new System.Drawing.Size(792, 440);
            this.tpFunds.TabIndex = 4;
            this.tpFunds.Text = "资金指标风控";
            this.tpFunds.UseVisualStyleBackColor = true;
            // 
            // btnFundRightDelete
            // 
            this.btnFundRightDelete.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFundRightDelete.Appearance.Options.UseFont = true;
            this.btnFundRightDelete.Location = new System.Drawing.Point(216, 404);
            this.btnFundRightDelete.Name = "btnFundRightDelete";
            this.btnFundRightDelete.Size = new System.Drawing.Size(85, 27);
            this.btnFundRightDelete.TabIndex = 14;
            this.btnFundRightDelete.Text = "删除";
            this.btnFundRightDelete.Click += new System.EventHandler(this.btnFundRightDelete_Click);
            // 
            // gcFund
            // 
            this.gcFund.Location = new System.Drawing.Point(5, 4);
            this.gcFund.MainView = this.gvFund;
            this.gcFund.Name = "gcFund";
            this.gcFund.Size = new System.Drawing.Size(781, 394);
            this.gcFund.TabIndex = 7;
            this.gcFund.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFund});
            // 
            // gvFund
            // 
            this.gvFund.Appearance.Empty.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvFund.Appearance.Empty.Options.UseFont = true;
            this.gvFund.Appearance.EvenRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvFund.Appearance.EvenRow.Options.UseFont = true;
            this.gvFund.Appearance.HeaderPanel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvFund.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvFund.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(214)))), ((int)(((byte)(219)))));
            this.gvFund.Appearance.OddRow.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvFund.Appearance.OddRow.Options.UseBackColor = true;
            this.gvFund.Appearance.OddRow.Options.UseFont = true;
            this.gvFund.Appearance.Row.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gvFund.Appearance.Row.Options.UseFont = true;
            this.gvFund.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvFund.GridControl = this.gcFund;
            this.gvFund.Name = "gvFund";
            this.gvFund.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFund.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvFund.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.gvFund.OptionsBehavior.Editable = false;
            this.gvFund.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFund.OptionsSelection.MultiSelect = true;
            this.gvFund.OptionsView.ShowGroupPanel = false;
            this.gvFund.OptionsView.ShowIndicator = false;
            this.gvFund.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvFund.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
            // 
            // btnFundUpdate
            // 
            this.btnFundUpdate.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFundUpdate.Appearance.Options.UseFont = true;
            this.btnFundUpdate.Location = new System.Drawing.Point(111, 404);
            this.btnFundUpdate.Name = "btnFundUpdate";
            this.btnFundUpdate.Size = new System.Drawing.Size(85, 27);
            this.btnFundUpdate.TabIndex = 6;
            this.btnFundUpdate.Text = "修改";
            this.btnFundUpdate.Click += new System.EventHandler(this.btnFundUpdate_Click);
            // 
            // btnFundAdd
            // 
            this.btnFundAdd.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFundAdd.Appearance.Options.UseFont = true;
            this.btnFundAdd.Location = new System.Drawing.Point(4, 404);
            this.btnFundAdd.Name = "btnFundAdd";
            this.btnFundAdd.Size = new System.Drawing.Size(85, 27);
            this.btnFundAdd.TabIndex = 5;
            this.btnFundAdd.Text = "添加";
            this.btnFundAdd.Click += new System.EventHandler(this.btnFundAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.Location = new System.Drawing.Point(717, 489);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "退出(&Q)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(10, 497);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(339, 17);
            this.lblTip.TabIndex = 2;
            this.lblTip.Text = "所有权限设置中，如果值设置为“0”则该条权限规则不生效。";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 528);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.tcJurisdiction);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(840, 567);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(840, 567);
            this.Name = "FrmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "权限设置";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.tcJurisdiction.ResumeLayout(false);
            this.tpBuySell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcSubTradeRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSubTradeRight)).EndInit();
            this.tpProdute.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProduct)).EndInit();
            this.tpTradeCount.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcTradeNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTradeNum)).EndInit();
            this.tpNetValueRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcRangeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvRangeValue)).EndInit();
            this.tpFunds.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFund)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tcJurisdiction;
        private System.Windows.Forms.TabPage tpBuySell;
        private System.Windows.Forms.TabPage tpFunds;
        private System.Windows.Forms.TabPage tpTradeCount;
        private System.Windows.Forms.TabPage tpProdute;
        private System.Windows.Forms.Label lblTip;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraGrid.GridControl gcSubTradeRight;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSubTradeRight;
        private DevExpress.XtraEditors.SimpleButton btnProductUpdate;
        private DevExpress.XtraEditors.SimpleButton btnProductAdd;
        private DevExpress.XtraEditors.SimpleButton btnFundUpdate;
        private DevExpress.XtraEditors.SimpleButton btnFundAdd;
        private DevExpress.XtraEditors.SimpleButton btnTradeNumUpdate;
        private DevExpress.XtraEditors.SimpleButton btnTradeNumAdd;
        private DevExpress.XtraGrid.GridControl gcFund;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFund;
        private DevExpress.XtraGrid.GridControl gcTradeNum;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTradeNum;
        private DevExpress.XtraGrid.GridControl gcProduct;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProduct;
        private DevExpress.XtraEditors.SimpleButton sbProductDelete;
        private System.Windows.Forms.TabPage tpNetValueRight;
        private DevExpress.XtraGrid.GridControl gcRangeValue;
        private DevExpress.XtraGrid.Views.Grid.GridView gvRangeValue;
        private DevExpress.XtraEditors.SimpleButton btnNetValueUpdate;
        private DevExpress.XtraEditors.SimpleButton btnNetValueAdd;
        private DevExpress.XtraEditors.SimpleButton sbNetValueDelete;
        private DevExpress.XtraEditors.SimpleButton btnTradeRightDelete;
        private DevExpress.XtraEditors.SimpleButton btnTradeNumDelete;
        private DevExpress.XtraEditors.SimpleButton btnFundRightDelete;
    }
}
