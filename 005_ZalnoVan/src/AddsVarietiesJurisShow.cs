/*
 * Sets one product's trading right on many sub-accounts at once. On load it fills the account
 * checklist from Investors and the product picker from Instruments. On confirm it sends
 * ReqSetSubProductRight for each ticked account, with the chosen product and the main-or-all
 * contract flag, and logs every return value. The dialog closes with OK only when SendToEach
 * reports true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using LorsaTra;
using LorsaTra.Trade;
using LorsaTra.UserControls;

namespace ZalnoVan
{
    /// <summary>
    /// 批量添加品种权限: the product right of VarietiesJurisShow, sent once for each ticked
    /// sub-account.
    /// </summary>
    public class AddsVarietiesJurisShow : Form
    {
        /// <summary>
        /// Receives both the right requests and the log entries.
        /// </summary>
        private IModuleRightCallBack CallBack;

        public Dictionary<string, CThostFtdcInvestorField> Investors;

        /// <summary>
        /// Read only on load, to build the product list.
        /// </summary>
        private Dictionary<string, CThostFtdcInstrumentField> Instruments;

        private IContainer components = null;
        private Label label1;
        private CheckedListBox clbSubAccount;
        private CheckBox cbSelectAll;
        private Label label2;
        private CusFilterCombox cfcVarieties;
        private GroupBox groupBox1;
        private RadioButton rbZl;
        private RadioButton radioButton2;
        private Label label3;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;

        public AddsVarietiesJurisShow(IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors, Dictionary<string, CThostFtdcInstrumentField> _instruments)
        {
            InitializeComponent();
            this.CallBack = _callBack;
            this.Investors = _investors;
            this.Instruments = _instruments;
        }

        private void AddsVarietiesJurisShow_Load(object sender, EventArgs e)
        {
            SubAccountList.Fill(clbSubAccount, Investors);
            Dictionary<string, string> products = new Dictionary<string, string>();
            // The dictionary is locked while it is enumerated, so other code that locks it cannot
            // change it mid-loop.
            lock (Instruments)
            {
                foreach (string key in Instruments.Keys)
                {
                    // Combination products are left out, and each product is listed once.
                    if (Instruments[key].ProductClass != TThostFtdcProductClassType.Combining && !products.ContainsKey(Instruments[key].ProductID))
                        products.Add(Instruments[key].ProductID, Instruments[key].ProductID);
                }
            }
            // Keys and values are both ProductID, so the shown text is the product code whichever
            // index the format picks.
            cfcVarieties.DataSource = products;
            cfcVarieties.FormatDisplayText = "{1}";
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            SubAccountList.CheckAll(clbSubAccount, cbSelectAll.Checked);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<string> accounts = SubAccountList.Checked(clbSubAccount);
            // When no account is ticked it returns with no message and the dialog stays open.
            if (accounts.Count == 0)
            {
                return;
            }
            string product = cfcVarieties.Value;
            // An empty Value means no product has been chosen.
            if (product == "")
            {
                MessageBox.Show("请设置品种代码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // '1' is the main contract only, '0' all contracts, as VarietiesJurisShow sends.
            char chr = rbZl.Checked ? '1' : '0';
            // The lambda runs once per account. It captures product and chr, but it reads
            // rbZl.Checked again for each log line.
            if (!SubAccountList.SendToEach(accounts, account =>
                {
                    // The fourth argument is always '0'. The return code goes back to SendToEach.
                    int err = CallBack.ReqSetSubProductRight(account, product, chr, '0');
                    CallBack.KNLogsWrite(LogEnum.OPERATION, CallBack.GetExchangeTime(), account, "设置品种权限:<品种代码=" + product + "><主力合约=" + (rbZl.Checked ? "是" : "否") + "><返回值=" + err + ">");
                    return err;
                }, "品种权限"))
            {
                // The dialog stays open when SendToEach returns false.
                return;
            }
            // Setting DialogResult closes the modal dialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void AddsVarietiesJurisShow_MouseHover(object sender, EventArgs e)
        {
            this.cfcVarieties.ExpandTv(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbZl starts checked, so the main-contract flag '1' is sent unless the user picks all
        /// contracts.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.clbSubAccount = new System.Windows.Forms.CheckedListBox();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cfcVarieties = new LorsaTra.UserControls.CusFilterCombox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbZl = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "分账户";
            // 
            // clbSubAccount
            // 
            this.clbSubAccount.CheckOnClick = true;
            this.clbSubAccount.FormattingEnabled = true;
            this.clbSubAccount.Location = new System.Drawing.Point(80, 12);
            this.clbSubAccount.Name = "clbSubAccount";
            this.clbSubAccount.Size = new System.Drawing.Size(193, 130);
            this.clbSubAccount.TabIndex = 1;
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Location = new System.Drawing.Point(80, 146);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(51, 21);
            this.cbSelectAll.TabIndex = 2;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 178);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 21;
            this.label2.Text = "品种代码";
            // 
            // cfcVarieties
            // 
            this.cfcVarieties.FormatDisplayText = "{0}";
            this.cfcVarieties.Location = new System.Drawing.Point(80, 174);
            this.cfcVarieties.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.cfcVarieties.Name = "cfcVarieties";
            this.cfcVarieties.Size = new System.Drawing.Size(193, 25);
            this.cfcVarieties.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbZl);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Location = new System.Drawing.Point(18, 210);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 52);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "合约类型";
            // 
            // rbZl
            // 
            this.rbZl.AutoSize = true;
            this.rbZl.Checked = true;
            this.rbZl.Location = new System.Drawing.Point(30, 22);
            this.rbZl.Name = "rbZl";
            this.rbZl.Size = new System.Drawing.Size(74, 21);
            this.rbZl.TabIndex = 5;
            this.rbZl.TabStop = true;
            this.rbZl.Text = "主力合约";
            this.rbZl.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(140, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(74, 21);
            this.radioButton2.TabIndex = 6;
            this.radioButton2.Text = "全部合约";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(18, 270);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 17);
            this.label3.TabIndex = 22;
            this.label3.Text = "品种权限设置即为永久生效";
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(160, 300);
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
            this.btnConfirm.Location = new System.Drawing.Point(58, 300);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 7;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // AddsVarietiesJurisShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 340);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cfcVarieties);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.clbSubAccount);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddsVarietiesJurisShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "品种交易权限";
            this.Load += new System.EventHandler(this.AddsVarietiesJurisShow_Load);
            this.MouseHover += new System.EventHandler(this.AddsVarietiesJurisShow_MouseHover);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
