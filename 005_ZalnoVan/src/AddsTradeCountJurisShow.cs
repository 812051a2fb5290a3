/*
 * Sets one product's trading volume limits on several sub-accounts at once. On load it fills the
 * sub-account checklist from Investors, fills the product picker with each distinct
 * non-combination product ID from Instruments, and resets the five counts to 0. Confirm needs at
 * least one ticked account, a chosen product and five whole counts of 0 or more. It then hands
 * SubAccountList.SendToEach a callback that calls ReqSetVolumeRight for an account and logs the
 * request with its return value. The form ends with OK only when SendToEach returns true; Cancel
 * ends it with Cancel.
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
    /// 批量添加品种交易数量权限: the limits of TradeCountJurisShow for one product, sent once for
    /// each ticked sub-account.
    /// </summary>
    public class AddsTradeCountJurisShow : Form
    {
        /// <summary>
        /// Makes the volume request, writes the log and supplies the exchange time used in each log
        /// entry.
        /// </summary>
        private IModuleRightCallBack CallBack;

        public Dictionary<string, CThostFtdcInvestorField> Investors;

        /// <summary>
        /// Read only under its own lock, so loading waits for any other code that locks the same
        /// dictionary.
        /// </summary>
        private Dictionary<string, CThostFtdcInstrumentField> Instruments;

        private IContainer components = null;
        private Label label1;
        private CheckedListBox clbSubAccount;
        private CheckBox cbSelectAll;
        private Label label2;
        private CusFilterCombox cfcVarieties;
        private Label label3;
        private TextBox txtOpenCount;
        private Label label4;
        private TextBox txtCancelCount;
        private Label lblpositionNetVolume;
        private TextBox txtpositionNetVolume;
        private Label lblpositionTotalVolume;
        private TextBox txtpositionTotalVolume;
        private Label lblonceOpenVolume;
        private TextBox txtonceOpenVolume;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;

        public AddsTradeCountJurisShow(IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors, Dictionary<string, CThostFtdcInstrumentField> _instruments)
        {
            InitializeComponent();
            this.CallBack = _callBack;
            this.Investors = _investors;
            this.Instruments = _instruments;
        }

        private void AddsTradeCountJurisShow_Load(object sender, EventArgs e)
        {
            SubAccountList.Fill(clbSubAccount, Investors);
            // Key and value are both the product ID, so whichever part the picker shows is the ID.
            Dictionary<string, string> fund = new Dictionary<string, string>();
            // The lock is held for the whole enumeration, so another holder of this lock cannot
            // change the dictionary during the loop.
            lock (Instruments)
            {
                foreach (string key in Instruments.Keys)
                {
                    // Combination products are skipped, and each product is listed once.
                    if (Instruments[key].ProductClass != TThostFtdcProductClassType.THOST_FTDC_PC_Combination && !fund.ContainsKey(Instruments[key].ProductID))
                    {
                        fund.Add(Instruments[key].ProductID, Instruments[key].ProductID);
                    }
                }
            }
            cfcVarieties.DataSource = fund;
            // Replaces the "{0}" set by the designer.
            cfcVarieties.FormatDisplayText = "{1}";
            // Each count starts at 0, which passes CheckCount if Confirm is pressed without edits.
            txtOpenCount.Text = "0";
            txtCancelCount.Text = "0";
            txtpositionNetVolume.Text = "0";
            txtpositionTotalVolume.Text = "0";
            txtonceOpenVolume.Text = "0";
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            SubAccountList.CheckAll(clbSubAccount, cbSelectAll.Checked);
        }

        /// <summary>
        /// A count must be a whole number of at least 0; false after telling the user why not.
        /// </summary>
        private bool CheckCount(TextBox txt, string name, out int value)
        {
            // Trimmed first, so " 5 " is accepted. The designer caps each box at 9 characters, so
            // a typed value such as 999999999 still fits an int.
            if (!int.TryParse(txt.Text.Trim(), out value))
            {
                MessageBox.Show(name + "不是整数类型或者不在限制范围内！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // A negative value such as -3 parses but is rejected here.
            if (value < 0)
            {
                MessageBox.Show(name + "数值必须大于等于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<string> accounts = SubAccountList.Checked(clbSubAccount);
            // With no ticked accounts, Confirm does nothing and shows no message.
            if (accounts.Count == 0)
            {
                return;
            }
            string product = cfcVarieties.Value;
            // An empty picker value stops here and prompts for a product.
            if (product == "")
            {
                MessageBox.Show("请设置品种代码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int iorderOpenVolume, icancelCount, ipositionNetVolume, ipositionTotalVolume, ionceOpenVolume;
            // The || short-circuits at the first bad field, so only one message shows and later
            // fields are not checked.
            if (!CheckCount(txtOpenCount, "开仓手数", out iorderOpenVolume)
                || !CheckCount(txtCancelCount, "撤单笔数", out icancelCount)
                || !CheckCount(txtpositionNetVolume, "净持仓手数", out ipositionNetVolume)
                || !CheckCount(txtpositionTotalVolume, "总持仓手数", out ipositionTotalVolume)
                || !CheckCount(txtonceOpenVolume, "单笔开仓最大手数", out ionceOpenVolume))
            {
                return;
            }
            // Every checked account gets the same product and counts. Each call's int return is
            // handed back to SendToEach, which is also given the label used for this limit type.
            if (!SubAccountList.SendToEach(accounts, account =>
                {
                    int ret = CallBack.ReqSetVolumeRight(account, product, iorderOpenVolume, icancelCount, ipositionNetVolume, ipositionTotalVolume, ionceOpenVolume, '0');
                    // Every attempt is logged with its return value, whatever that value is.
                    CallBack.KNLogsWrite(LogEnum.Record, CallBack.GetExchangeTime(), account, "设置品种交易数量权限:<品种代码=" + product + "><开仓手数=" + iorderOpenVolume + "><撤单笔数=" + icancelCount + "><净持仓手数=" + ipositionNetVolume + "><总持仓手数=" + ipositionTotalVolume + "><单笔开仓最大手数=" + ionceOpenVolume + "><返回值=" + ret + ">");
                    return ret;
                }, "品种交易数量权限"))
            {
                // On a false result the dialog stays open, so the user can retry.
                return;
            }
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void AddsTradeCountJurisShow_MouseHover(object sender, EventArgs e)
        {
            cfcVarieties.ExpandTv(false);
        }

        /// <summary>
        /// Frees the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tab order runs from the account list through the five count boxes to
        /// Confirm, then Cancel. Every count box has MaxLength 9, and the Load, MouseHover,
        /// select-all and button handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.clbSubAccount = new System.Windows.Forms.CheckedListBox();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cfcVarieties = new LorsaTra.UserControls.CusFilterCombox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtOpenCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCancelCount = new System.Windows.Forms.TextBox();
            this.lblpositionNetVolume = new System.Windows.Forms.Label();
            this.txtpositionNetVolume = new System.Windows.Forms.TextBox();
            this.lblpositionTotalVolume = new System.Windows.Forms.Label();
            this.txtpositionTotalVolume = new System.Windows.Forms.TextBox();
            this.lblonceOpenVolume = new System.Windows.Forms.Label();
            this.txtonceOpenVolume = new System.Windows.Forms.TextBox();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 22;
            this.label3.Text = "开仓手数";
            // 
            // txtOpenCount
            // 
            this.txtOpenCount.Location = new System.Drawing.Point(114, 213);
            this.txtOpenCount.MaxLength = 9;
            this.txtOpenCount.Name = "txtOpenCount";
            this.txtOpenCount.Size = new System.Drawing.Size(159, 23);
            this.txtOpenCount.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 255);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 23;
            this.label4.Text = "撤单笔数";
            // 
            // txtCancelCount
            // 
            this.txtCancelCount.Location = new System.Drawing.Point(114, 252);
            this.txtCancelCount.MaxLength = 9;
            this.txtCancelCount.Name = "txtCancelCount";
            this.txtCancelCount.Size = new System.Drawing.Size(159, 23);
            this.txtCancelCount.TabIndex = 5;
            // 
            // lblpositionNetVolume
            // 
            this.lblpositionNetVolume.AutoSize = true;
            this.lblpositionNetVolume.Location = new System.Drawing.Point(18, 295);
            this.lblpositionNetVolume.Name = "lblpositionNetVolume";
            this.lblpositionNetVolume.Size = new System.Drawing.Size(68, 17);
            this.lblpositionNetVolume.TabIndex = 24;
            this.lblpositionNetVolume.Text = "净持仓手数";
            // 
            // txtpositionNetVolume
            // 
            this.txtpositionNetVolume.Location = new System.Drawing.Point(114, 292);
            this.txtpositionNetVolume.MaxLength = 9;
            this.txtpositionNetVolume.Name = "txtpositionNetVolume";
            this.txtpositionNetVolume.Size = new System.Drawing.Size(159, 23);
            this.txtpositionNetVolume.TabIndex = 6;
            // 
            // lblpositionTotalVolume
            // 
            this.lblpositionTotalVolume.AutoSize = true;
            this.lblpositionTotalVolume.Location = new System.Drawing.Point(18, 335);
            this.lblpositionTotalVolume.Name = "lblpositionTotalVolume";
            this.lblpositionTotalVolume.Size = new System.Drawing.Size(68, 17);
            this.lblpositionTotalVolume.TabIndex = 25;
            this.lblpositionTotalVolume.Text = "总持仓手数";
            // 
            // txtpositionTotalVolume
            // 
            this.txtpositionTotalVolume.Location = new System.Drawing.Point(114, 332);
            this.txtpositionTotalVolume.MaxLength = 9;
            this.txtpositionTotalVolume.Name = "txtpositionTotalVolume";
            this.txtpositionTotalVolume.Size = new System.Drawing.Size(159, 23);
            this.txtpositionTotalVolume.TabIndex = 7;
            // 
            // lblonceOpenVolume
            // 
            this.lblonceOpenVolume.AutoSize = true;
            this.lblonceOpenVolume.Location = new System.Drawing.Point(18, 375);
            this.lblonceOpenVolume.Name = "lblonceOpenVolume";
            this.lblonceOpenVolume.Size = new System.Drawing.Size(80, 17);
            this.lblonceOpenVolume.TabIndex = 26;
            this.lblonceOpenVolume.Text = "单笔最大手数";
            // 
            // txtonceOpenVolume
            // 
            this.txtonceOpenVolume.Location = new System.Drawing.Point(114, 372);
            this.txtonceOpenVolume.MaxLength = 9;
            this.txtonceOpenVolume.Name = "txtonceOpenVolume";
            this.txtonceOpenVolume.Size = new System.Drawing.Size(159, 23);
            this.txtonceOpenVolume.TabIndex = 8;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(160, 412);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(58, 412);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // AddsTradeCountJurisShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 452);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtonceOpenVolume);
            this.Controls.Add(this.lblonceOpenVolume);
            this.Controls.Add(this.txtpositionTotalVolume);
            this.Controls.Add(this.lblpositionTotalVolume);
            this.Controls.Add(this.txtpositionNetVolume);
            this.Controls.Add(this.lblpositionNetVolume);
            this.Controls.Add(this.txtCancelCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtOpenCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cfcVarieties);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.clbSubAccount);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddsTradeCountJurisShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "品种交易权限";
            this.Load += new System.EventHandler(this.AddsTradeCountJurisShow_Load);
            this.MouseHover += new System.EventHandler(this.AddsTradeCountJurisShow_MouseHover);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
