/*
 * Builds one fund-indicator rule and sends it to every ticked sub-account: a parameter, a
 * comparator, a threshold, an opening permission and a clear-position flag. Load fills the account
 * list and binds two combo boxes, one from the host's fund risk parameters and one holding the two
 * comparators. Changing the parameter resizes the value box, shows or hides the percent label and
 * shows the parameter's description. Confirm validates in order and scales percent thresholds to
 * fractions. It then passes a per-account request to SubAccountList.SendToEach and gives an OK
 * result only if that returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using KN_Common.Kn_EntityClass;
using LorsaTra;
using LorsaTra.Trade;

namespace ZalnoVan
{
    /// <summary>
    /// 批量添加资金风控权限: the rule of FundsJurisShow, sent once for each ticked sub-account.
    /// </summary>
    public class AddsFundsJurisShow : Form
    {
        /// <summary>
        /// Host interface used for the parameter table, the request, the exchange time and logging;
        /// it is set only by the constructor.
        /// </summary>
        private IModuleRightCallBack CallBack;

        public Dictionary<string, CThostFtdcInvestorField> Investors;

        private IContainer components = null;
        private Label label1;
        private CheckedListBox clbSubAccount;
        private CheckBox cbSelectAll;
        private GroupBox groupBox1;
        private Label label2;
        private ComboBox cbFundParam;
        private ComboBox cbBj;
        private TextBox txtValue;
        private Label lblRiskItem;
        private GroupBox groupBox4;
        private Label lblTipMsg;
        private GroupBox groupBox2;
        private RadioButton rbForbid;
        private RadioButton rbAllow;
        private GroupBox groupBox3;
        private RadioButton rbClearPosition;
        private RadioButton rbNothing;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;

        public AddsFundsJurisShow(IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors)
        {
            InitializeComponent();
            this.CallBack = _callBack;
            this.Investors = _investors;
        }

        private void AddsFundsJurisShow_Load(object sender, EventArgs e)
        {
            SubAccountList.Fill(clbSubAccount, Investors);

            List<CustomCombox> ls_param = new List<CustomCombox>();
            foreach (var item in CallBack.RequestQryFundRiskParam().Values)
            {
                if (item.canForFund == '1')
                    ls_param.Add(new CustomCombox { Display = item.fundRiskParamName, Value = item.fundRiskParamID });
            }
            // DisplayMember and ValueMember are set before DataSource, so the SelectedValueChanged
            // raised by binding already yields the parameter ID rather than the item object.
            cbFundParam.DisplayMember = "Display";
            cbFundParam.ValueMember = "Value";
            cbFundParam.DataSource = ls_param;

            List<CustomCombox> ls_bj = new List<CustomCombox>();
            // The comparator value is the char sent with the request: '1' for >= and '0' for <=.
            ls_bj.Add(new CustomCombox { Display = ">=", Value = '1' });
            ls_bj.Add(new CustomCombox { Display = "<=", Value = '0' });
            cbBj.DisplayMember = "Display";
            cbBj.ValueMember = "Value";
            cbBj.DataSource = ls_bj;
            // Defaults the comparator to <=.
            cbBj.SelectedValue = '0';
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            SubAccountList.CheckAll(clbSubAccount, cbSelectAll.Checked);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<string> accounts = SubAccountList.Checked(clbSubAccount);
            // An empty selection returns silently and the dialog stays open.
            if (accounts.Count == 0)
            {
                return;
            }
            if (cbFundParam.SelectedValue == null || cbFundParam.SelectedValue.ToString() == "")
            {
                MessageBox.Show("请设置资金参数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (cbBj.SelectedValue == null || cbBj.SelectedValue.ToString() == "")
            {
                MessageBox.Show("请设置比较符！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            double txtVale = 0;
            if (!double.TryParse(txtValue.Text.Trim(), out txtVale))
            {
                MessageBox.Show("参数值请设置数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The bounds are inclusive at plus or minus 100,000,000,000 and are checked on the
            // typed number, before any percent scaling.
            if (txtVale < -100000000000 || txtVale > 100000000000)
            {
                MessageBox.Show("参数值过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool bDispayPercent = this.FundRiskRightDisplayPercent(cbFundParam.SelectedValue.ToString());
            if (bDispayPercent)
            {
                // For a percent parameter, a typed 15 is sent as 0.15; the log below still shows
                // the typed text followed by a % sign.
                txtVale = txtVale / 100;
            }
            if (!SubAccountList.SendToEach(accounts, account =>
                {
                    // cbBj's value string is "0" or "1", so its first char is the comparator code.
                    // Forbid and clear-position each map to '1', and to '0' otherwise.
                    int result = CallBack.ReqSetFundRight(account, Convert.ToInt32(cbFundParam.SelectedValue),
                        cbBj.SelectedValue.ToString()[0], txtVale, rbForbid.Checked ? '1' : '0', rbClearPosition.Checked ? '1' : '0', '0');
                    CallBack.KNLogsWrite(LogEnum.系统记录, CallBack.GetExchangeTime(), account, "设置资金操作权限:<资金参数=" + cbFundParam.Text + "><比较符=" + cbBj.Text
                        + "><参数值=" + txtValue.Text + (bDispayPercent ? "%" : "") + "><禁止开仓=" + (rbForbid.Checked ? "禁止" : "允许") + "><是否清仓=" + (rbClearPosition.Checked ? "是" : "否") + "><返回值=" + result + ">");
                    return result;
                }, "资金操作权限"))
            {
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any displayPercent other than '0' counts as percent; an unknown ID gives false.
        /// </summary>
        private bool FundRiskRightDisplayPercent(string paramID)
        {
            // Queries the host's parameter table on every call and matches IDs in string form, the
            // same form that SelectedValue.ToString() gives.
            Dictionary<string, KNFundRiskParamField> tempRisk = CallBack.RequestQryFundRiskParam();
            foreach (var key in tempRisk.Keys)
            {
                if (tempRisk[key].displayPercent != '0' && paramID == tempRisk[key].fundRiskParamID.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the description of the first entry whose ID string equals paramID, or an empty
        /// string when none does. Like the percent check, it queries the host on each call.
        /// </summary>
        private string FundRiskDescribe(string paramID)
        {
            Dictionary<string, KNFundRiskParamField> tempRisk = CallBack.RequestQryFundRiskParam();
            foreach (var key in tempRisk.Keys)
            {
                if (paramID == tempRisk[key].fundRiskParamID.ToString())
                {
                    return tempRisk[key].description;
                }
            }
            return string.Empty;
        }

        private void cbFundParam_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo has no items, and nothing is updated then.
            if (cbFundParam.SelectedValue == null)
            {
                return;
            }
            bool bPercent = this.FundRiskRightDisplayPercent(cbFundParam.SelectedValue.ToString());
            // A width of 104 keeps the box, which starts at x 206, clear of the % label at x 316
            // (206 + 104 = 310). The width is 121 when the label is hidden.
            this.txtValue.Width = bPercent ? 104 : 121;
            this.lblRiskItem.Visible = bPercent;
            // Clears any value typed for the previous parameter, since its unit may differ.
            this.txtValue.Text = string.Empty;
            this.lblTipMsg.Text = cbFundParam.Text + "：" + FundRiskDescribe(cbFundParam.SelectedValue.ToString());
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.clbSubAccount = new System.Windows.Forms.CheckedListBox();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFundParam = new System.Windows.Forms.ComboBox();
            this.cbBj = new System.Windows.Forms.ComboBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblRiskItem = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblTipMsg = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbForbid = new System.Windows.Forms.RadioButton();
            this.rbAllow = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbClearPosition = new System.Windows.Forms.RadioButton();
            this.rbNothing = new System.Windows.Forms.RadioButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 20;
            this.label1.Text = "分账户";
            // 
            // clbSubAccount
            // 
            this.clbSubAccount.CheckOnClick = true;
            this.clbSubAccount.FormattingEnabled = true;
            this.clbSubAccount.Location = new System.Drawing.Point(64, 12);
            this.clbSubAccount.Name = "clbSubAccount";
            this.clbSubAccount.Size = new System.Drawing.Size(295, 130);
            this.clbSubAccount.TabIndex = 1;
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Location = new System.Drawing.Point(64, 146);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(51, 21);
            this.cbSelectAll.TabIndex = 2;
            this.cbSelectAll.Text = "全选";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbBj);
            this.groupBox1.Controls.Add(this.cbFundParam);
            this.groupBox1.Controls.Add(this.txtValue);
            this.groupBox1.Controls.Add(this.lblRiskItem);
            this.groupBox1.Location = new System.Drawing.Point(17, 172);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 61);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "先决条件";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 17);
            this.label2.TabIndex = 11;
            this.label2.Text = "当";
            // 
            // cbFundParam
            // 
            this.cbFundParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFundParam.FormattingEnabled = true;
            this.cbFundParam.Location = new System.Drawing.Point(28, 25);
            this.cbFundParam.Name = "cbFundParam";
            this.cbFundParam.Size = new System.Drawing.Size(124, 25);
            this.cbFundParam.TabIndex = 4;
            this.cbFundParam.SelectedValueChanged += new System.EventHandler(this.cbFundParam_SelectedValueChanged);
            // 
            // cbBj
            // 
            this.cbBj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBj.FormattingEnabled = true;
            this.cbBj.Location = new System.Drawing.Point(158, 25);
            this.cbBj.Name = "cbBj";
            this.cbBj.Size = new System.Drawing.Size(40, 25);
            this.cbBj.TabIndex = 5;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(206, 26);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(121, 23);
            this.txtValue.TabIndex = 6;
            // 
            // lblRiskItem
            // 
            this.lblRiskItem.AutoSize = true;
            this.lblRiskItem.Location = new System.Drawing.Point(316, 29);
            this.lblRiskItem.Name = "lblRiskItem";
            this.lblRiskItem.Size = new System.Drawing.Size(19, 17);
            this.lblRiskItem.TabIndex = 41;
            this.lblRiskItem.Text = "%";
            this.lblRiskItem.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblTipMsg);
            this.groupBox4.Location = new System.Drawing.Point(17, 239);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(342, 60);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "条件描述";
            // 
            // lblTipMsg
            // 
            this.lblTipMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblTipMsg.Location = new System.Drawing.Point(9, 19);
            this.lblTipMsg.Name = "lblTipMsg";
            this.lblTipMsg.Size = new System.Drawing.Size(325, 38);
            this.lblTipMsg.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbForbid);
            this.groupBox2.Controls.Add(this.rbAllow);
            this.groupBox2.Location = new System.Drawing.Point(17, 305);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 48);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "开仓权限";
            // 
            // rbForbid
            // 
            this.rbForbid.AutoSize = true;
            this.rbForbid.Location = new System.Drawing.Point(190, 21);
            this.rbForbid.Name = "rbForbid";
            this.rbForbid.Size = new System.Drawing.Size(74, 21);
            this.rbForbid.TabIndex = 9;
            this.rbForbid.Text = "禁止开仓";
            this.rbForbid.UseVisualStyleBackColor = true;
            // 
            // rbAllow
            // 
            this.rbAllow.AutoSize = true;
            this.rbAllow.Checked = true;
            this.rbAllow.Location = new System.Drawing.Point(42, 21);
            this.rbAllow.Name = "rbAllow";
            this.rbAllow.Size = new System.Drawing.Size(74, 21);
            this.rbAllow.TabIndex = 8;
            this.rbAllow.TabStop = true;
            this.rbAllow.Text = "允许开仓";
            this.rbAllow.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbClearPosition);
            this.groupBox3.Controls.Add(this.rbNothing);
            this.groupBox3.Location = new System.Drawing.Point(17, 364);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(342, 48);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "执行动作";
            // 
            // rbClearPosition
            // 
            this.rbClearPosition.AutoSize = true;
            this.rbClearPosition.Location = new System.Drawing.Point(190, 21);
            this.rbClearPosition.Name = "rbClearPosition";
            this.rbClearPosition.Size = new System.Drawing.Size(74, 21);
            this.rbClearPosition.TabIndex = 12;
            this.rbClearPosition.Text = "全部清仓";
            this.rbClearPosition.UseVisualStyleBackColor = true;
            // 
            // rbNothing
            // 
            this.rbNothing.AutoSize = true;
            this.rbNothing.Checked = true;
            this.rbNothing.Location = new System.Drawing.Point(42, 21);
            this.rbNothing.Name = "rbNothing";
            this.rbNothing.Size = new System.Drawing.Size(62, 21);
            this.rbNothing.TabIndex = 11;
            this.rbNothing.TabStop = true;
            this.rbNothing.Text = "不处理";
            this.rbNothing.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(193, 421);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(91, 421);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 13;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // AddsFundsJurisShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 458);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.clbSubAccount);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddsFundsJurisShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资金指标风控";
            this.Load += new System.EventHandler(this.AddsFundsJurisShow_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
