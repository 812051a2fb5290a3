/*
 * Builds one timed adjustment rule in a dialog and sends it to the server. Load fills the pickers
 * from the shared investor and instrument dictionaries and from RequestQryFundRiskParam, and in
 * edit mode copies the rule in. The add and delete buttons change _TimeRightDetail, and
 * BindIndicator redraws it as one coloured line per condition, so list index and line number stay
 * equal. Confirm validates the form, marshals the conditions into one unmanaged block and calls
 * ReqSetTimeRight once for each account GetAccounts returns. Percent values are stored divided by
 * 100 and shown multiplied back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using KN_Common.Kn_EntityClass;
using LorsaTra;
using LorsaTra.Trade;

namespace ZalviLia
{
    /// <summary>
    /// Adds or edits one sub-account's timed position-adjustment rule: at the arrival time
    /// ("HHmm") the listed conditions are applied to the chosen products (none ticked with 全部品种
    /// means every product), optionally forbidding opening until the forbid end time. The rule
    /// goes to the server through IFundsCallBack.ReqSetTimeRight; FrmTimeAdjust changes only when
    /// the server pushes it back.
    /// </summary>
    public class FrmTimeAdjustAdd : Form
    {
        /// <summary>
        /// CusFunds shares these dictionaries and fills them from pushes, so each one is locked
        /// while it is read here.
        /// </summary>
        protected IFundsCallBack _CallBack;
        protected Dictionary<string, CThostFtdcInvestorField> _Investors;
        protected Dictionary<string, CThostFtdcInstrumentField> _Instruments;
        /// <summary>
        /// Filled on Load and keyed by the parameter ID as a string, which is how BindIndicator
        /// looks entries up.
        /// </summary>
        private Dictionary<string, KNFundRiskParamField> _FundRiskParams = new Dictionary<string, KNFundRiskParamField>();

        /// <summary>
        /// The rule being edited; its ID is sent back with the change. A new rule has ID 0.
        /// </summary>
        private bool _IsUpdate = false;
        /// <summary>
        /// Set only by the edit constructor, and read only when _IsUpdate is true.
        /// </summary>
        private KNSubTimeRightField _TimeRight;

        /// <summary>
        /// Conditions are kept in the order added; index i is line i of rtbIndicator.
        /// </summary>
        private List<Kn_SubTimeRightDetailDefine> _TimeRightDetail = new List<Kn_SubTimeRightDetailDefine>();

        private IContainer components = null;
        protected Label lblSubAccount;
        protected ComboBox cbSubAccount;
        private Label lblTimeTo;
        private TextBox txtTimeTo;
        private Label lblProducts;
        private CheckBox cbAllProduct;
        private CheckedListBox clbProducts;
        private CheckBox cbForbidOpen;
        private TextBox txtForbidTo;
        private GroupBox gbDetail;
        private ComboBox cbFundRiskParam;
        private TextBox txtBeginValue;
        private Label lblTo;
        private TextBox txtEndValue;
        private ComboBox cbAdjustPosition;
        private ComboBox cbResultParam;
        private TextBox txtParamValue;
        private DevExpress.XtraEditors.SimpleButton btnAddDetail;
        private DevExpress.XtraEditors.SimpleButton btnDeleteDetail;
        private RichTextBox rtbIndicator;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// 添加
        /// </summary>
        public FrmTimeAdjustAdd(IFundsCallBack callBack, Dictionary<string, CThostFtdcInvestorField> investors, Dictionary<string, CThostFtdcInstrumentField> instruments)
        {
            _CallBack = callBack;
            _Investors = investors;
            _Instruments = instruments;
            // This hooks up the Load handler, so the pickers fill when the dialog is shown, after
            // the edit constructor has set _TimeRight.
            InitializeComponent();
        }

        /// <summary>
        /// 修改: account and arrival time key the rule, so both are locked.
        /// </summary>
        public FrmTimeAdjustAdd(IFundsCallBack callBack, Dictionary<string, CThostFtdcInvestorField> investors, Dictionary<string, CThostFtdcInstrumentField> instruments, KNSubTimeRightField timeRight)
            : this(callBack, investors, instruments)
        {
            _IsUpdate = true;
            _TimeRight = timeRight;
        }

        /// <summary>
        /// The pickers are filled before the edit-mode block, since selecting the account and
        /// ticking products need the lists in place.
        /// </summary>
        private void FrmTimeAdjustAdd_Load(object sender, EventArgs e)
        {
            List<CustomCombSource> accounts = new List<CustomCombSource>();
            lock (_Investors)
            {
                foreach (CThostFtdcInvestorField investor in _Investors.Values)
                {
                    // Each account is shown as ID and name, with the ID as the value GetAccounts
                    // returns.
                    accounts.Add(new CustomCombSource { Display = investor.InvestorID + " " + investor.InvestorName, Value = investor.InvestorID });
                }
            }
            SetAccounts(accounts);

            Dictionary<string, CustomProduct> products = new Dictionary<string, CustomProduct>();
            lock (_Instruments)
            {
                foreach (CThostFtdcInstrumentField instrument in _Instruments.Values)
                {
                    // Instruments collapse to one entry per ProductID, and the first instrument
                    // seen supplies the exchange.
                    if (!products.ContainsKey(instrument.ProductID))
                    {
                        products.Add(instrument.ProductID, new CustomProduct { ProductID = instrument.ProductID, ProductName = instrument.ProductID, ExchangeID = instrument.ExchangeID });
                    }
                }
            }
            // CustomProduct holds fields, which a list cannot display, so each is listed by its ID.
            foreach (CustomProduct product in products.Values)
            {
                clbProducts.Items.Add(new CustomCombSource { Display = product.ProductID, Value = product });
            }
            clbProducts.DisplayMember = "Display";

            // The call returns the parameter dictionary directly, which replaces the empty one.
            _FundRiskParams = _CallBack.RequestQryFundRiskParam();
            List<CustomCombSource> riskParams = new List<CustomCombSource>();
            riskParams.Add(new CustomCombSource { Display = "无预先条件", Value = 0 });
            foreach (KNFundRiskParamField param in _FundRiskParams.Values)
            {
                // Only parameters with canForRange '1' join the list, after the fixed 0 entry for
                // no precondition.
                if (param.canForRange == '1')
                {
                    riskParams.Add(new CustomCombSource { Display = param.fundRiskParamName, Value = param.fundRiskParamID });
                }
            }
            cbFundRiskParam.DisplayMember = "Display";
            cbFundRiskParam.ValueMember = "Value";
            // Binding selects the first entry, 无预先条件, and its handler disables and clears the
            // range boxes.
            cbFundRiskParam.DataSource = riskParams;

            cbAdjustPosition.DisplayMember = "Display";
            cbAdjustPosition.ValueMember = "Value";
            // '2' is listed first, so the target parameter boxes start enabled.
            cbAdjustPosition.DataSource = new List<CustomCombSource>
            {
                new CustomCombSource { Display = FuncHelper.GetAdjustTypeName('2'), Value = '2' },
                new CustomCombSource { Display = FuncHelper.GetAdjustTypeName('1'), Value = '1' },
                new CustomCombSource { Display = FuncHelper.GetAdjustTypeName('0'), Value = '0' }
            };

            List<CustomCombSource> resultParams = new List<CustomCombSource>();
            // The result parameters are the characters '0' to '4', named by FrmTimeAdjust.
            foreach (char param in "01234")
            {
                resultParams.Add(new CustomCombSource { Display = FrmTimeAdjust.GetAdjustParamName(param), Value = param });
            }
            cbResultParam.DisplayMember = "Display";
            cbResultParam.ValueMember = "Value";
            cbResultParam.DataSource = resultParams;

            if (_IsUpdate)
            {
                Text = "修改定时仓位调整";
                SelectAccount(_TimeRight.subAccount);
                cbSubAccount.Enabled = false;
                txtTimeTo.Text = _TimeRight.arrivalTime;
                txtTimeTo.Enabled = false;
                // An empty or null productIDs means every product; ticking 全部品种 here also disables
                // the list through its handler.
                cbAllProduct.Checked = string.IsNullOrEmpty(_TimeRight.productIDs);
                // Each stored ID ticks the matching product; an ID with no listed product ticks
                // nothing.
                foreach (string productId in (_TimeRight.productIDs ?? "").Split(';'))
                {
                    for (int i = 0; i < clbProducts.Items.Count; i++)
                    {
                        if (((CustomProduct)((CustomCombSource)clbProducts.Items[i]).Value).ProductID == productId)
                        {
                            clbProducts.SetItemChecked(i, true);
                        }
                    }
                }
                cbForbidOpen.Checked = _TimeRight.forbidOpen == '1';
                // The forbid end time is shown only when the rule forbids opening, and
                // cbForbidOpen's handler enables its box.
                txtForbidTo.Text = _TimeRight.forbidOpen == '1' ? _TimeRight.forbidEndTime : "";
                // Only the first timeRightDetailCount entries of the rule's array are copied.
                for (int i = 0; i < _TimeRight.timeRightDetailCount; i++)
                {
                    _TimeRightDetail.Add(_TimeRight.timeRightDetail[i]);
                }
                BindIndicator();
            }
        }

        /// <summary>
        /// The account picker; the batch dialog lists accounts with check boxes instead.
        /// </summary>
        internal virtual void SetAccounts(List<CustomCombSource> accounts)
        {
            cbSubAccount.DisplayMember = "Display";
            cbSubAccount.ValueMember = "Value";
            cbSubAccount.DataSource = accounts;
            // No account is chosen at first, so Confirm asks for one until the user picks.
            cbSubAccount.SelectedIndex = -1;
        }

        /// <summary>
        /// This returns at most one account; an override may return several, and Confirm sends the
        /// rule to each.
        /// </summary>
        internal virtual List<string> GetAccounts()
        {
            List<string> accounts = new List<string>();
            if (cbSubAccount.SelectedValue != null)
            {
                accounts.Add(cbSubAccount.SelectedValue.ToString());
            }
            return accounts;
        }

        private void SelectAccount(string account)
        {
            // The match is against ValueMember, the investor ID.
            cbSubAccount.SelectedValue = account;
        }

        private void cbAllProduct_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking 全部品种 only disables the list and leaves its ticks, which Confirm then
            // ignores.
            clbProducts.Enabled = !cbAllProduct.Checked;
        }

        private void cbForbidOpen_CheckedChanged(object sender, EventArgs e)
        {
            txtForbidTo.Enabled = cbForbidOpen.Checked;
        }

        private void cbFundRiskParam_SelectedValueChanged(object sender, EventArgs e)
        {
            // "0" (no precondition) has no range.
            bool visible = cbFundRiskParam.SelectedValue != null && cbFundRiskParam.SelectedValue.ToString() != "0";
            txtBeginValue.Enabled = visible;
            txtEndValue.Enabled = visible;
            // Any change of precondition clears both range boxes.
            txtBeginValue.Text = string.Empty;
            txtEndValue.Text = string.Empty;
        }

        private void cbAdjustPosition_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only '2' (仓位调整) needs a target parameter and value.
            bool visible = cbAdjustPosition.SelectedValue != null && cbAdjustPosition.SelectedValue.ToString() == "2";
            cbResultParam.Enabled = visible;
            txtParamValue.Enabled = visible;
            // The target value is cleared on each change, while cbResultParam keeps its selection.
            txtParamValue.Text = string.Empty;
        }

        /// <summary>
        /// True when "HHmm" is a time of day, e.g. "0930"; "2460" and "930" are not.
        /// </summary>
        public static bool IsTime(string hhmm)
        {
            int hour, minute;
            // The range checks also turn away signed parts; for example, "-130" parses the hour as
            // -1 and fails.
            return hhmm != null && hhmm.Length == 4
                && int.TryParse(hhmm.Substring(0, 2), out hour) && int.TryParse(hhmm.Substring(2, 2), out minute)
                && hour >= 0 && hour <= 23 && minute >= 0 && minute <= 59;
        }

        private bool FundRiskRightDisplayPercent(string paramID)
        {
            foreach (KNFundRiskParamField param in _FundRiskParams.Values)
            {
                // A parameter counts as percent when its displayPercent is anything but '0', and
                // IDs are compared as strings.
                if (param.displayPercent != '0' && paramID == param.fundRiskParamID.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 目标指标为风险度、净风险度，则显示比例
        /// </summary>
        private bool ResultValueDisplayPercent(string paramID)
        {
            // The char is compared through its string form, so '0' matches "0".
            return paramID == "0" || paramID == "2";
        }

        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            Kn_SubTimeRightDetailDefine detail = new Kn_SubTimeRightDetailDefine();
            // The selected value is 0 for 无预先条件, or otherwise a fundRiskParamID.
            detail.preFundRiskParamID = Convert.ToInt32(cbFundRiskParam.SelectedValue);
            if (detail.preFundRiskParamID != 0)
            {
                // Range values are read only when there is a precondition; otherwise they stay at
                // their defaults.
                if (!double.TryParse(txtBeginValue.Text.Trim(), out detail.beginValue) || !double.TryParse(txtEndValue.Text.Trim(), out detail.endValue))
                {
                    MessageBox.Show("参数范围请设置数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Each bound must lie within ±100,000,000,000 as typed, before any percent
                // division.
                if (detail.beginValue < -100000000000 || detail.beginValue > 100000000000 || detail.endValue < -100000000000 || detail.endValue > 100000000000)
                {
                    MessageBox.Show("参数范围过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // The range must not be empty: 30 to 30 is refused, while 30 to 31 is accepted.
                if (detail.beginValue >= detail.endValue)
                {
                    MessageBox.Show("结束范围值必须大于起始范围值！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // The combos hold char values, so these casts match what Load bound.
            detail.adjustPosition = (char)cbAdjustPosition.SelectedValue;
            detail.resultParam = (char)cbResultParam.SelectedValue;
            // paramValue is parsed only for '2'. Other adjustment types send the default value
            // along with whatever cbResultParam shows.
            if (detail.adjustPosition == '2')
            {
                if (!double.TryParse(txtParamValue.Text.Trim(), out detail.paramValue))
                {
                    MessageBox.Show("调整参数值请设置数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (detail.paramValue < -100000000000 || detail.paramValue > 100000000000)
                {
                    MessageBox.Show("调整参数值过大或过小！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Percent entries are stored as fractions, e.g. 30 becomes 0.3.
            if (FundRiskRightDisplayPercent(detail.preFundRiskParamID.ToString()))
            {
                detail.beginValue /= 100;
                detail.endValue /= 100;
            }
            // The target value follows the result parameter's percent rule: for '0' or '2', an
            // entry of 50 is stored as 0.5.
            if (ResultValueDisplayPercent(detail.resultParam.ToString()))
            {
                detail.paramValue /= 100;
            }
            // New conditions go to the end, so each appears as the last line.
            _TimeRightDetail.Add(detail);
            BindIndicator();
        }

        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            // Removes the condition on the line holding the caret.
            int line = rtbIndicator.GetLineFromCharIndex(rtbIndicator.SelectionStart);
            if (line >= 0 && line < _TimeRightDetail.Count)
            {
                _TimeRightDetail.RemoveAt(line);
                BindIndicator();
            }
        }

        /// <summary>
        /// One line per condition, in the words FrmTimeAdjust shows; names and values are
        /// coloured.
        /// </summary>
        private void BindIndicator()
        {
            // Colour ranges record text.Length before each piece is appended, so every Index
            // points at the first character of its name or value. Lines join with a bare \n, which
            // keeps these offsets equal to positions in the RichTextBox.
            string text = string.Empty;
            List<RangeColor> colors = new List<RangeColor>();
            foreach (Kn_SubTimeRightDetailDefine detail in _TimeRightDetail)
            {
                if (text != string.Empty)
                {
                    text += "\n";
                }
                // An ID missing from _FundRiskParams is shown as the number itself.
                string paramName = detail.preFundRiskParamID == 0 ? "无预先条件"
                    : (_FundRiskParams.ContainsKey(detail.preFundRiskParamID.ToString()) ? _FundRiskParams[detail.preFundRiskParamID.ToString()].fundRiskParamName : detail.preFundRiskParamID.ToString());
                bool prePercent = FundRiskRightDisplayPercent(detail.preFundRiskParamID.ToString());
                // Stored fractions are shown as percent; for example, 0.5 becomes "50%".
                string beginValue = prePercent ? (detail.beginValue * 100) + "%" : detail.beginValue.ToString();
                string endValue = prePercent ? (detail.endValue * 100) + "%" : detail.endValue.ToString();
                string resultValue = ResultValueDisplayPercent(detail.resultParam.ToString()) ? (detail.paramValue * 100) + "%" : detail.paramValue.ToString();

                text += "当【";
                // On the first line, "当【" has length 2, so the name is coloured from index 2.
                colors.Add(new RangeColor { Index = text.Length, Len = paramName.Length, _Color = Color.Blue });
                text += paramName + "】";
                if (detail.preFundRiskParamID != 0)
                {
                    text += "大于等于 ";
                    colors.Add(new RangeColor { Index = text.Length, Len = beginValue.Length, _Color = Color.Red });
                    text += beginValue + " 且 小于等于 ";
                    colors.Add(new RangeColor { Index = text.Length, Len = endValue.Length, _Color = Color.Red });
                    text += endValue + " ";
                }
                text += "时，" + FuncHelper.GetAdjustTypeName(detail.adjustPosition);
                if (detail.adjustPosition == '2')
                {
                    string resultName = FrmTimeAdjust.GetAdjustParamName(detail.resultParam);
                    text += " 到 【";
                    colors.Add(new RangeColor { Index = text.Length, Len = resultName.Length, _Color = Color.Blue });
                    text += resultName + "】小于等于 ";
                    colors.Add(new RangeColor { Index = text.Length, Len = resultValue.Length, _Color = Color.Red });
                    text += resultValue;
                }
            }
            rtbIndicator.Text = text;
            foreach (RangeColor color in colors)
            {
                // Text is set first, and the ranges are coloured after it by selecting each one
                // and setting SelectionColor.
                rtbIndicator.Select(color.Index, color.Len);
                rtbIndicator.SelectionColor = color._Color;
            }
            // This resets the caret to the start, so the delete button targets the first line
            // until the user moves the caret.
            rtbIndicator.Select(0, 0);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The checks run in screen order and stop at the first failure with a message, leaving
            // the dialog open.
            List<string> accounts = GetAccounts();
            if (accounts.Count == 0)
            {
                MessageBox.Show("请设置分账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string timeTo = txtTimeTo.Text.Trim();
            if (timeTo == string.Empty)
            {
                MessageBox.Show("请设置调仓时间！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!IsTime(timeTo))
            {
                MessageBox.Show("调仓时间格式为HHmm，如0930！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Products go as "a;b;c"; the empty string stands for every product.
            string products = string.Empty;
            if (!cbAllProduct.Checked)
            {
                foreach (CustomCombSource item in clbProducts.CheckedItems)
                {
                    // For ticked products A and B the string is "A;B", in list order.
                    products += (products == string.Empty ? "" : ";") + ((CustomProduct)item.Value).ProductID;
                }
                if (products == string.Empty)
                {
                    MessageBox.Show("请选择品种！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // "0000" is sent as the forbid end time when opening is not forbidden.
            string forbidTo = "0000";
            if (cbForbidOpen.Checked)
            {
                forbidTo = txtForbidTo.Text.Trim();
                if (!IsTime(forbidTo))
                {
                    MessageBox.Show("禁止开仓截止时间格式为HHmm，如1500！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (_TimeRightDetail.Count == 0)
            {
                MessageBox.Show("请添加调仓条件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The conditions go to the server as one block of consecutive structures.
            int size = Marshal.SizeOf(typeof(Kn_SubTimeRightDetailDefine));
            // One block of size × count bytes is allocated. Condition i starts at offset i × size;
            // for example, the third is at details + 2 × size.
            IntPtr details = Marshal.AllocHGlobal(size * _TimeRightDetail.Count);
            string failed = string.Empty;
            try
            {
                for (int i = 0; i < _TimeRightDetail.Count; i++)
                {
                    // fDeleteOld is false because the block is newly allocated and holds no
                    // earlier structures.
                    Marshal.StructureToPtr(_TimeRightDetail[i], new IntPtr(details.ToInt64() + i * size), false);
                }
                // The same block goes with each account's request.
                foreach (string account in accounts)
                {
                    int result = _CallBack.ReqSetTimeRight(account, _IsUpdate ? _TimeRight.timeRightID : 0, timeTo, products, details, _TimeRightDetail.Count,
                        cbForbidOpen.Checked ? '1' : '0', forbidTo, '0');
                    // Any non-zero result marks the account as failed, and the loop still tries
                    // the remaining accounts.
                    if (result != 0)
                    {
                        // A result of -100 adds 已断开 to the name; for example, two failures give
                        // "A(已断开) B ".
                        failed += account + (result == -100 ? "(已断开)" : "") + " ";
                    }
                }
            }
            finally
            {
                // The block is freed after the last request, even if marshalling or a request
                // throws.
                Marshal.FreeHGlobal(details);
            }
            // The dialog stays open when any account failed, naming those accounts.
            if (failed != string.Empty)
            {
                MessageBox.Show("设置定时仓位调整失败：" + failed, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the designer layout. The two time boxes take at most four characters, matching
        /// IsTime, and txtForbidTo starts disabled to match the unticked cbForbidOpen. rtbIndicator
        /// is read-only, so conditions change only through the add and delete buttons. The Load,
        /// CheckedChanged, SelectedValueChanged and Click handlers are all wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSubAccount = new System.Windows.Forms.Label();
            this.cbSubAccount = new System.Windows.Forms.ComboBox();
            this.lblTimeTo = new System.Windows.Forms.Label();
            this.txtTimeTo = new System.Windows.Forms.TextBox();
            this.lblProducts = new System.Windows.Forms.Label();
            this.cbAllProduct = new System.Windows.Forms.CheckBox();
            this.clbProducts = new System.Windows.Forms.CheckedListBox();
            this.cbForbidOpen = new System.Windows.Forms.CheckBox();
            this.txtForbidTo = new System.Windows.Forms.TextBox();
            this.gbDetail = new System.Windows.Forms.GroupBox();
            this.cbFundRiskParam = new System.Windows.Forms.ComboBox();
            this.txtBeginValue = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtEndValue = new System.Windows.Forms.TextBox();
            this.cbAdjustPosition = new System.Windows.Forms.ComboBox();
            this.cbResultParam = new System.Windows.Forms.ComboBox();
            this.txtParamValue = new System.Windows.Forms.TextBox();
            this.btnAddDetail = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteDetail = new DevExpress.XtraEditors.SimpleButton();
            this.rtbIndicator = new System.Windows.Forms.RichTextBox();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gbDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSubAccount
            // 
            this.lblSubAccount.AutoSize = true;
            this.lblSubAccount.Location = new System.Drawing.Point(20, 18);
            this.lblSubAccount.Name = "lblSubAccount";
            this.lblSubAccount.Size = new System.Drawing.Size(44, 17);
            this.lblSubAccount.Text = "分账户";
            // 
            // cbSubAccount
            // 
            this.cbSubAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubAccount.Location = new System.Drawing.Point(90, 14);
            this.cbSubAccount.Name = "cbSubAccount";
            this.cbSubAccount.Size = new System.Drawing.Size(200, 25);
            this.cbSubAccount.TabIndex = 1;
            // 
            // lblTimeTo
            // 
            this.lblTimeTo.AutoSize = true;
            this.lblTimeTo.Location = new System.Drawing.Point(320, 18);
            this.lblTimeTo.Name = "lblTimeTo";
            this.lblTimeTo.Size = new System.Drawing.Size(92, 17);
            this.lblTimeTo.Text = "调仓时间(HHmm)";
            // 
            // txtTimeTo
            // 
            this.txtTimeTo.Location = new System.Drawing.Point(430, 15);
            this.txtTimeTo.MaxLength = 4;
            this.txtTimeTo.Name = "txtTimeTo";
            this.txtTimeTo.Size = new System.Drawing.Size(80, 23);
            this.txtTimeTo.TabIndex = 2;
            // 
            // lblProducts
            // 
            this.lblProducts.AutoSize = true;
            this.lblProducts.Location = new System.Drawing.Point(20, 52);
            this.lblProducts.Name = "lblProducts";
            this.lblProducts.Size = new System.Drawing.Size(32, 17);
            this.lblProducts.Text = "品种";
            // 
            // cbAllProduct
            // 
            this.cbAllProduct.AutoSize = true;
            this.cbAllProduct.Location = new System.Drawing.Point(90, 50);
            this.cbAllProduct.Name = "cbAllProduct";
            this.cbAllProduct.Size = new System.Drawing.Size(75, 21);
            this.cbAllProduct.TabIndex = 3;
            this.cbAllProduct.Text = "全部品种";
            this.cbAllProduct.CheckedChanged += new System.EventHandler(this.cbAllProduct_CheckedChanged);
            // 
            // clbProducts
            // 
            this.clbProducts.CheckOnClick = true;
            this.clbProducts.ColumnWidth = 80;
            this.clbProducts.Location = new System.Drawing.Point(90, 76);
            this.clbProducts.MultiColumn = true;
            this.clbProducts.Name = "clbProducts";
            this.clbProducts.Size = new System.Drawing.Size(560, 94);
            this.clbProducts.TabIndex = 4;
            // 
            // cbForbidOpen
            // 
            this.cbForbidOpen.AutoSize = true;
            this.cbForbidOpen.Location = new System.Drawing.Point(90, 180);
            this.cbForbidOpen.Name = "cbForbidOpen";
            this.cbForbidOpen.Size = new System.Drawing.Size(183, 21);
            this.cbForbidOpen.TabIndex = 5;
            this.cbForbidOpen.Text = "禁止开仓，截止时间(HHmm)";
            this.cbForbidOpen.CheckedChanged += new System.EventHandler(this.cbForbidOpen_CheckedChanged);
            // 
            // txtForbidTo
            // 
            this.txtForbidTo.Enabled = false;
            this.txtForbidTo.Location = new System.Drawing.Point(290, 178);
            this.txtForbidTo.MaxLength = 4;
            this.txtForbidTo.Name = "txtForbidTo";
            this.txtForbidTo.Size = new System.Drawing.Size(80, 23);
            this.txtForbidTo.TabIndex = 6;
            // 
            // gbDetail
            // 
            this.gbDetail.Controls.Add(this.cbFundRiskParam);
            this.gbDetail.Controls.Add(this.txtBeginValue);
            this.gbDetail.Controls.Add(this.lblTo);
            this.gbDetail.Controls.Add(this.txtEndValue);
            this.gbDetail.Controls.Add(this.cbAdjustPosition);
            this.gbDetail.Controls.Add(this.cbResultParam);
            this.gbDetail.Controls.Add(this.txtParamValue);
            this.gbDetail.Controls.Add(this.btnAddDetail);
            this.gbDetail.Controls.Add(this.btnDeleteDetail);
            this.gbDetail.Controls.Add(this.rtbIndicator);
            this.gbDetail.Location = new System.Drawing.Point(20, 212);
            this.gbDetail.Name = "gbDetail";
            this.gbDetail.Size = new System.Drawing.Size(630, 230);
            this.gbDetail.TabIndex = 7;
            this.gbDetail.TabStop = false;
            this.gbDetail.Text = "调仓条件";
            // 
            // cbFundRiskParam
            // 
            this.cbFundRiskParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFundRiskParam.Location = new System.Drawing.Point(10, 24);
            this.cbFundRiskParam.Name = "cbFundRiskParam";
            this.cbFundRiskParam.Size = new System.Drawing.Size(130, 25);
            this.cbFundRiskParam.TabIndex = 8;
            this.cbFundRiskParam.SelectedValueChanged += new System.EventHandler(this.cbFundRiskParam_SelectedValueChanged);
            // 
            // txtBeginValue
            // 
            this.txtBeginValue.Location = new System.Drawing.Point(150, 25);
            this.txtBeginValue.Name = "txtBeginValue";
            this.txtBeginValue.Size = new System.Drawing.Size(70, 23);
            this.txtBeginValue.TabIndex = 9;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(224, 28);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(20, 17);
            this.lblTo.Text = "至";
            // 
            // txtEndValue
            // 
            this.txtEndValue.Location = new System.Drawing.Point(246, 25);
            this.txtEndValue.Name = "txtEndValue";
            this.txtEndValue.Size = new System.Drawing.Size(70, 23);
            this.txtEndValue.TabIndex = 10;
            // 
            // cbAdjustPosition
            // 
            this.cbAdjustPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdjustPosition.Location = new System.Drawing.Point(326, 24);
            this.cbAdjustPosition.Name = "cbAdjustPosition";
            this.cbAdjustPosition.Size = new System.Drawing.Size(90, 25);
            this.cbAdjustPosition.TabIndex = 11;
            this.cbAdjustPosition.SelectedValueChanged += new System.EventHandler(this.cbAdjustPosition_SelectedValueChanged);
            // 
            // cbResultParam
            // 
            this.cbResultParam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResultParam.Location = new System.Drawing.Point(426, 24);
            this.cbResultParam.Name = "cbResultParam";
            this.cbResultParam.Size = new System.Drawing.Size(100, 25);
            this.cbResultParam.TabIndex = 12;
            // 
            // txtParamValue
            // 
            this.txtParamValue.Location = new System.Drawing.Point(536, 25);
            this.txtParamValue.Name = "txtParamValue";
            this.txtParamValue.Size = new System.Drawing.Size(80, 23);
            this.txtParamValue.TabIndex = 13;
            // 
            // btnAddDetail
            // 
            this.btnAddDetail.Location = new System.Drawing.Point(10, 58);
            this.btnAddDetail.Name = "btnAddDetail";
            this.btnAddDetail.Size = new System.Drawing.Size(90, 27);
            this.btnAddDetail.TabIndex = 14;
            this.btnAddDetail.Text = "添加条件";
            this.btnAddDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
            // 
            // btnDeleteDetail
            // 
            this.btnDeleteDetail.Location = new System.Drawing.Point(110, 58);
            this.btnDeleteDetail.Name = "btnDeleteDetail";
            this.btnDeleteDetail.Size = new System.Drawing.Size(90, 27);
            this.btnDeleteDetail.TabIndex = 15;
            this.btnDeleteDetail.Text = "删除条件";
            this.btnDeleteDetail.Click += new System.EventHandler(this.btnDeleteDetail_Click);
            // 
            // rtbIndicator
            // 
            this.rtbIndicator.Location = new System.Drawing.Point(10, 92);
            this.rtbIndicator.Name = "rtbIndicator";
            this.rtbIndicator.ReadOnly = true;
            this.rtbIndicator.Size = new System.Drawing.Size(606, 128);
            this.rtbIndicator.TabIndex = 16;
            this.rtbIndicator.Text = "";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(230, 454);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 17;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(340, 454);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmTimeAdjustAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 492);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.gbDetail);
            this.Controls.Add(this.txtForbidTo);
            this.Controls.Add(this.cbForbidOpen);
            this.Controls.Add(this.clbProducts);
            this.Controls.Add(this.cbAllProduct);
            this.Controls.Add(this.lblProducts);
            this.Controls.Add(this.txtTimeTo);
            this.Controls.Add(this.lblTimeTo);
            this.Controls.Add(this.cbSubAccount);
            this.Controls.Add(this.lblSubAccount);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTimeAdjustAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加定时仓位调整";
            this.Load += new System.EventHandler(this.FrmTimeAdjustAdd_Load);
            this.gbDetail.ResumeLayout(false);
            this.gbDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
