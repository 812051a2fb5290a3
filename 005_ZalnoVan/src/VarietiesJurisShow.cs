/*
 * A WinForms dialog that sets whether one sub-account may trade only the main contracts or all
 * contracts of one product, and sends that choice through the callback. The first constructor
 * opens it in add mode with a preselected sub-account, and the second opens it in update mode with
 * the sub-account and product fixed. On load it fills both filter combos from the investor and
 * instrument dictionaries, locking each dictionary while it is read. It then looks up an existing
 * setting in FundList under the sub-account id joined to the product id: a hit fills the controls,
 * and a miss falls back to SetControlDefault. Confirm checks both picks, sends '1' or '0' through
 * ReqSetSubProductRight, logs the call, and closes with OK only when the call returns 0.
 */
using DevExpress.XtraEditors;
using LorsaTra;
using LorsaTra.Trade;
using LorsaTra.UserControls;
using BralezaIPlugIn.IFactory;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZalnoVan
{
    public class VarietiesJurisShow : Form
    {
        /// <summary>
        /// Set only by the update constructor; when true, Load disables both combos so the pair
        /// being edited cannot change.
        /// </summary>
        private bool IsUpdate;
        /// <summary>
        /// Current sub-account id; joined with DefaultProduct it forms the FundList key, e.g. "S01"
        /// + "cu" gives "S01cu".
        /// </summary>
        public string DefaultSubUser = "";
        /// <summary>
        /// Read only by SetControlDefault, to preselect a sub-account when no stored setting
        /// matches.
        /// </summary>
        public string AddDefaultSubUser = "";
        public string DefaultProduct = "";
        /// <summary>
        /// Existing settings keyed by sub-account id followed by product id; this form only reads
        /// it.
        /// </summary>
        private Dictionary<string, KNSubProductField> FundList;
        private IModuleRightCallBack CallBack;
        public Dictionary<string, CThostFtdcInvestorField> Investors;
        private Dictionary<string, CThostFtdcInstrumentField> Instruments;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private CusFilterCombox cfcSubAccount;
        private CusFilterCombox cfcVarieties;
        private RadioButton rbZl;
        private RadioButton radioButton2;
        private GroupBox groupBox1;
        private Label label3;
        private SimpleButton btnCancel;
        private SimpleButton btnConfirm;

        /// <summary>
        /// Add-mode constructor: IsUpdate stays false and DefaultSubUser and DefaultProduct stay
        /// empty.
        /// </summary>
        public VarietiesJurisShow(string defaultUser, Dictionary<string, KNSubProductField> _func, IModuleRightCallBack _callBack, Dictionary<string,CThostFtdcInvestorField> _investors, Dictionary<string, CThostFtdcInstrumentField> _instruments)
        {
            this.InitializeComponent();
            this.Investors = _investors;
            this.FundList = _func;
            this.Instruments = _instruments;
            this.CallBack = _callBack;
            this.AddDefaultSubUser = defaultUser;
        }

        /// <summary>
        /// Update-mode constructor: the given user and product become the lookup key used in Load,
        /// and IsUpdate locks both combos.
        /// </summary>
        public VarietiesJurisShow(Dictionary<string, KNSubProductField> _func, string _user, IModuleRightCallBack _callBack, string _product, Dictionary<string, CThostFtdcInvestorField> _investors, Dictionary<string, CThostFtdcInstrumentField> _instruments)
        {
            this.InitializeComponent();
            this.Investors = _investors;
            this.Instruments = _instruments;
            this.FundList = _func;
            this.DefaultSubUser = _user;
            this.DefaultProduct = _product;
            this.IsUpdate = true;
            this.CallBack = _callBack;
        }

        /// <summary>
        /// Value-change handler for the sub-account combo, registered in Load. It records the new
        /// sub-account before the product check, so DefaultSubUser updates even when no product is
        /// chosen yet.
        /// </summary>
        private void cbBox_TextChanged()
        {
            this.DefaultSubUser = this.cfcSubAccount.Value;
            if (!(this.cfcVarieties.Value != ""))
                return;
            this.DefaultProduct = this.cfcVarieties.Value;
            if (this.FundList.ContainsKey(this.DefaultSubUser + this.DefaultProduct))
            {
                this.SetInfo(this.FundList[this.DefaultSubUser + this.DefaultProduct]);
            }
            else
            {
                this.SetControlDefault();
            }
        }

        /// <summary>
        /// Selects, in each combo, the entry whose key equals the stored default by scanning its
        /// DataSource; when no key matches, that combo is left unchanged. The radio state follows
        /// instrument_type: '1' checks rbZl, '0' checks radioButton2, and any other value leaves
        /// both unchecked, so Confirm would then send '0'.
        /// </summary>
        private void SetInfo(KNSubProductField _product)
        {
            try
            {
                Dictionary<string, string> dataSource1 = this.cfcVarieties.DataSource;
                foreach (KeyValuePair<string, string> keyValuePair in dataSource1)
                {
                    if (keyValuePair.Key == this.DefaultProduct)
                    {
                        this.cfcVarieties.SetValue(keyValuePair.Key, keyValuePair.Value, true);
                        break;
                    }
                }
                Dictionary<string, string> dataSource2 = this.cfcSubAccount.DataSource;
                foreach (KeyValuePair<string, string> keyValuePair in dataSource2)
                {
                    if (keyValuePair.Key == this.DefaultSubUser)
                    {
                        this.cfcSubAccount.SetValue(keyValuePair.Key, keyValuePair.Value, true);
                        break;
                    }
                }
                this.rbZl.Checked = _product.instrument_type == '1';
                this.radioButton2.Checked = _product.instrument_type == '0';
            }
            catch (Exception ex)
            {
                // Errors are logged at DEBUG level against the main account instead of being shown
                // or thrown.
                this.CallBack.KNLogsWrite(LogEnum.DEBUG, this.CallBack.GetExchangeTime(), this.CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void VarietiesJurisShow_Load(object sender, EventArgs e)
        {
            Dictionary<string, CThostFtdcInvestorField> investorsLock = null;
            Dictionary<string, CThostFtdcInstrumentField> instrumentsLock = null;
            try
            {
                // Both change delegates are set before the data sources are filled, so later
                // selections reach the FundList lookup.
                this.cfcSubAccount.ValueChangeDelegate = new CusFilterCombox.ValueChangedelegate(this.cbBox_TextChanged);
                this.cfcVarieties.ValueChangeDelegate = new CusFilterCombox.ValueChangedelegate(this.cfcVarieties_SelectedIndexChanged);
                if (this.IsUpdate)
                {
                    this.cfcSubAccount.Enabled = false;
                    this.cfcVarieties.Enabled = false;
                }
                Dictionary<string, string> dictionary1 = new Dictionary<string, string>();
                bool lockTaken1 = false;
                try
                {
                    // Locks the dictionary instance itself, so code that locks the same object
                    // cannot change it while it is copied. The local reference is the one unlocked
                    // in finally, and only if the lock was taken.
                    Monitor.Enter((object)(investorsLock = this.Investors), ref lockTaken1);
                    foreach (string str in this.Investors.Keys)
                        dictionary1.Add(str, this.Investors[str].InvestorName);
                }
                finally
                {
                    if (lockTaken1)
                        Monitor.Exit((object)investorsLock);
                }
                this.cfcSubAccount.DataSource = dictionary1;
                // Replaces the designer's "{0}{1}" format for this combo.
                this.cfcSubAccount.FormatDisplayText = "{1}";
                Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
                bool lockTaken2 = false;
                try
                {
                    // Same lock-and-copy pattern as for investors.
                    Monitor.Enter((object)(instrumentsLock = this.Instruments), ref lockTaken2);
                    foreach (string key in this.Instruments.Keys)
                    {
                        // Combining instruments are left out, and products are de-duplicated
                        // because many instruments share one ProductID. For example, two
                        // instruments of product "cu" give a single "cu" entry, whose key and
                        // value are both the product id.
                        if (this.Instruments[key].ProductClass != TThostFtdcProductClassType.Combining && !dictionary2.ContainsKey(this.Instruments[key].ProductID))
                            dictionary2.Add(this.Instruments[key].ProductID, this.Instruments[key].ProductID);
                    }
                }
                finally
                {
                    if (lockTaken2)
                        Monitor.Exit((object)instrumentsLock);
                }
                this.cfcVarieties.DataSource = dictionary2;
                this.cfcVarieties.FormatDisplayText = "{1}";
                // Same lookup as the change handlers, run once with the constructor defaults.
                if (this.FundList.ContainsKey(this.DefaultSubUser + this.DefaultProduct))
                    this.SetInfo(this.FundList[this.DefaultSubUser + this.DefaultProduct]);
                else
                    this.SetControlDefault();
            }
            catch (Exception ex)
            {
                this.CallBack.KNLogsWrite(LogEnum.DEBUG, this.CallBack.GetExchangeTime(), this.CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Both checks return before any request, so an empty sub-account or product sends nothing
        /// and keeps the dialog open.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.cfcSubAccount.Value != "")
                {
                    this.DefaultSubUser = this.cfcSubAccount.Value;
                }
                else
                {
                    MessageBox.Show("请设置分账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (this.cfcVarieties.Value != "")
                {
                    this.DefaultProduct = this.cfcVarieties.Value;
                }
                else
                {
                    MessageBox.Show("请设置品种代码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Uses the same '1'/'0' mapping that SetInfo reads back from instrument_type.
                char chr = this.rbZl.Checked ? '1' : '0';
                int err = this.CallBack.ReqSetSubProductRight(this.DefaultSubUser, this.DefaultProduct, chr, '0');
                // Logged before the result is checked, so failed requests are recorded too, with
                // their return code.
                this.CallBack.KNLogsWrite(LogEnum.OPERATION, this.CallBack.GetExchangeTime(), this.DefaultSubUser, "设置品种权限:<品种代码=" + this.DefaultProduct + "><主力合约=" + (this.rbZl.Checked ? "是" : "否") + "><返回值=" + (object)err + ">");
                if (err != 0)
                {
                    // -100 gets its own warning and every other nonzero code a generic failure; in
                    // both cases DialogResult is not set, so the dialog stays open for another
                    // try.
                    if (err == -100)
                    {
                        MessageBox.Show("操作失败，此账户已断开!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    MessageBox.Show("设置品种权限失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.CallBack.KNLogsWrite(LogEnum.DEBUG, this.CallBack.GetExchangeTime(), this.CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with Cancel, and no request is sent.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Value-change handler for the product combo: unlike cbBox_TextChanged, it keeps the
        /// current DefaultSubUser and only refreshes the product part of the key.
        /// </summary>
        private void cfcVarieties_SelectedIndexChanged()
        {
            if (!(this.cfcVarieties.Value != ""))
                return;
            this.DefaultProduct = this.cfcVarieties.Value;
            if (this.FundList.ContainsKey(this.DefaultSubUser + this.DefaultProduct))
            {
                this.SetInfo(this.FundList[this.DefaultSubUser + this.DefaultProduct]);
            }
            else
            {
                this.SetControlDefault();
            }
        }

        /// <summary>
        /// Preselects AddDefaultSubUser only if the investor list has it, but disables the
        /// sub-account combo in every case. Radio buttons are not reset, so they keep their last
        /// state.
        /// </summary>
        private void SetControlDefault()
        {
            if (this.cfcSubAccount.DataSource.ContainsKey(this.AddDefaultSubUser))
                this.cfcSubAccount.SetValue(this.AddDefaultSubUser, this.cfcSubAccount.DataSource[this.AddDefaultSubUser], true);
            this.cfcSubAccount.Enabled = false;
        }

        /// <summary>
        /// Hovering over the form collapses both combo dropdowns.
        /// </summary>
        private void VarietiesJurisShow_MouseHover(object sender, EventArgs e)
        {
            this.cfcSubAccount.ExpandTv(false);
            this.cfcVarieties.ExpandTv(false);
        }

        private void groupBox1_MouseHover(object sender, EventArgs e)
        {
            this.cfcVarieties.ExpandTv(false);
            this.cfcSubAccount.ExpandTv(false);
        }

        private void groupBox4_MouseHover(object sender, EventArgs e)
        {
            this.cfcSubAccount.ExpandTv(false);
            this.cfcVarieties.ExpandTv(false);
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Equal minimum and maximum sizes fix the window at 312x270, and only the
        /// form and groupBox1 have hover handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.panel1 = new Panel();
            this.cfcSubAccount = new CusFilterCombox();
            this.cfcVarieties = new CusFilterCombox();
            this.rbZl = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.btnCancel = new SimpleButton();
            this.btnConfirm = new SimpleButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label1.Location = new Point(26, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 17);
            this.label1.TabIndex = 19;
            this.label1.Text = "分账户";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label2.Location = new Point(14, 47);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 17);
            this.label2.TabIndex = 22;
            this.label2.Text = "品种代码";
            this.panel1.BackColor = Color.FromArgb(224, 224, 224);
            this.panel1.Location = new Point(-11, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(312, 1);
            this.panel1.TabIndex = 24;
            this.cfcSubAccount.FormatDisplayText = "{0}{1}";
            this.cfcSubAccount.Location = new Point(76, 10);
            this.cfcSubAccount.Name = "cfcSubAccount";
            this.cfcSubAccount.Size = new Size(199, 26);
            this.cfcSubAccount.TabIndex = 1;
            this.cfcVarieties.FormatDisplayText = "{0}";
            this.cfcVarieties.Location = new Point(75, 44);
            this.cfcVarieties.Name = "cfcVarieties";
            this.cfcVarieties.Size = new Size(200, 25);
            this.cfcVarieties.TabIndex = 2;
            this.rbZl.AutoSize = true;
            this.rbZl.Checked = true;
            this.rbZl.Location = new Point(22, 27);
            this.rbZl.Name = "rbZl";
            this.rbZl.Size = new Size(74, 21);
            this.rbZl.TabIndex = 4;
            this.rbZl.TabStop = true;
            this.rbZl.Text = "主力合约";
            this.rbZl.UseVisualStyleBackColor = true;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(160, 27);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(74, 21);
            this.radioButton2.TabIndex = 4;
            this.radioButton2.Text = "全部合约";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add((Control)this.radioButton2);
            this.groupBox1.Controls.Add((Control)this.rbZl);
            this.groupBox1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.groupBox1.Location = new Point(7, 91);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(277, 66);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "合约类型";
            this.groupBox1.MouseHover += new EventHandler(this.groupBox1_MouseHover);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(70, 165);
            this.label3.Name = "label3";
            this.label3.Size = new Size(152, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "品种权限设置即为永久生效";
            this.btnCancel.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new Point(156, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnConfirm.Appearance.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new Point(54, 195);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(85, 27);
            this.btnConfirm.TabIndex = 5;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(296, 231);
            this.Controls.Add((Control)this.btnCancel);
            this.Controls.Add((Control)this.btnConfirm);
            this.Controls.Add((Control)this.label3);
            this.Controls.Add((Control)this.cfcVarieties);
            this.Controls.Add((Control)this.cfcSubAccount);
            this.Controls.Add((Control)this.panel1);
            this.Controls.Add((Control)this.label2);
            this.Controls.Add((Control)this.label1);
            this.Controls.Add((Control)this.groupBox1);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(312, 270);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(312, 270);
            this.Name = "VarietiesJurisShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "品种交易权限";
            this.Load += new EventHandler(this.VarietiesJurisShow_Load);
            this.MouseHover += new EventHandler(this.VarietiesJurisShow_MouseHover);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
