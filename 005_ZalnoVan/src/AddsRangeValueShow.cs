/*
 * Builds one precondition-range rule and sends it to every ticked sub-account. The rule has an
 * optional fund risk parameter with a begin and end value, plus a control item (net risk degree or
 * net contract value) with its limit. Load fills the account list and binds both combo boxes; the
 * first list is led by a no-precondition entry. Each combo's change handler resizes its value
 * boxes, toggles the percent labels and clears the typed values, and the parameter handler also
 * enables or disables the range boxes. Confirm validates, scales percent values to fractions and
 * passes a per-account request to SubAccountList.SendToEach, giving an OK result only if that
 * returns true.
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
    /// 批量添加预先条件权限: the range rule of RangeValueShow, sent once for each ticked
    /// sub-account.
    /// </summary>
    public class AddsRangeValueShow : Form
    {
        /// <summary>
        /// Host interface used for the parameter table, the request, the exchange time and logging;
        /// it is set only by the constructor.
        /// </summary>
        private IModuleRightCallBack CallBack;

        public Dictionary<string, CThostFtdcInvestorField> Investors;

        private IContainer components = null;
        private Label label6;
        private CheckedListBox clbSubAccount;
        private CheckBox cbSelectAll;
        private GroupBox gbYx;
        private Label label7;
        private ComboBox cbParams;
        private Label label2;
        private TextBox txtBeginValue;
        private Label lblBegin;
        private Label label4;
        private TextBox txtEndValue;
        private Label lblEnd;
        private GroupBox groupBox2;
        private Label lblTipMsg;
        private GroupBox groupBox1;
        private Label label3;
        private ComboBox cmbRiskItem;
        private Label label1;
        private TextBox txtRiskValue;
        private Label lblParamValue;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;

        public AddsRangeValueShow(IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors)
        {
            InitializeComponent();
            CallBack = _callBack;
            Investors = _investors;
        }

        private void AddsRangeValueShow_Load(object sender, EventArgs e)
        {
            SubAccountList.Fill(clbSubAccount, Investors);

            List<CustomCombox> _fundRiskSource = new List<CustomCombox>();
            // Value 0 is the "no precondition" entry; only parameters with canForRange '1'
            // follow it.
            _fundRiskSource.Add(new CustomCombox() { Display = "无预先条件", Value = 0 });
            foreach (var _fundRisk in CallBack.RequestQryFundRiskParam().Values)
            {
                if (_fundRisk.canForRange == '1')
                {
                    _fundRiskSource.Add(new CustomCombox() { Display = _fundRisk.fundRiskParamName, Value = _fundRisk.fundRiskParamID });
                }
            }
            cbParams.DisplayMember = "Display";
            cbParams.ValueMember = "Value";
            cbParams.DataSource = _fundRiskSource;

            // The control item's value is the char passed with the request. Both the change
            // handler and Confirm treat '0' as a percent item.
            List<CustomCombox> _riskItemSource = new List<CustomCombox>();
            _riskItemSource.Add(new CustomCombox() { Display = "净风险度", Value = '0' });
            _riskItemSource.Add(new CustomCombox() { Display = "净合约价值", Value = '1' });
            cmbRiskItem.DisplayMember = "Display";
            cmbRiskItem.ValueMember = "Value";
            cmbRiskItem.DataSource = _riskItemSource;

            // Index 0 selects the no-precondition entry, which leaves the range boxes disabled
            // through cbParams_SelectedValueChanged.
            cbParams.SelectedIndex = 0;
            cmbRiskItem.SelectedIndex = 0;
            // These texts are set after the selections because both change handlers clear their
            // boxes; setting them earlier would leave the boxes empty.
            txtBeginValue.Text = "0.0";
            txtEndValue.Text = "0.0";
            txtRiskValue.Text = "0.0";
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
            if (cbParams.SelectedValue == null || cbParams.SelectedValue.ToString() == "")
            {
                MessageBox.Show("请设置预先参数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (cmbRiskItem.SelectedValue == null || cmbRiskItem.SelectedValue.ToString() == "")
            {
                MessageBox.Show("请设置控制参数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            double begin_val = 0;
            double end_val = 0;
            // "0" is the "no precondition" entry: begin and end are sent as 0.
            if (cbParams.SelectedValue.ToString() != "0")
            {
                if (!double.TryParse(txtBeginValue.Text.Trim(), out begin_val))
                {
                    MessageBox.Show("起始范围值请设置数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The bounds are inclusive at plus or minus 100,000,000,000 and apply to the typed
                // value.
                if (begin_val < -100000000000 || begin_val > 100000000000)
                {
                    MessageBox.Show("起始范围值过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!double.TryParse(txtEndValue.Text.Trim(), out end_val))
                {
                    MessageBox.Show("结束范围值请设置数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (end_val < -100000000000 || end_val > 100000000000)
                {
                    MessageBox.Show("结束范围值过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // This check uses the typed values, so 10 to 10 is rejected. Dividing both ends by
                // 100 later keeps begin below end.
                if (begin_val >= end_val)
                {
                    MessageBox.Show("结束范围值必须大于起始范围值！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            double riskValue = 0;
            if (!double.TryParse(txtRiskValue.Text.Trim(), out riskValue))
            {
                MessageBox.Show("控制参数值请设置数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The control value is accepted from -100,000,000,000 to 10,000,000,000 inclusive,
            // before percent scaling.
            if (riskValue < -100000000000 || riskValue > 10000000000)
            {
                MessageBox.Show("控制参数值过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // begFlag follows the selected parameter's displayPercent, and resFlag is true when
            // the control item is '0' (net risk degree).
            bool begFlag = FundRiskRightDisplayPercent(cbParams.SelectedValue.ToString());
            bool resFlag = cmbRiskItem.SelectedValue.ToString() == "0";
            // Percent entries go back as fractions, e.g. 12.5 becomes 0.125.
            if (begFlag) { begin_val = begin_val / 100; end_val = end_val / 100; }
            if (resFlag) { riskValue = riskValue / 100; }
            if (!SubAccountList.SendToEach(accounts, account =>
                {
                    // The parameter ID string is converted to int, which is 0 for no precondition.
                    // The control item's first char, '0' or '1', is its code.
                    int result = CallBack.ReqSetRangeValueRight(account, Convert.ToInt32(cbParams.SelectedValue.ToString()),
                        begin_val, end_val, Convert.ToChar(cmbRiskItem.SelectedValue.ToString().Substring(0, 1)), riskValue, '0');
                    // The log records the typed texts, with a % sign where they were scaled,
                    // rather than the fractions sent. With no precondition, the range texts are
                    // those of the disabled boxes: 0.0 right after Load, or empty after a
                    // parameter change.
                    CallBack.KNLogsWrite(LogEnum.OPRT, CallBack.GetExchangeTime(), account, string.Format("设置预先条件权限:<预先参数={0}><起始范围值={1}{2}><结束范围值={3}{4}><控制参数={5}><控制参数值={6}{7}><返回值={8}>",
                        cbParams.Text, txtBeginValue.Text.Trim(), begFlag ? "%" : "", txtEndValue.Text.Trim(), begFlag ? "%" : "", cmbRiskItem.Text, txtRiskValue.Text.Trim(), resFlag ? "%" : "", result));
                    return result;
                }, "预先条件权限"))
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
        /// True only for a listed parameter whose displayPercent is not '0'.
        /// </summary>
        private bool FundRiskRightDisplayPercent(string paramID)
        {
            // Re-queries the host's parameter table on each call and matches IDs in string form.
            Dictionary<string, KNFundRiskParamField> _fundRiskDic = CallBack.RequestQryFundRiskParam();
            foreach (string fundRiskId in _fundRiskDic.Keys)
            {
                if (_fundRiskDic[fundRiskId].displayPercent != '0' && paramID == _fundRiskDic[fundRiskId].fundRiskParamID.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the description of the first matching ID, or an empty string. The handler below
        /// does not call it for the no-precondition entry.
        /// </summary>
        private string FundRiskDescribe(string paramID)
        {
            Dictionary<string, KNFundRiskParamField> _fundRiskDic = CallBack.RequestQryFundRiskParam();
            foreach (string fundRiskId in _fundRiskDic.Keys)
            {
                if (paramID == _fundRiskDic[fundRiskId].fundRiskParamID.ToString())
                {
                    return _fundRiskDic[fundRiskId].description;
                }
            }
            return string.Empty;
        }

        private void cbParams_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the combo has no items, and nothing is updated then.
            if (cbParams.SelectedValue == null)
            {
                return;
            }
            bool flag = FundRiskRightDisplayPercent(cbParams.SelectedValue.ToString());
            // A width of 78 keeps each box clear of its % label: 70 + 78 = 148 is before x 150,
            // and 197 + 78 = 275 is before x 277. The width is 95 when the labels are hidden.
            txtBeginValue.Width = (flag ? 78 : 95);
            txtEndValue.Width = (flag ? 78 : 95);
            lblBegin.Visible = flag;
            lblEnd.Visible = flag;
            txtBeginValue.Text = string.Empty;
            txtEndValue.Text = string.Empty;
            // With no precondition the description is blank and the range boxes are disabled,
            // which matches Confirm sending 0 for both ends.
            bool noParam = cbParams.SelectedValue.ToString() == "0";
            lblTipMsg.Text = noParam ? "" : cbParams.Text + "：" + FundRiskDescribe(cbParams.SelectedValue.ToString());
            txtBeginValue.Enabled = !noParam;
            txtEndValue.Enabled = !noParam;
        }

        private void cmbRiskItem_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbRiskItem.SelectedValue == null)
            {
                return;
            }
            bool flag = cmbRiskItem.SelectedValue.ToString() == "0";
            // A width of 205 keeps the box (starting at x 70 and ending at 275) clear of the %
            // label at x 277. A width of 222 fills the row when the label is hidden.
            txtRiskValue.Width = (flag ? 205 : 222);
            lblParamValue.Visible = flag;
            // Clears the limit typed under the previous item, since its unit may differ.
            txtRiskValue.Text = string.Empty;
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
            this.label6 = new System.Windows.Forms.Label();
            this.clbSubAccount = new System.Windows.Forms.CheckedListBox();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.gbYx = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbParams = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBeginValue = new System.Windows.Forms.TextBox();
            this.lblBegin = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEndValue = new System.Windows.Forms.TextBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTipMsg = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRiskItem = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRiskValue = new System.Windows.Forms.TextBox();
            this.lblParamValue = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.gbYx.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 17);
            this.label6.TabIndex = 30;
            this.label6.Text = "分账户";
            // 
            // clbSubAccount
            // 
            this.clbSubAccount.CheckOnClick = true;
            this.clbSubAccount.FormattingEnabled = true;
            this.clbSubAccount.Location = new System.Drawing.Point(80, 12);
            this.clbSubAccount.Name = "clbSubAccount";
            this.clbSubAccount.Size = new System.Drawing.Size(250, 130);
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
            // gbYx
            // 
            this.gbYx.Controls.Add(this.label7);
            this.gbYx.Controls.Add(this.cbParams);
            this.gbYx.Controls.Add(this.label2);
            this.gbYx.Controls.Add(this.txtBeginValue);
            this.gbYx.Controls.Add(this.lblBegin);
            this.gbYx.Controls.Add(this.label4);
            this.gbYx.Controls.Add(this.txtEndValue);
            this.gbYx.Controls.Add(this.lblEnd);
            this.gbYx.Location = new System.Drawing.Point(17, 172);
            this.gbYx.Name = "gbYx";
            this.gbYx.Size = new System.Drawing.Size(313, 90);
            this.gbYx.TabIndex = 3;
            this.gbYx.TabStop = false;
            this.gbYx.Text = "预先参数";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 31;
            this.label7.Text = "预先参数";
            // 
            // cbParams
            // 
            this.cbParams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParams.FormattingEnabled = true;
            this.cbParams.Location = new System.Drawing.Point(70, 22);
            this.cbParams.Name = "cbParams";
            this.cbParams.Size = new System.Drawing.Size(222, 25);
            this.cbParams.TabIndex = 4;
            this.cbParams.SelectedValueChanged += new System.EventHandler(this.cbParams_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 32;
            this.label2.Text = "参数范围";
            // 
            // txtBeginValue
            // 
            this.txtBeginValue.Location = new System.Drawing.Point(70, 55);
            this.txtBeginValue.Name = "txtBeginValue";
            this.txtBeginValue.Size = new System.Drawing.Size(95, 23);
            this.txtBeginValue.TabIndex = 5;
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new System.Drawing.Point(150, 58);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(19, 17);
            this.lblBegin.TabIndex = 33;
            this.lblBegin.Text = "%";
            this.lblBegin.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(172, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 17);
            this.label4.TabIndex = 34;
            this.label4.Text = "至";
            // 
            // txtEndValue
            // 
            this.txtEndValue.Location = new System.Drawing.Point(197, 55);
            this.txtEndValue.Name = "txtEndValue";
            this.txtEndValue.Size = new System.Drawing.Size(95, 23);
            this.txtEndValue.TabIndex = 6;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(277, 58);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(19, 17);
            this.lblEnd.TabIndex = 35;
            this.lblEnd.Text = "%";
            this.lblEnd.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblTipMsg);
            this.groupBox2.Location = new System.Drawing.Point(17, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(313, 60);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "预先参数描述";
            // 
            // lblTipMsg
            // 
            this.lblTipMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblTipMsg.Location = new System.Drawing.Point(9, 19);
            this.lblTipMsg.Name = "lblTipMsg";
            this.lblTipMsg.Size = new System.Drawing.Size(296, 38);
            this.lblTipMsg.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbRiskItem);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRiskValue);
            this.groupBox1.Controls.Add(this.lblParamValue);
            this.groupBox1.Location = new System.Drawing.Point(17, 334);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 90);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "控制参数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 36;
            this.label3.Text = "控制参数";
            // 
            // cmbRiskItem
            // 
            this.cmbRiskItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRiskItem.FormattingEnabled = true;
            this.cmbRiskItem.Location = new System.Drawing.Point(70, 22);
            this.cmbRiskItem.Name = "cmbRiskItem";
            this.cmbRiskItem.Size = new System.Drawing.Size(222, 25);
            this.cmbRiskItem.TabIndex = 9;
            this.cmbRiskItem.SelectedValueChanged += new System.EventHandler(this.cmbRiskItem_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 37;
            this.label1.Text = "参数值";
            // 
            // txtRiskValue
            // 
            this.txtRiskValue.Location = new System.Drawing.Point(70, 55);
            this.txtRiskValue.Name = "txtRiskValue";
            this.txtRiskValue.Size = new System.Drawing.Size(222, 23);
            this.txtRiskValue.TabIndex = 10;
            // 
            // lblParamValue
            // 
            this.lblParamValue.AutoSize = true;
            this.lblParamValue.Location = new System.Drawing.Point(277, 58);
            this.lblParamValue.Name = "lblParamValue";
            this.lblParamValue.Size = new System.Drawing.Size(19, 17);
            this.lblParamValue.TabIndex = 38;
            this.lblParamValue.Text = "%";
            this.lblParamValue.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(180, 434);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(78, 434);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 11;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // AddsRangeValueShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 472);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbYx);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.clbSubAccount);
            this.Controls.Add(this.label6);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddsRangeValueShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预先条件权限";
            this.Load += new System.EventHandler(this.AddsRangeValueShow_Load);
            this.gbYx.ResumeLayout(false);
            this.gbYx.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
