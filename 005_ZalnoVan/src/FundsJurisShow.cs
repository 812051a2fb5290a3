/*
 * A dialog that adds or edits one fund-indicator risk rule for a sub-account: a parameter, a
 * comparator, a threshold, whether opening is forbidden and whether positions are cleared. Load
 * fills the three selectors from the shared Investors map and from CallBack. It then looks the
 * rule up in FundList under the key sub-account + parameter ID + comparator char, and either shows
 * it through SetInfo or falls back to SetControlDefault. Changing the sub-account repeats that
 * lookup. Confirm validates input, turns percent values back into fractions, sends the rule
 * through CallBack.ReqSetFundRight, logs the attempt and sets an OK result only when the call
 * returns zero.
 */
using System;

using System.Collections.Generic;


using System.Windows.Forms;

using BralezaIPlugIn.IFactory;

using LorsaTra.Trade;
using KN_Common.Kn_EntityClass;

using LorsaTra;



namespace ZalnoVan

{
    public partial class FundsJurisShow : Form

    {

        /// <summary>
        /// True only when built by the edit constructor; Load then disables the sub-account,
        /// parameter and comparator selectors so the rule's key cannot change.
        /// </summary>
        private bool IsUpdate = false;

        private Dictionary<string, KNFundRightField> FundList;

        private BralezaIPlugIn.IFactory.IModuleRightCallBack CallBack;

        public Dictionary<string, CThostFtdcInvestorField> Investors;

        public string DefaultSubUser = "";

        public string AddDefaultSubUser = "";

        /// <summary>
        /// With the add constructor FundParam stays -1 and _LossOrMore stays '0', so the first
        /// lookup key is "" + "-1" + '0' = "-10"; unless FundList holds that key, Load uses
        /// SetControlDefault.
        /// </summary>
        public int FundParam = -1;

        public char _LossOrMore = '0';



        /// <summary>
        /// Add mode: defaultUser is only the account SetControlDefault preselects, not part of the
        /// lookup key.
        /// </summary>
        public FundsJurisShow(string defaultUser, Dictionary<string, KNFundRightField> _func,

            BralezaIPlugIn.IFactory.IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors)

        {

            InitializeComponent();

            this.Investors = _investors;

            this.FundList = _func;

            this.AddDefaultSubUser = defaultUser;

            this.CallBack = _callBack;

        }

        /// <summary>
        /// Edit mode: _user, _fundParam and lossOrMore together form the FundList key of the rule
        /// to show.
        /// </summary>
        public FundsJurisShow(Dictionary<string, KNFundRightField> _func, string _user, int _fundParam, char lossOrMore,

            IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors)

        {

            InitializeComponent();

            this.FundList = _func;

            this.Investors = _investors;

            this.DefaultSubUser = _user;

            this.FundParam = _fundParam;

            this._LossOrMore = lossOrMore;

            IsUpdate = true;

            this.CallBack = _callBack;

        }

        /// <summary>
        /// Load installs this as the sub-account control's value-change callback; an empty value
        /// leaves everything unchanged. The lookup uses the stored FundParam and _LossOrMore, not
        /// the current combo selections.
        /// </summary>
        private void cbBox_TextChanged()

        {

            if (cfcSubAccount.Value != "")

                DefaultSubUser = cfcSubAccount.Value;

            else

                return;

            if (FundList.ContainsKey(DefaultSubUser + FundParam.ToString() + _LossOrMore))

            {

                SetInfo(FundList[DefaultSubUser + FundParam.ToString() + _LossOrMore]);

            }

            else

            {

                SetControlDefault();

            }

        }

        private void SetInfo(KNFundRightField _func)

        {

            // Searches the bound accounts for DefaultSubUser so the control shows its name as
            // well; an unknown user leaves the current selection as it is.
            Dictionary<string, string> tempInves = cfcSubAccount.DataSource;

            foreach (var key in tempInves)

            {

                if (key.Key == DefaultSubUser)

                {

                    cfcSubAccount.SetValue(key.Key, key.Value, true);

                    break;

                }

            }

            // Selection works by matching these values against the CustomCombox.Value entries
            // bound in Load.
            cbFundParam.SelectedValue = _func.fundRiskParamID;

            cbBj.SelectedValue = _func.lessOrMore;

            {

                bool bDispayPercent = this.FundRiskRightDisplayPercent(_func.fundRiskParamID.ToString());

                // Percent parameters are stored as fractions, so a stored 0.15 is shown as 15 next
                // to the % label.
                txtValue.Text = (bDispayPercent ? _func.paramValue * 100 : _func.paramValue).ToString();

                // A forbidOpen or adjustPosition value other than '0' or '1' leaves both radio
                // buttons of that group unchecked.
                rbAllow.Checked = _func.forbidOpen == '0';

                rbForbid.Checked = _func.forbidOpen == '1';

                rbNothing.Checked = _func.adjustPosition == '0';

                rbClearPosition.Checked = _func.adjustPosition == '1';

            }

        }



        private void btnConfirm_Click(object sender, EventArgs e)

        {

            if (cfcSubAccount.Value != "")

                DefaultSubUser = cfcSubAccount.Value;

            else

            {

                MessageBox.Show("请设置分账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;

            }

            if (cbFundParam.SelectedValue.ToString() == "")

            {

                MessageBox.Show("请设置资金参数！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;

            }

            if (cbBj.SelectedValue.ToString() == "")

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

            // The bound of plus or minus 1e11 applies to the number as typed, before any percent
            // scaling.
            if (txtVale < -100000000000 || txtVale > 100000000000)

            {

                MessageBox.Show("参数值过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;

            }

            // Example: 15 typed for a percent parameter is sent as 0.15, while the log records the
            // typed text with a % appended.
            bool bDispayPercent = this.FundRiskRightDisplayPercent(cbFundParam.SelectedValue.ToString());

            if (bDispayPercent)

            {

                txtVale = txtVale / 100;

            }

            // The comparator is the first character of the bound value, '1' for ">=" or '0' for
            // "<="; each flag is '1' when forbid or clear is chosen.
            int result = CallBack.ReqSetFundRight(DefaultSubUser, Convert.ToInt32(cbFundParam.SelectedValue),

                cbBj.SelectedValue.ToString()[0], txtVale, rbForbid.Checked ? '1' : '0', rbClearPosition.Checked ? '1' : '0', '0');

            CallBack.KNLogsWrite(LogEnum.系统记录, CallBack.GetExchangeTime(), DefaultSubUser, "设置资金操作权限:<资金参数=" + cbFundParam.SelectedText + "><比较符=" + cbBj.SelectedText

                + "><参数值=" + txtValue.Text + (bDispayPercent ? "%" : "") + "><禁止开仓=" + (rbForbid.Checked ? "禁止" : "允许") + "><是否清仓=" + (rbClearPosition.Checked ? "是" : "否") + "><返回值=" + result + ">");

            // A result of -100 is reported as a disconnected account and any other non-zero value
            // as a failure; both keep the dialog open so the user can try again.
            if (result != 0)

            {

                if (result == -100)

                {

                    MessageBox.Show("操作失败，此账户已断开!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;

                }

                else

                {

                    MessageBox.Show("设置资金操作权限失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;

                }

            }

            // Setting DialogResult closes the form when it was opened with ShowDialog.
            this.DialogResult = DialogResult.OK;

        }



        private void btnCancel_Click(object sender, EventArgs e)

        {

            this.DialogResult = DialogResult.Cancel;

        }



        private void FundsJurisShow_Load_1(object sender, EventArgs e)

        {

            // Each later change of sub-account reloads the matching rule through
            // cbBox_TextChanged.
            cfcSubAccount.ValueChangeDelegate = new LorsaTra.UserControls.CusFilterCombox.ValueChangedelegate(cbBox_TextChanged);

            if (IsUpdate)

            {

                cfcSubAccount.Enabled = false;

                cbFundParam.Enabled = false;

                cbBj.Enabled = false;

            }

            // Builds a map of account ID to investor name; the lock is held only while copying, so
            // the control binds to this copy rather than to the shared dictionary.
            Dictionary<string, string> Inves = new Dictionary<string, string>();

            lock (Investors)

            {

                foreach (string key in Investors.Keys)

                {

                    Inves.Add(key, Investors[key].InvestorName);

                }

            }

            cfcSubAccount.DataSource = Inves;

            // Shows only the investor name, although the designer's format shows both parts.
            cfcSubAccount.FormatDisplayText = "{1}";

            Dictionary<string, KNFundRiskParamField> tempRisk = CallBack.RequestQryFundRiskParam();

            {

                List<CustomCombox> ls_param = new List<CustomCombox>();

                foreach (var item in tempRisk.Values)

                {

                    // Only parameters marked canForFund '1' are offered.
                    if (item.canForFund == '1')

                        ls_param.Add(new CustomCombox { Display = item.fundRiskParamName, Value = item.fundRiskParamID });

                }

                // Display and value members are set before the DataSource, so SelectedValue
                // already yields the parameter ID when binding selects the first item and raises
                // cbFundParam_SelectedValueChanged.
                cbFundParam.DisplayMember = "Display";

                cbFundParam.ValueMember = "Value";

                cbFundParam.DataSource = ls_param;

                List<CustomCombox> ls_bj = new List<CustomCombox>();

                // The bound values are chars; SetControlDefault selects '0', so a new rule starts
                // as "<=".
                ls_bj.Add(new CustomCombox { Display = ">=", Value = '1' });

                ls_bj.Add(new CustomCombox { Display = "<=", Value = '0' });

                cbBj.DataSource = ls_bj;

                cbBj.DisplayMember = "Display";

                cbBj.ValueMember = "Value";

                if (FundList.ContainsKey(DefaultSubUser + FundParam.ToString() + _LossOrMore))

                {

                    SetInfo(FundList[DefaultSubUser + FundParam.ToString() + _LossOrMore]);

                }

                else

                {

                    SetControlDefault();

                }

            }

        }



        /// <summary>
        /// Used when no stored rule matches: selects the first offered parameter and "&lt;=", and
        /// preselects AddDefaultSubUser if it is among the bound accounts; the sub-account selector
        /// is disabled in either case.
        /// </summary>
        private void SetControlDefault()

        {

            cbFundParam.SelectedIndex = 0;

            cbBj.SelectedValue = '0';

            if (cfcSubAccount.DataSource.ContainsKey(AddDefaultSubUser))

            {

                cfcSubAccount.SetValue(AddDefaultSubUser, cfcSubAccount.DataSource[AddDefaultSubUser], true);

            }

            cfcSubAccount.Enabled = false;

        }



        /// <summary>
        /// Collapses the sub-account control's drop-down tree when the pointer rests on the form.
        /// </summary>
        private void FundsJurisShow_MouseHover(object sender, EventArgs e)

        {

            cfcSubAccount.ExpandTv(false);

        }



        private void groupBox1_MouseHover(object sender, EventArgs e)

        {

            cfcSubAccount.ExpandTv(false);

        }



        /// <summary>
        /// Queries the parameter set from CallBack on every call and compares IDs as strings; an
        /// unknown ID, or a displayPercent of '0', gives false.
        /// </summary>
        private bool FundRiskRightDisplayPercent(string paramID)

        {

            Dictionary<string, KNFundRiskParamField> tempRisk = CallBack.RequestQryFundRiskParam();

            bool result = false;

            foreach (var key in tempRisk.Keys)

            {

                if (tempRisk[key].displayPercent != '0' && paramID == tempRisk[key].fundRiskParamID.ToString())

                {

                    result = true;

                    break;

                }

            }

            return result;

        }



        /// <summary>
        /// Same lookup as FundRiskRightDisplayPercent; returns the description, or an empty string
        /// when the ID is not found.
        /// </summary>
        private string FundRiskDescribe(string paramID)

        {

            Dictionary<string, KNFundRiskParamField> tempRisk = CallBack.RequestQryFundRiskParam();

            string paramName = string.Empty;

            foreach (var key in tempRisk.Keys)

            {

                if (paramID == tempRisk[key].fundRiskParamID.ToString())

                {

                    paramName = tempRisk[key].description;

                    break;

                }

            }

            return paramName;

        }



        private void cbFundParam_SelectedValueChanged(object sender, EventArgs e)

        {

            bool bPercent = this.FundRiskRightDisplayPercent(cbFundParam.SelectedValue.ToString());

            // The text box narrows to leave room for the % label, which is visible only for
            // percent parameters; the typed value is cleared on every parameter change.
            this.txtValue.Width = bPercent ? 104 : 121;

            this.lblRiskItem.Visible = bPercent;

            this.txtValue.Text = string.Empty;

            // The tip reads as the parameter name, a full-width colon and the parameter's
            // description.
            this.lblTipMsg.Text = cbFundParam.Text + "：" + FundRiskDescribe(cbFundParam.SelectedValue.ToString());

        }



    }



    /// <summary>
    /// Binding item for the combo boxes: Display is the shown text, and Value holds the parameter
    /// ID or comparator char that SelectedValue returns.
    /// </summary>
    class CustomCombox
    {
        string display;
        public string Display
        {
            get { return this.display; }
            set { this.display = value; }
        }

        object value;
        public object Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }

}
