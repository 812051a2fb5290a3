/*
 * Creates or edits one range-value right for a sub-account: an optional precondition parameter
 * with a begin/end range, plus a control item and its value, sent through the callback's
 * ReqSetRangeValueRight. The first constructor prepares an add; the second prepares an edit, and
 * Load then locks the sub-account and precondition controls. Load fills the sub-account,
 * precondition and control-item lists, then shows the stored entry found in FundList under the key
 * sub-user + scope + param ID, or falls back to defaults. Values flagged as percentages are shown
 * multiplied by 100 and divided by 100 again before sending. Confirm validates the input, sends
 * it, logs it, and closes with OK only when the call returns 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LorsaTra;
using BralezaIPlugIn.IFactory;
using LorsaTra.UserControls;
using BralezaIPlugIn;
using LorsaTra.Trade;
using KN_Common.Kn_EntityClass;

namespace ZalnoVan
{
    public class RangeValueShow : Form
    {
        /// <summary>
        /// Set only by the edit constructor; Load reads it to disable the sub-account selector and
        /// the precondition group.
        /// </summary>
        private bool IsUpdate = false;

        /// <summary>
        /// Holds the sub-account being edited, and the chosen one after Confirm. In add mode it
        /// stays "", and DefaultParamID stays -1, so the lookup key in Load becomes "-1".
        /// </summary>
        public string DefaultSubUser = "";
        /// <summary>
        /// Used only by SetControlDefault, which preselects this sub-account when it is in the
        /// list.
        /// </summary>
        public string AddDefaultSubUser = "";
        public string DefaultScope = "";
        public int DefaultParamID = -1;

        /// <summary>
        /// Keys are the sub-user, scope and param ID concatenated; both constructors replace this
        /// empty instance.
        /// </summary>
        Dictionary<string, KNSubRangeValueRightField> FundList = new Dictionary<string, KNSubRangeValueRightField>();
        IModuleRightCallBack CallBack;

        /// <summary>
        /// Load locks this dictionary while it copies the investor names.
        /// </summary>
        public Dictionary<string, CThostFtdcInvestorField> Investors;

        private IContainer components = null;
        private TextBox txtRiskValue;
        private Label label1;
        private TextBox txtEndValue;
        private Label label4;
        private Label label2;
        private Label label3;
        private TextBox txtBeginValue;
        private Label label5;
        private CusFilterCombox cfcSubAccount;
        private Label label6;
        private Label label7;
        private GroupBox groupBox1;
        private GroupBox gbYx;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private ComboBox cbParams;
        private ComboBox cmbRiskItem;
        private Label lblBegin;
        private Label lblEnd;
        private Label lblParamValue;
        private GroupBox groupBox2;
        private Label lblTipMsg;

        /// <summary>
        /// Add mode: leaves IsUpdate false and remembers the sub-account to preselect.
        /// </summary>
        public RangeValueShow(string defaultUser, Dictionary<string, KNSubRangeValueRightField> _func, IModuleRightCallBack _callBack,
            Dictionary<string, CThostFtdcInvestorField> _investors)
        {
            InitializeComponent();
            Investors = _investors;
            FundList = _func;
            CallBack = _callBack;
            AddDefaultSubUser = defaultUser;
        }

        /// <summary>
        /// Edit mode: stores the key parts of the entry to show and sets IsUpdate.
        /// </summary>
        public RangeValueShow(Dictionary<string, KNSubRangeValueRightField> _func, string _user, string scope, int param, IModuleRightCallBack _callBack,
            Dictionary<string, CThostFtdcInvestorField> _investors)
        {
            InitializeComponent();
            FundList = _func;
            Investors = _investors;
            DefaultSubUser = _user;
            DefaultParamID = param;
            IsUpdate = true;
            CallBack = _callBack;
            DefaultScope = scope;
        }

        /// <summary>
        /// Fills the controls from a stored entry. Percent parameters are stored as fractions, so
        /// 0.125 is shown as "12.500".
        /// </summary>
        private void SetInfo(KNSubRangeValueRightField _func)
        {
            try
            {
                // Selects the entry whose key equals DefaultSubUser; if none matches, the selector
                // is left as it was.
                Dictionary<string, string> sources = cfcSubAccount.DataSource;
                foreach (KeyValuePair<string, string> kp in sources)
                {
                    if (kp.Key == DefaultSubUser)
                    {
                        cfcSubAccount.SetValue(kp.Key, kp.Value, true);
                        break;
                    }
                }

                // Setting SelectedValue raises the combos' SelectedValueChanged handlers, which
                // clear the text boxes, so the text must be written after these two lines.
                cbParams.SelectedValue = _func.fundRiskParamID;
                cmbRiskItem.SelectedValue = _func.right_tiem;

                bool begFlag = FundRiskRightDisplayPercent(cbParams.SelectedValue.ToString());
                bool resFlag = ResultValueDisplayPercent(cmbRiskItem.SelectedValue.ToString());
                double res_value = _func.item_value;
                double begin_value = _func.begin_value;
                double end_value = _func.end_value;
                if (begFlag)
                {
                    begin_value = _func.begin_value * 100;
                    end_value = _func.end_value * 100;
                }
                if (resFlag)
                {
                    res_value = _func.item_value * 100;
                }
                txtBeginValue.Text = begin_value.ToString("0.000");
                txtEndValue.Text = end_value.ToString("0.000");
                txtRiskValue.Text = res_value.ToString("0.000");
            }
            catch (Exception ex)
            {
                // Any error is logged under the main account, and the dialog stays open with
                // whatever was filled so far.
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), (CallBack.GetMainAccountInfos()).MainAccount, ex.Message+"\r\n"+ex.StackTrace);
            }
        }

        /// <summary>
        /// Validates in order: sub-account, both combos, the range (only if a precondition is
        /// chosen), then the control value. It stops at the first failure after showing a message.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                if (cfcSubAccount.Value != "")                             //设置子账户用户
                {
                    DefaultSubUser = cfcSubAccount.Value;
                }
                else
                {
                    MessageBox.Show("请设置分账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (cbParams.SelectedValue.ToString() == "")
                {
                    MessageBox.Show("请设置预先参数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (cmbRiskItem.SelectedValue.ToString() == "")
                {
                    MessageBox.Show("请设置控制参数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                double begin_val = 0;
                double end_val = 0;
                // Value "0" is the "无预先条件" entry; the range checks are skipped and both ends are
                // sent as 0.
                if (cbParams.SelectedValue.ToString() != "0")
                {
                    if (!double.TryParse(txtBeginValue.Text.Trim(), out begin_val))
                    {
                        MessageBox.Show("起始范围值请设置数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Each range end must lie within ±100000000000.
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

                    // An empty or reversed range is refused; for example, begin 5 and end 5 fails.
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
                // The control value is accepted only from -100000000000 to 10000000000.
                if (riskValue < -100000000000 || riskValue > 10000000000)
                {
                    MessageBox.Show("控制参数值过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                bool begFlag = FundRiskRightDisplayPercent(cbParams.SelectedValue.ToString());
                bool resFlag = ResultValueDisplayPercent(cmbRiskItem.SelectedValue.ToString());
                double _riskValue = Convert.ToDouble(txtRiskValue.Text);
                // Converts typed percentages back to fractions; for example, 12.5 becomes 0.125.
                if (begFlag) { begin_val = begin_val / 100; end_val = end_val / 100; }
                if (resFlag) { _riskValue = _riskValue / 100; }
                // The control item is passed as its first character ('0' or '1'), and the last
                // argument is always '0'.
                int result = CallBack.ReqSetRangeValueRight(DefaultSubUser, Convert.ToInt32(cbParams.SelectedValue.ToString()),
                    begin_val, end_val, Convert.ToChar(cmbRiskItem.SelectedValue.ToString().Substring(0, 1)), _riskValue, '0');

                // The log records the text as typed, with "%" appended where the value is a
                // percentage, plus the return code.
                CallBack.KNLogsWrite(LogEnum.OPRT, CallBack.GetExchangeTime(), DefaultSubUser, string.Format("设置预先条件权限:<预先参数={0}><起始范围值={1}{2}><结束范围值={3}{4}><控制参数={5}><控制参数值={6}{7}><返回值={8}>",
                    cbParams.Text, txtBeginValue.Text.Trim(), begFlag ? "%" : "", txtEndValue.Text.Trim(), begFlag ? "%" : "", cmbRiskItem.Text, txtRiskValue.Text.Trim(), resFlag ? "%" : "", result));
                // -100 means the account is disconnected; any other non-zero code is a generic
                // failure. In both cases the dialog stays open.
                if (result != 0)
                {
                    if (result == -100)
                    {
                        MessageBox.Show("操作失败，此账户已断开!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show("修改预先条件权限失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                // Setting DialogResult closes a modal dialog and reports success to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), (CallBack.GetMainAccountInfos()).MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Order matters: the lists must be bound before SetInfo or SetControlDefault can select
        /// values in them.
        /// </summary>
        private void FundsJurisShow_Load_1(object sender, EventArgs e)
        {
            try
            {
                if (IsUpdate)
                {
                    cfcSubAccount.Enabled = false;
                    gbYx.Enabled = false;
                }

                Dictionary<string, string> investorNames = new Dictionary<string, string>();
                // The names are copied under the lock, so the selector works on its own snapshot.
                lock (Investors)
                {
                    foreach (string k in Investors.Keys)
                    {
                        investorNames.Add(k, Investors[k].InvestorName);
                    }
                }
                cfcSubAccount.DataSource = investorNames;
                cfcSubAccount.FormatDisplayText = "{1}";

                Dictionary<string, KNFundRiskParamField> _fundRiskDic = CallBack.RequestQryFundRiskParam();
                List<CustomCombox> _fundRiskSource = new List<CustomCombox>();
                // The fixed entry with Value 0 comes first, so index 0 always means no
                // precondition.
                _fundRiskSource.Add(new CustomCombox() { Display = "无预先条件", Value = 0 });
                foreach (var _fundRisk in _fundRiskDic.Values)
                {
                    // Only parameters flagged '1' for ranges are offered.
                    if (_fundRisk.canForRange == '1')
                    {
                        _fundRiskSource.Add(new CustomCombox() { Display = _fundRisk.fundRiskParamName, Value = _fundRisk.fundRiskParamID });
                    }
                }
                // DisplayMember and ValueMember are set before DataSource so that SelectedValue
                // yields Value as soon as the list binds.
                cbParams.DisplayMember = "Display";
                cbParams.ValueMember = "Value";
                cbParams.DataSource = _fundRiskSource;

                List<CustomCombox> _riskItemSource = new List<CustomCombox>();
                // Values are chars; ResultValueDisplayPercent treats "0" as a percentage item.
                _riskItemSource.Add(new CustomCombox() { Display = "净风险度", Value = '0' });
                _riskItemSource.Add(new CustomCombox() { Display = "净合约价值", Value = '1' });
                cmbRiskItem.DisplayMember = "Display";
                cmbRiskItem.ValueMember = "Value";
                cmbRiskItem.DataSource = _riskItemSource;

                // For example, sub-user "S1", scope "A" and param 5 give the key "S1A5".
                if (FundList.ContainsKey(DefaultSubUser + DefaultScope + DefaultParamID))
                {
                    SetInfo(FundList[DefaultSubUser + DefaultScope + DefaultParamID]);
                }
                else
                {
                    SetControlDefault();
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LogEnum.ERROR, CallBack.GetExchangeTime(), (CallBack.GetMainAccountInfos()).MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Add-mode defaults. The sub-account selector is disabled here as well, so only
        /// AddDefaultSubUser can be used when it exists.
        /// </summary>
        private void SetControlDefault()
        {
            txtBeginValue.Text = "0.0";
            txtEndValue.Text = "0.0";
            txtRiskValue.Text = "0.0";
            cbParams.SelectedIndex = 0;
            cmbRiskItem.SelectedIndex = 0;
            if (cfcSubAccount.DataSource.ContainsKey(AddDefaultSubUser))
            {
                cfcSubAccount.SetValue(AddDefaultSubUser, cfcSubAccount.DataSource[AddDefaultSubUser], true);
            }
            cfcSubAccount.Enabled = false;
        }

        /// <summary>
        /// Returns true only if a parameter with this ID has displayPercent other than '0'. An
        /// unknown ID gives false, and the parameter list is queried through the callback on every
        /// call.
        /// </summary>
        private bool FundRiskRightDisplayPercent(string paramID)
        {
            Dictionary<string, KNFundRiskParamField> _fundRiskDic = CallBack.RequestQryFundRiskParam();
            bool flag = false;
            foreach (string fundRiskId in _fundRiskDic.Keys)
            {
                if (Convert.ToChar(_fundRiskDic[fundRiskId].displayPercent) != '0')
                {
                    if (paramID == _fundRiskDic[fundRiskId].fundRiskParamID.ToString())
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns the description of the parameter with this ID, or an empty string if no
        /// parameter matches.
        /// </summary>
        private string FundRiskDescribe(string paramID)
        {
            Dictionary<string, KNFundRiskParamField> _fundRiskDic = CallBack.RequestQryFundRiskParam();
            string description = string.Empty;
            foreach (string fundRiskId in _fundRiskDic.Keys)
            {
                if (paramID == _fundRiskDic[fundRiskId].fundRiskParamID.ToString())
                {
                    description = (_fundRiskDic[fundRiskId].description);
                    break;
                }
            }
            return description;
        }

        /// <summary>
        /// 判断结果值是否以百分比显示
        /// </summary>
        /// <param name="paramID"></param>
        /// <returns></returns>
        private bool ResultValueDisplayPercent(string paramID)
        {
            // Only control item '0' is entered as a percentage.
            return paramID == "0";
        }

        /// <summary>
        /// Shrinks the range boxes from 95 to 78 to make room for the "%" labels when needed. It
        /// clears both values on every change and shows the parameter description. For "0" it
        /// blanks the tip and disables range input.
        /// </summary>
        private void cbParams_SelectedValueChanged(object sender, EventArgs e)
        {
            bool flag = FundRiskRightDisplayPercent(cbParams.SelectedValue.ToString());
            txtBeginValue.Width = (flag == true ? 78 : 95);
            txtEndValue.Width = (flag == true ? 78 : 95);
            lblBegin.Visible = flag;
            lblEnd.Visible = flag;
            txtBeginValue.Text = string.Empty;
            txtEndValue.Text = string.Empty;
            lblTipMsg.Text = cbParams.Text + "：" + FundRiskDescribe(cbParams.SelectedValue.ToString());
            if (cbParams.SelectedValue.ToString() == "0")
            {
                lblTipMsg.Text = "";
                txtBeginValue.Enabled = false;
                txtEndValue.Enabled = false;
            }
            else
            {
                txtBeginValue.Enabled = true;
                txtEndValue.Enabled = true;
            }
        }

        /// <summary>
        /// Shrinks the value box from 222 to 205 when "%" is shown, and clears the value on every
        /// change.
        /// </summary>
        private void cmbRiskItem_SelectedValueChanged(object sender, EventArgs e)
        {
            bool flag = ResultValueDisplayPercent(cmbRiskItem.SelectedValue.ToString());
            txtRiskValue.Width = (flag == true ? 205 : 222);
            lblParamValue.Visible = flag;
            txtRiskValue.Text = string.Empty;
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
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
        /// Builds the fixed-size layout and wires the two combo-change handlers, the two button
        /// clicks and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRiskValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBeginValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbRiskItem = new System.Windows.Forms.ComboBox();
            this.lblParamValue = new System.Windows.Forms.Label();
            this.gbYx = new System.Windows.Forms.GroupBox();
            this.cbParams = new System.Windows.Forms.ComboBox();
            this.lblBegin = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.cfcSubAccount = new LorsaTra.UserControls.CusFilterCombox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTipMsg = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbYx.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 17);
            this.label6.TabIndex = 14;
            this.label6.Text = "分账户";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(55, 306);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(236, 17);
            this.label5.TabIndex = 12;
            this.label5.Text = "达到指标后，禁止使指标增加的方向开仓。";
            // 
            // txtRiskValue
            // 
            this.txtRiskValue.Location = new System.Drawing.Point(77, 56);
            this.txtRiskValue.Name = "txtRiskValue";
            this.txtRiskValue.Size = new System.Drawing.Size(222, 23);
            this.txtRiskValue.TabIndex = 8;
            this.txtRiskValue.Text = "0.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 10;
            this.label1.Text = "参数值";
            // 
            // txtEndValue
            // 
            this.txtEndValue.Location = new System.Drawing.Point(204, 54);
            this.txtEndValue.Name = "txtEndValue";
            this.txtEndValue.Size = new System.Drawing.Size(95, 23);
            this.txtEndValue.TabIndex = 5;
            this.txtEndValue.Text = "0.0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(178, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 17);
            this.label4.TabIndex = 6;
            this.label4.Text = "至";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "参数范围";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "控制参数";
            // 
            // txtBeginValue
            // 
            this.txtBeginValue.Location = new System.Drawing.Point(77, 54);
            this.txtBeginValue.Name = "txtBeginValue";
            this.txtBeginValue.Size = new System.Drawing.Size(95, 23);
            this.txtBeginValue.TabIndex = 4;
            this.txtBeginValue.Text = "0.0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 23;
            this.label7.Text = "预先参数";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbRiskItem);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRiskValue);
            this.groupBox1.Controls.Add(this.lblParamValue);
            this.groupBox1.Location = new System.Drawing.Point(16, 211);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(311, 87);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "控制参数";
            // 
            // cmbRiskItem
            // 
            this.cmbRiskItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRiskItem.FormattingEnabled = true;
            this.cmbRiskItem.Location = new System.Drawing.Point(77, 22);
            this.cmbRiskItem.Name = "cmbRiskItem";
            this.cmbRiskItem.Size = new System.Drawing.Size(222, 25);
            this.cmbRiskItem.TabIndex = 7;
            this.cmbRiskItem.SelectedValueChanged += new System.EventHandler(this.cmbRiskItem_SelectedValueChanged);
            // 
            // lblParamValue
            // 
            this.lblParamValue.AutoSize = true;
            this.lblParamValue.Location = new System.Drawing.Point(284, 60);
            this.lblParamValue.Name = "lblParamValue";
            this.lblParamValue.Size = new System.Drawing.Size(19, 17);
            this.lblParamValue.TabIndex = 58;
            this.lblParamValue.Text = "%";
            this.lblParamValue.Visible = false;
            // 
            // gbYx
            // 
            this.gbYx.Controls.Add(this.cbParams);
            this.gbYx.Controls.Add(this.label7);
            this.gbYx.Controls.Add(this.label4);
            this.gbYx.Controls.Add(this.label2);
            this.gbYx.Controls.Add(this.txtEndValue);
            this.gbYx.Controls.Add(this.txtBeginValue);
            this.gbYx.Controls.Add(this.lblBegin);
            this.gbYx.Controls.Add(this.lblEnd);
            this.gbYx.Location = new System.Drawing.Point(16, 52);
            this.gbYx.Name = "gbYx";
            this.gbYx.Size = new System.Drawing.Size(311, 87);
            this.gbYx.TabIndex = 2;
            this.gbYx.TabStop = false;
            this.gbYx.Text = "预先参数";
            // 
            // cbParams
            // 
            this.cbParams.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParams.FormattingEnabled = true;
            this.cbParams.Location = new System.Drawing.Point(77, 22);
            this.cbParams.Name = "cbParams";
            this.cbParams.Size = new System.Drawing.Size(222, 25);
            this.cbParams.TabIndex = 3;
            this.cbParams.SelectedValueChanged += new System.EventHandler(this.cbParams_SelectedValueChanged);
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new System.Drawing.Point(157, 58);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(19, 17);
            this.lblBegin.TabIndex = 60;
            this.lblBegin.Text = "%";
            this.lblBegin.Visible = false;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(284, 58);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(19, 17);
            this.lblEnd.TabIndex = 61;
            this.lblEnd.Text = "%";
            this.lblEnd.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(176, 336);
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
            this.btnConfirm.Location = new System.Drawing.Point(74, 336);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 9;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // cfcSubAccount
            // 
            this.cfcSubAccount.FormatDisplayText = "{0}{1}";
            this.cfcSubAccount.Location = new System.Drawing.Point(78, 18);
            this.cfcSubAccount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cfcSubAccount.Name = "cfcSubAccount";
            this.cfcSubAccount.Size = new System.Drawing.Size(249, 27);
            this.cfcSubAccount.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblTipMsg);
            this.groupBox2.Location = new System.Drawing.Point(16, 145);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(311, 60);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "预先参数描述";
            // 
            // lblTipMsg
            // 
            this.lblTipMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblTipMsg.Location = new System.Drawing.Point(12, 19);
            this.lblTipMsg.Name = "lblTipMsg";
            this.lblTipMsg.Size = new System.Drawing.Size(287, 37);
            this.lblTipMsg.TabIndex = 16;
            // 
            // RangeValueShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 372);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.gbYx);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cfcSubAccount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(360, 411);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(360, 411);
            this.Name = "RangeValueShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预先条件权限";
            this.Load += new System.EventHandler(this.FundsJurisShow_Load_1);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbYx.ResumeLayout(false);
            this.gbYx.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
