namespace BrariRia
{
    partial class Frm_LossProftSet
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
            this.lblKeyText = new System.Windows.Forms.Label();
            this.lblTipText = new System.Windows.Forms.Label();
            this.gclpList = new DevExpress.XtraGrid.GridControl();
            this.gvlpList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcVolume = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLoss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcValidType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gcID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLastPrice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gclpList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvlpList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKeyText
            // 
            this.lblKeyText.AutoSize = true;
            this.lblKeyText.Location = new System.Drawing.Point(11, 17);
            this.lblKeyText.Name = "lblKeyText";
            this.lblKeyText.Size = new System.Drawing.Size(49, 17);
            this.lblKeyText.TabIndex = 0;
            this.lblKeyText.Text = "keytext";
            // 
            // lblTipText
            // 
            this.lblTipText.AutoSize = true;
            this.lblTipText.ForeColor = System.Drawing.Color.Red;
            this.lblTipText.Location = new System.Drawing.Point(11, 43);
            this.lblTipText.Name = "lblTipText";
            this.lblTipText.Size = new System.Drawing.Size(212, 17);
            this.lblTipText.TabIndex = 1;
            this.lblTipText.Text = "修改期间，该合约的止损止盈暂时失效";
            // 
            // gclpList
            // 
            this.gclpList.Location = new System.Drawing.Point(14, 72);
            this.gclpList.MainView = this.gvlpList;
            this.gclpList.Name = "gclpList";
            this.gclpList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemSpinEdit2,
            this.repositoryItemComboBox2,
            this.repositoryItemSpinEdit3,
            this.repositoryItemPictureEdit1,
            this.repositoryItemTextEdit1});
            this.gclpList.Size = new System.Drawing.Size(460, 200);
            this.gclpList.TabIndex = 2;
            this.gclpList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvlpList});
            // 
            // gvlpList
            // 
            this.gvlpList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDate,
            this.gcVolume,
            this.gcProfit,
            this.gcLoss,
            this.gcValidType,
            this.gcDelete,
            this.gcID});
            this.gvlpList.GridControl = this.gclpList;
            this.gvlpList.Name = "gvlpList";
            this.gvlpList.OptionsView.ShowGroupPanel = false;
            this.gvlpList.OptionsView.ShowIndicator = false;
            this.gvlpList.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvlpList_RowCellClick);
            this.gvlpList.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvlpList_CellValueChanged);
            // 
            // gcDate
            // 
            this.gcDate.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcDate.AppearanceCell.Options.UseFont = true;
            this.gcDate.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcDate.AppearanceHeader.Options.UseFont = true;
            this.gcDate.Caption = "设置时间";
            this.gcDate.FieldName = "Date";
            this.gcDate.Name = "gcDate";
            this.gcDate.Visible = true;
            this.gcDate.VisibleIndex = 0;
            this.gcDate.Width = 156;
            // 
            // gcVolume
            // 
            this.gcVolume.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcVolume.AppearanceCell.Options.UseFont = true;
            this.gcVolume.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcVolume.AppearanceHeader.Options.UseFont = true;
            this.gcVolume.Caption = "手数";
            this.gcVolume.FieldName = "Volume";
            this.gcVolume.Name = "gcVolume";
            this.gcVolume.Visible = true;
            this.gcVolume.VisibleIndex = 1;
            this.gcVolume.Width = 68;
            // 
            // gcProfit
            // 
            this.gcProfit.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcProfit.AppearanceCell.Options.UseFont = true;
            this.gcProfit.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcProfit.AppearanceHeader.Options.UseFont = true;
            this.gcProfit.Caption = "止盈";
            this.gcProfit.FieldName = "Profit";
            this.gcProfit.Name = "gcProfit";
            this.gcProfit.Visible = true;
            this.gcProfit.VisibleIndex = 2;
            this.gcProfit.Width = 83;
            // 
            // gcLoss
            // 
            this.gcLoss.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLoss.AppearanceCell.Options.UseFont = true;
            this.gcLoss.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcLoss.AppearanceHeader.Options.UseFont = true;
            this.gcLoss.Caption = "止损";
            this.gcLoss.FieldName = "Loss";
            this.gcLoss.Name = "gcLoss";
            this.gcLoss.Visible = true;
            this.gcLoss.VisibleIndex = 3;
            this.gcLoss.Width = 83;
            // 
            // gcValidType
            // 
            this.gcValidType.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValidType.AppearanceCell.Options.UseFont = true;
            this.gcValidType.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcValidType.AppearanceHeader.Options.UseFont = true;
            this.gcValidType.Caption = "有效期";
            this.gcValidType.ColumnEdit = this.repositoryItemComboBox2;
            this.gcValidType.FieldName = "ValidType";
            this.gcValidType.Name = "gcValidType";
            this.gcValidType.Visible = true;
            this.gcValidType.VisibleIndex = 4;
            this.gcValidType.Width = 68;
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Items.AddRange(new object[] {
            "当日",
            "永久"});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            this.repositoryItemComboBox2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gcDelete
            // 
            this.gcDelete.AppearanceCell.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcDelete.AppearanceCell.Options.UseFont = true;
            this.gcDelete.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcDelete.AppearanceHeader.Options.UseFont = true;
            this.gcDelete.Caption = "删除";
            this.gcDelete.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gcDelete.FieldName = "Delete";
            this.gcDelete.Name = "gcDelete";
            this.gcDelete.Width = 45;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gcID
            // 
            this.gcID.Caption = "ID";
            this.gcID.FieldName = "ID";
            this.gcID.Name = "gcID";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemSpinEdit2
            // 
            this.repositoryItemSpinEdit2.AutoHeight = false;
            this.repositoryItemSpinEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit2.IsFloatValue = false;
            this.repositoryItemSpinEdit2.Mask.EditMask = "N00";
            this.repositoryItemSpinEdit2.Name = "repositoryItemSpinEdit2";
            // 
            // repositoryItemSpinEdit3
            // 
            this.repositoryItemSpinEdit3.AutoHeight = false;
            this.repositoryItemSpinEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit3.Name = "repositoryItemSpinEdit3";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(424, 119);
            this.label1.TabIndex = 3;
            this.label1.Text = "说明： 1. “止损止盈”功能由软件本身实现，属于本地止损止盈，使用时本\r\n             软件必须开启\r\n\r\n          2. “止损止盈”默认以对手价委托，可以在“设置->止损止盈设置”中\r\n              修改默认委托价格\r\n\r\n          3.上面设置的参数如果为“0”，则表示该项不起作用";
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.Location = new System.Drawing.Point(289, 439);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存(&S)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(389, 439);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(276, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "当前最新价：";
            // 
            // lblLastPrice
            // 
            this.lblLastPrice.AutoSize = true;
            this.lblLastPrice.ForeColor = System.Drawing.Color.Black;
            this.lblLastPrice.Location = new System.Drawing.Point(362, 43);
            this.lblLastPrice.Name = "lblLastPrice";
            this.lblLastPrice.Size = new System.Drawing.Size(0, 17);
            this.lblLastPrice.TabIndex = 6;
            // 
            // Frm_LossProftSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(488, 476);
            this.Controls.Add(this.lblLastPrice);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gclpList);
            this.Controls.Add(this.lblTipText);
            this.Controls.Add(this.lblKeyText);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_LossProftSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "止损止盈设置";
            this.Load += new System.EventHandler(this.Frm_LossProftSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gclpList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvlpList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblKeyText;
        private System.Windows.Forms.Label lblTipText;
        private DevExpress.XtraGrid.GridControl gclpList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvlpList;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.Columns.GridColumn gcDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcVolume;
        private DevExpress.XtraGrid.Columns.GridColumn gcProfit;
        private DevExpress.XtraGrid.Columns.GridColumn gcLoss;
        private DevExpress.XtraGrid.Columns.GridColumn gcValidType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit3;
        private DevExpress.XtraGrid.Columns.GridColumn gcDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLastPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gcID;
    }
}
