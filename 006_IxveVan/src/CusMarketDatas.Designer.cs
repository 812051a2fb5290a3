using System.Collections.Generic;
using System.Windows.Forms;

namespace IxveVan
{
    partial class CusMarketDatas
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

        #region 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            gridControl = new global::DevExpress.XtraGrid.GridControl();
            gridView1 = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            tpMsg = new DevExpress.Utils.ToolTipController();
            ((System.ComponentModel.ISupportInitialize)gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();
            // 
            // gridControl
            // 
            gridControl.Dock = DockStyle.Fill;
            gridControl.Location = new System.Drawing.Point(0, 0);
            gridControl.MainView = gridView1;
            gridControl.Name = "gridControl";
            gridControl.Size = new System.Drawing.Size(586, 207);
            gridControl.TabIndex = 0;
            gridControl.ToolTipController = tpMsg;
            gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.GridControl = gridControl;
            gridView1.Name = "gridView1";
            // 
            // tpMsg
            // 
            tpMsg.AllowHtmlText = true;
            tpMsg.Appearance.BackColor = System.Drawing.Color.White;
            tpMsg.Appearance.Options.UseBackColor = true;
            tpMsg.AutoPopDelay = 10000;
            tpMsg.Rounded = true;
            tpMsg.ShowBeak = true;
            // 
            // CusMarketDatas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl);
            Name = "CusTradeTotals";
            Size = new System.Drawing.Size(586, 207);
            Load += CusFunds_Load;
            ((System.ComponentModel.ISupportInitialize)gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private global::DevExpress.XtraGrid.GridControl gridControl;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Utils.ToolTipController tpMsg;
        private DevExpress.XtraGrid.Columns.GridColumn CheckedColumn;
    }
}
