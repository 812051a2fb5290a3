/*
 * Edits one volume-limit record for a sub-account and product pair: open volume, cancel count, net
 * and total position volume, and largest single open. The form is built either in add mode, with
 * only a suggested sub-account, or in edit mode, with a fixed sub-account and product. On load it
 * fills its two filter combos from the investor and instrument dictionaries and looks up existing
 * limits in FundList by the joined sub-account and product key. Confirm checks all five numbers,
 * sends them through the callback, logs the attempt, and closes with OK only when the callback
 * returns 0.
 */
using System;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using LorsaTra.UserControls;
using System.Collections.Generic;
using LorsaTra.Trade;
using DevExpress.XtraEditors;


namespace ZalnoVan
{
    /// <summary>
    /// 交易数量权限界面
    /// </summary>
    public partial class TradeCountJurisShow : Form
    {
        #region 变量定义

        /// <summary>
        /// Set only by the edit-mode constructor; on load it disables both combos so the key being
        /// edited cannot change.
        /// </summary>
        private bool IsUpdate;
        public string DefaultSubUser = "";  
        /// <summary>
        /// Sub-account preselected by SetControlDefault when no stored limits match; only the
        /// add-mode constructor fills it.
        /// </summary>
        public string AddDefaultSubUser = "";
        public string DefaultProduct = "";
        /// <summary>
        /// Existing limits keyed by sub-account id followed directly by product id, e.g. "8001" and
        /// "cu" give "8001cu"; this form only reads from it.
        /// </summary>
        Dictionary<string, KNVolumeRightField> FundList;
        IModuleRightCallBack CallBack;
        public Dictionary<string, CThostFtdcInvestorField> Investors;
        Dictionary<string, CThostFtdcInstrumentField> Instruments;
        #endregion
        #region 方法定义
        /// <summary>
        /// TradeCountJurisShow
        /// </summary>
        /// <param name="defaultUser"></param>用户ID
        /// <param name="_investors"></param>用户列表
        /// <param name="_func"></param>
        /// <param name="_callBack"></param>
        /// <param name="_instruments"></param>
        public TradeCountJurisShow(string defaultUser, Dictionary<string, KNVolumeRightField> _func, IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors, Dictionary<string, CThostFtdcInstrumentField> _instruments)
        {
            InitializeComponent();
            Investors = _investors;
            FundList = _func;
            Instruments = _instruments;
            CallBack = _callBack;
            // Add mode leaves IsUpdate false, so both combos stay selectable after load.
            AddDefaultSubUser = defaultUser;
        }

         /// <summary>
        /// TradeCountJurisShow
        /// </summary>
        /// <param name="_user"></param>
        /// <param name="_investors"></param>
        /// <param name="_func"></param>
        /// <param name="_callBack"></param>
        /// <param name="_product"></param>
        /// <param name="_instruments"></param>
        public TradeCountJurisShow(Dictionary<string, KNVolumeRightField> _func, string _user, IModuleRightCallBack _callBack, string _product, Dictionary<string, CThostFtdcInvestorField> _investors, Dictionary<string, CThostFtdcInstrumentField> _instruments)
        {
            InitializeComponent();
            Investors = _investors;
            Instruments = _instruments;
            FundList = _func;
            DefaultSubUser = _user;
            DefaultProduct = _product;
            IsUpdate = true;
            CallBack = _callBack;
        }

        /// <summary>
        /// 设置分帐户的交易手数权限
        /// </summary>
        void cbBox_TextChanged()
        {
            // The sub-account is taken even when no product is chosen yet, so a later product pick
            // is combined with it.
            DefaultSubUser = cfcSubAccount.Value;
            if (cfcVarieties.Value != "")
            {
                DefaultProduct = cfcVarieties.Value;
            }
            else
            {
                // Without a product no key can be built, so the text boxes keep their current
                // values.
                return;
            }
            // Same lookup as cfcVarieties_SelectedIndexChanged: stored limits are shown, otherwise
            // every box is reset to zero.
            if (FundList.ContainsKey(DefaultSubUser + DefaultProduct))
            {
                SetInfo(FundList[DefaultSubUser + DefaultProduct]);
            }
            else
            {
                SetControlDefault();
            }
        }

        /// <summary>
        /// 给控件赋值
        /// </summary>
        /// <param name="_func"></param>
        private void SetInfo(KNVolumeRightField _func)
        {
            // Selects the combo entries whose keys equal the current defaults by scanning each
            // DataSource; if a key is not found, that combo's selection is left as it was.
            foreach (KeyValuePair<string, string> kvp in cfcVarieties.DataSource)
            {
                if (kvp.Key == DefaultProduct)
                {
                    cfcVarieties.SetValue(kvp.Key, kvp.Value, true);
                    break;
                }
            }
         
            foreach (KeyValuePair<string, string> kvp in cfcSubAccount.DataSource)
            {
                if (kvp.Key == DefaultSubUser)
                {
                    cfcSubAccount.SetValue(kvp.Key, kvp.Value, true);
                    break;
                }
            }

                // Values are copied straight from the record, so a stored negative number would
                // appear here and then be rejected on confirm.
                txtOpenCount.Text = _func.orderOpenVolume.ToString();
                txtCancelCount.Text = _func.cancelCount.ToString();
                
                txtonceOpenVolume.Text = _func.onceOpenVolume.ToString();
                txtpositionNetVolume.Text = _func.positionNetVolume.ToString();
                txtpositionTotalVolume.Text = _func.positionTotalVolume.ToString();
        }

        /// <summary>
        /// 设置数量权限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (cfcSubAccount.Value != "")
            {
                DefaultSubUser = cfcSubAccount.Value;
            }
            else
            {
                MessageBox.Show("请设置分账户！","系统提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }
            if (cfcVarieties.Value != "")
            {
                DefaultProduct = cfcVarieties.Value;
            }
            else
            {
                MessageBox.Show("请设置品种代码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int iorderOpenVolume = 0;
            // Each of the five boxes is checked in turn: after trimming it must parse as int and
            // be zero or more, and the first failure shows a message and stops. The designer caps
            // every box at 9 characters, so even 999999999 fits in an int.
            if (!int.TryParse(txtOpenCount.Text.Trim(), out iorderOpenVolume))
            {
                MessageBox.Show("开仓手数不是整数类型或者不在限制范围内！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (iorderOpenVolume < 0)
            {
                MessageBox.Show("开仓手数数值必须大于等于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int icancelCount = 0;
            if (!int.TryParse(txtCancelCount.Text.Trim(), out icancelCount))
            {
                MessageBox.Show("撤单笔数不是整数类型或者不在限制范围内！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (icancelCount < 0)
            {
                MessageBox.Show("撤单笔数数值必须大于等于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int ipositionNetVolume = 0;
            if (!int.TryParse(txtpositionNetVolume.Text.Trim(), out ipositionNetVolume))
            {
                MessageBox.Show("净持仓手数不是整数类型或者不在限制范围内！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ipositionNetVolume < 0)
            {
                MessageBox.Show("净持仓手数数值必须大于等于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int ipositionTotalVolume = 0;
            if (!int.TryParse(txtpositionTotalVolume.Text.Trim(), out ipositionTotalVolume))
            {
                MessageBox.Show("总持仓手数不是整数类型或者不在限制范围内！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ipositionTotalVolume < 0)
            {
                MessageBox.Show("总持仓手数数值必须大于等于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int ionceOpenVolume = 0;
            if (!int.TryParse(txtonceOpenVolume.Text.Trim(), out ionceOpenVolume))
            {
                MessageBox.Show("单笔开仓最大手数不是整数类型或者不在限制范围内！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ionceOpenVolume < 0)
            {
                MessageBox.Show("单笔开仓最大数值必须大于等于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The trailing '0' is passed as is. The return value decides the outcome: 0 means
            // success, -100 is reported as a disconnected account, and any other value as a
            // general failure.
            int ret = CallBack.ReqSetVolumeRight(DefaultSubUser, DefaultProduct, iorderOpenVolume, icancelCount, ipositionNetVolume, ipositionTotalVolume, ionceOpenVolume, '0');
            // The attempt is logged with every value and the return code before the result is
            // checked, so failed requests are recorded as well.
            CallBack.KNLogsWrite(LorsaTra.LogEnum.Record, CallBack.GetExchangeTime(), DefaultSubUser, "设置品种交易数量权限:<品种代码=" + DefaultProduct + "><开仓手数=" + iorderOpenVolume + "><撤单笔数=" + icancelCount + "><净持仓手数=" + ipositionNetVolume + "><总持仓手数=" + ipositionTotalVolume + "><单笔开仓最大手数=" + ionceOpenVolume + "><返回值=" + ret + ">");
            if (ret != 0)
            {
                if (ret == -100)
                {
                    MessageBox.Show("操作失败，此账户已断开!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("设置品种交易数量权限失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            else
            {
                // Setting DialogResult on a modally shown form closes it; on failure the form
                // stays open for another try.
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes a modally shown form without sending anything through the callback.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        ///初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TradeCountJurisShow_Load(object sender, EventArgs e)
        {
            try
            {
                // The product combo goes through cfcVarieties_SelectedIndexChanged and the
                // sub-account combo through cbBox_TextChanged; both paths rebuild the FundList key
                // and refresh the boxes.
                cfcVarieties.ValueChangeDelegate = new CusFilterCombox.ValueChangedelegate(cfcVarieties_SelectedIndexChanged);
                cfcSubAccount.ValueChangeDelegate = new CusFilterCombox.ValueChangedelegate(cbBox_TextChanged);
                // In edit mode the key is fixed, so both combos are locked.
                if (IsUpdate)
                {
                    cfcSubAccount.Enabled = false;
                    cfcVarieties.Enabled = false;
                }
                Dictionary<string, string> subInvest = new Dictionary<string, string>();
                // The investor and instrument dictionaries are locked only while they are copied
                // into new local maps, which then become the combos' data sources.
                lock (Investors)
                {
                    foreach (string key in Investors.Keys)
                    {
                        subInvest.Add(key, Investors[key].InvestorName);
                    }
                }
                cfcSubAccount.DataSource = subInvest;
                cfcSubAccount.FormatDisplayText = "{1}";
                Dictionary<string, string> fund = new Dictionary<string, string>();
                lock (Instruments)
                {
                    foreach (string key in Instruments.Keys)
                    {
                        // Combination instruments are skipped, and each ProductID is added once,
                        // as both key and display text; e.g. two contracts of product cu give a
                        // single cu entry.
                        if (Instruments[key].ProductClass != TThostFtdcProductClassType.THOST_FTDC_PC_Combination && !fund.ContainsKey(Instruments[key].ProductID))
                        {
                            fund.Add(Instruments[key].ProductID, Instruments[key].ProductID);
                        }
                    }
                }
                cfcVarieties.DataSource = fund;
                cfcVarieties.FormatDisplayText = "{1}";
                // When a record is found, SetInfo selects it in the combos and fills the boxes.
                // When none is found, SetControlDefault zeroes the boxes and preselects
                // AddDefaultSubUser.
                if (FundList.ContainsKey(DefaultSubUser + DefaultProduct))
                {
                    SetInfo(FundList[DefaultSubUser + DefaultProduct]);
                }
                else
                {
                    SetControlDefault();
                }

            }
            catch (Exception ex)
            {
                // Any exception while filling the combos is only logged under the main account, so
                // the form still opens with whatever was filled before the failure.
                CallBack.KNLogsWrite(LorsaTra.LogEnum.Error, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 默认设置
        /// </summary>
        void SetControlDefault()
        {
            txtOpenCount.Text = "0";
            txtCancelCount.Text = "0";
            txtpositionTotalVolume.Text = "0";
            txtpositionNetVolume.Text = "0";
            txtonceOpenVolume.Text = "0";
            // Selects the add-mode sub-account only when it is among the loaded investors.
            if (cfcSubAccount.DataSource.ContainsKey(AddDefaultSubUser))
            {
                cfcSubAccount.SetValue(AddDefaultSubUser, cfcSubAccount.DataSource[AddDefaultSubUser], true);
            }
              // Locks the sub-account combo even when nothing was selected above, so after the
              // first unmatched lookup only the product can still be changed.
              cfcSubAccount.Enabled = false;
        }

        /// <summary>
        /// 品种下拉菜单选项改变触发函数
        /// </summary>
        private void cfcVarieties_SelectedIndexChanged()
        {
            // Combines the new product with the last known DefaultSubUser, which comes from a
            // constructor or from the sub-account combo.
            if (cfcVarieties.Value != "")
            {
                DefaultProduct = cfcVarieties.Value;
            }
            else
            {
                return;
            }
            if (FundList.ContainsKey(DefaultSubUser + DefaultProduct))
            {
                SetInfo(FundList[DefaultSubUser + DefaultProduct]);
            }
            else
            {
                SetControlDefault();
            }
        }

        /// <summary>
        /// 隐藏下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TradeCountJurisShow_MouseHover(object sender, EventArgs e)
        {
            // Both dropdown lists are asked to collapse when the pointer rests on the form itself.
            cfcSubAccount.ExpandTv(false);
            cfcVarieties.ExpandTv(false);
        } 
        #endregion
    }
}
