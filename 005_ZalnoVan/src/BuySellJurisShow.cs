/*
 * Edits one sub-account's basic trade right: whether it may open positions and its allowed trading
 * period. The edit constructor sets IsUpdate and DefaultSubUser, and load then disables the
 * account picker. The add constructor sets AddDefaultSubUser instead, which SetControlDefault
 * preselects. Load fills the picker from Investors, then shows the stored right from TradeList or
 * the defaults; a later change of account repeats that choice. Confirm checks the period, sends
 * ReqSetSubTradeRight and logs it, and closes with OK only when the call returns 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using LorsaTra;
using LorsaTra.Trade;

namespace ZalnoVan
{
    /// <summary>
    /// 基础交易权限：one sub-account's open right and its allowed trading period. The period is
    /// sent as "HH:mm-HH:mm", e.g. "09:00-15:00".
    /// </summary>
    public partial class BuySellJurisShow : Form
    {
        /// <summary>
        /// Set only by the edit constructor; on load it locks the account.
        /// </summary>
        private bool IsUpdate = false;

        /// <summary>
        /// Keyed by sub-account, as FrmMain keys its rows.
        /// </summary>
        private Dictionary<string, KNSubTradeRightField> TradeList;

        /// <summary>
        /// Receives the request and the log entry on confirm.
        /// </summary>
        private IModuleRightCallBack CallBack;

        public Dictionary<string, CThostFtdcInvestorField> Investors;

        /// <summary>
        /// The account shown and sent. It is refreshed from the picker on each value change and on
        /// confirm.
        /// </summary>
        public string DefaultSubUser = "";

        /// <summary>
        /// Used only by SetControlDefault, which preselects this account when the picker's data
        /// holds it.
        /// </summary>
        public string AddDefaultSubUser = "";

        /// <summary>
        /// Edit mode: the focused row's account.
        /// </summary>
        public BuySellJurisShow(Dictionary<string, KNSubTradeRightField> _func, string _user,
            IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors)
        {
            InitializeComponent();
            this.TradeList = _func;
            this.Investors = _investors;
            this.DefaultSubUser = _user;
            IsUpdate = true;
            this.CallBack = _callBack;
        }

        /// <summary>
        /// Add mode for one account (FrmMain's DefaultUser).
        /// </summary>
        public BuySellJurisShow(string defaultUser, Dictionary<string, KNSubTradeRightField> _func,
            IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors)
        {
            InitializeComponent();
            this.Investors = _investors;
            this.TradeList = _func;
            this.AddDefaultSubUser = defaultUser;
            this.CallBack = _callBack;
        }

        /// <summary>
        /// Load registers this as the picker's value-change delegate. An empty value is ignored and
        /// leaves the controls as they are.
        /// </summary>
        private void cbBox_TextChanged()
        {
            if (cfcSubAccount.Value != "")
                DefaultSubUser = cfcSubAccount.Value;
            else
                return;
            if (TradeList.ContainsKey(DefaultSubUser))
            {
                SetInfo(TradeList[DefaultSubUser]);
            }
            else
            {
                SetControlDefault();
            }
        }

        /// <summary>
        /// Selects DefaultSubUser by scanning the picker's key/value pairs. A forbidOpen of '0'
        /// checks allow and '1' checks forbid, while any other value unchecks both. The period
        /// pickers keep their old values when tradeTime does not parse.
        /// </summary>
        private void SetInfo(KNSubTradeRightField _func)
        {
            foreach (var key in cfcSubAccount.DataSource)
            {
                if (key.Key == DefaultSubUser)
                {
                    cfcSubAccount.SetValue(key.Key, key.Value, true);
                    break;
                }
            }
            rbAllow.Checked = _func.forbidOpen == '0';
            rbForbid.Checked = _func.forbidOpen == '1';
            DateTime begin, end;
            if (ParseTradeTime(_func.tradeTime, out begin, out end))
            {
                dtpBegin.Value = begin;
                dtpEnd.Value = end;
            }
        }

        /// <summary>
        /// Reads "HH:mm-HH:mm" into two times of today; false for any other text.
        /// </summary>
        public static bool ParseTradeTime(string tradeTime, out DateTime begin, out DateTime end)
        {
            // Both outputs are set to today first, so they hold a value even when the method
            // returns false.
            begin = end = DateTime.Today;
            if (string.IsNullOrEmpty(tradeTime))
                return false;
            string[] times = tradeTime.Split('-');
            // A text with no dash or with two or more dashes is rejected.
            if (times.Length != 2)
                return false;
            DateTime b, e;
            // "HH:mm" needs two-digit hours, so " 09:00 - 15:00 " parses after trimming but
            // "9:00-15:00" does not. The method does not check that begin is earlier than end.
            if (!DateTime.TryParseExact(times[0].Trim(), "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out b)
                || !DateTime.TryParseExact(times[1].Trim(), "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out e))
                return false;
            // Only the time of day is kept and put on today's date, e.g. "09:00" becomes today
            // 09:00.
            begin = DateTime.Today.Add(b.TimeOfDay);
            end = DateTime.Today.Add(e.TimeOfDay);
            return true;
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
            // Only the times are compared, so the pickers' dates do not matter. Equal times are
            // rejected, and a period cannot cross midnight.
            if (dtpBegin.Value.TimeOfDay >= dtpEnd.Value.TimeOfDay)
            {
                MessageBox.Show("交易结束时间必须大于开始时间！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Begin 09:00 and end 15:00 give "09:00-15:00", the form ParseTradeTime reads back.
            string tradeTime = dtpBegin.Value.ToString("HH:mm") + "-" + dtpEnd.Value.ToString("HH:mm");
            // '1' means forbid and '0' means allow, the same codes SetInfo reads. The fourth
            // argument is always '0'.
            int result = CallBack.ReqSetSubTradeRight(DefaultSubUser, rbForbid.Checked ? '1' : '0', tradeTime, '0');
            // The call is logged before its result is checked, so failed calls are logged too.
            CallBack.KNLogsWrite(LogEnum.系统记录, CallBack.GetExchangeTime(), DefaultSubUser, "设置基础交易权限:<开仓权限=" + (rbForbid.Checked ? "禁止" : "允许") + "><允许交易时段=" + tradeTime + "><返回值=" + result + ">");
            if (result != 0)
            {
                // -100 gets its own disconnected-account message and every other nonzero code a
                // general one. In both cases the dialog stays open.
                if (result == -100)
                {
                    MessageBox.Show("操作失败，此账户已断开!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("设置基础交易权限失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void BuySellJurisShow_Load(object sender, EventArgs e)
        {
            // The delegate is hooked before DataSource is set, so later value changes reload the
            // shown right.
            cfcSubAccount.ValueChangeDelegate = new LorsaTra.UserControls.CusFilterCombox.ValueChangedelegate(cbBox_TextChanged);
            if (IsUpdate)
            {
                cfcSubAccount.Enabled = false;
            }
            Dictionary<string, string> Inves = new Dictionary<string, string>();
            // Investors is locked while it is copied, so other code that locks it cannot change it
            // during the loop.
            lock (Investors)
            {
                foreach (string key in Investors.Keys)
                {
                    Inves.Add(key, Investors[key].InvestorName);
                }
            }
            cfcSubAccount.DataSource = Inves;
            // Replaces the designer's "{0}{1}" display format.
            cfcSubAccount.FormatDisplayText = "{1}";
            // In add mode DefaultSubUser is still "", so this normally takes the default branch.
            if (TradeList.ContainsKey(DefaultSubUser))
            {
                SetInfo(TradeList[DefaultSubUser]);
            }
            else
            {
                SetControlDefault();
            }
        }

        /// <summary>
        /// A new right allows opening all day.
        /// </summary>
        private void SetControlDefault()
        {
            // A new right allows opening from 00:00 to 23:59.
            rbAllow.Checked = true;
            dtpBegin.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today.AddHours(23).AddMinutes(59);
            if (cfcSubAccount.DataSource.ContainsKey(AddDefaultSubUser))
            {
                cfcSubAccount.SetValue(AddDefaultSubUser, cfcSubAccount.DataSource[AddDefaultSubUser], true);
            }
            // The picker is disabled whenever the defaults are applied, in either mode.
            cfcSubAccount.Enabled = false;
        }

        private void BuySellJurisShow_MouseHover(object sender, EventArgs e)
        {
            cfcSubAccount.ExpandTv(false);
        }
    }
}
