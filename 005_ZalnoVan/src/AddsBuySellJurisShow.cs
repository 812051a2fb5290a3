/*
 * Collects one opening-permission choice and one daily trading window, then sends that same
 * setting to every ticked sub-account. Load fills the account list and sets the defaults, and the
 * select-all box ticks or clears the whole list. Confirm validates the input and builds the time
 * string once. It then hands a per-account request to SubAccountList.SendToEach and gives the
 * dialog an OK result only when that call returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BralezaIPlugIn.IFactory;
using LorsaTra;
using LorsaTra.Trade;

namespace ZalnoVan
{
    /// <summary>
    /// 批量添加基础交易权限: the same right as BuySellJurisShow, sent once for each ticked
    /// sub-account. Opened by FrmMain when no account filter is set.
    /// </summary>
    public class AddsBuySellJurisShow : Form
    {
        /// <summary>
        /// Host interface used for the request, the exchange time and the log entry; it is set only
        /// by the constructor.
        /// </summary>
        private IModuleRightCallBack CallBack;

        public Dictionary<string, CThostFtdcInvestorField> Investors;

        private IContainer components = null;
        private Label label1;
        private CheckedListBox clbSubAccount;
        private CheckBox cbSelectAll;
        private GroupBox groupBox2;
        private RadioButton rbForbid;
        private RadioButton rbAllow;
        private GroupBox groupBox1;
        private Label label3;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpBegin;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;

        public AddsBuySellJurisShow(IModuleRightCallBack _callBack, Dictionary<string, CThostFtdcInvestorField> _investors)
        {
            InitializeComponent();
            this.CallBack = _callBack;
            this.Investors = _investors;
        }

        private void AddsBuySellJurisShow_Load(object sender, EventArgs e)
        {
            SubAccountList.Fill(clbSubAccount, Investors);
            // The defaults allow opening and give a window covering the whole day, 00:00 to 23:59.
            rbAllow.Checked = true;
            dtpBegin.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today.AddHours(23).AddMinutes(59);
        }

        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            SubAccountList.CheckAll(clbSubAccount, cbSelectAll.Checked);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            List<string> accounts = SubAccountList.Checked(clbSubAccount);
            // An empty selection returns without a message and leaves the dialog open.
            if (accounts.Count == 0)
            {
                return;
            }
            // Only times of day are compared, so 09:00 to 09:00 or 15:00 to 09:00 is rejected; a
            // window that crosses midnight cannot be entered.
            if (dtpBegin.Value.TimeOfDay >= dtpEnd.Value.TimeOfDay)
            {
                MessageBox.Show("交易结束时间必须大于开始时间！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Both values are formatted as HH:mm, so picks of 09:30 and 15:00 give "09:30-15:00".
            string tradeTime = dtpBegin.Value.ToString("HH:mm") + "-" + dtpEnd.Value.ToString("HH:mm");
            if (!SubAccountList.SendToEach(accounts, account =>
                {
                    // Forbid maps to '1' and allow to '0'. The lambda returns the request's result
                    // to SendToEach and also writes it to the log.
                    int result = CallBack.ReqSetSubTradeRight(account, rbForbid.Checked ? '1' : '0', tradeTime, '0');
                    CallBack.KNLogsWrite(LogEnum.系统记录, CallBack.GetExchangeTime(), account, "设置基础交易权限:<开仓权限=" + (rbForbid.Checked ? "禁止" : "允许") + "><允许交易时段=" + tradeTime + "><返回值=" + result + ">");
                    return result;
                }, "基础交易权限"))
            {
                return;
            }
            // When the form is shown with ShowDialog, setting DialogResult closes it; a false from
            // SendToEach returns earlier and keeps it open.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbForbid = new System.Windows.Forms.RadioButton();
            this.rbAllow = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 10;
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbForbid);
            this.groupBox2.Controls.Add(this.rbAllow);
            this.groupBox2.Location = new System.Drawing.Point(17, 172);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(342, 48);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "开仓权限";
            // 
            // rbForbid
            // 
            this.rbForbid.AutoSize = true;
            this.rbForbid.Location = new System.Drawing.Point(190, 21);
            this.rbForbid.Name = "rbForbid";
            this.rbForbid.Size = new System.Drawing.Size(74, 21);
            this.rbForbid.TabIndex = 5;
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
            this.rbAllow.TabIndex = 4;
            this.rbAllow.TabStop = true;
            this.rbAllow.Text = "允许开仓";
            this.rbAllow.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpBegin);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpEnd);
            this.groupBox1.Location = new System.Drawing.Point(17, 226);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(342, 61);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "允许交易时段";
            // 
            // dtpBegin
            // 
            this.dtpBegin.CustomFormat = "HH:mm";
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(42, 24);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.ShowUpDown = true;
            this.dtpBegin.Size = new System.Drawing.Size(100, 23);
            this.dtpBegin.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(160, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "至";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "HH:mm";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(190, 24);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowUpDown = true;
            this.dtpEnd.Size = new System.Drawing.Size(100, 23);
            this.dtpEnd.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.Location = new System.Drawing.Point(193, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消(&Q)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.Appearance.Options.UseFont = true;
            this.btnConfirm.Location = new System.Drawing.Point(91, 298);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(85, 27);
            this.btnConfirm.TabIndex = 10;
            this.btnConfirm.Text = "确认(&C)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // AddsBuySellJurisShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 336);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbSelectAll);
            this.Controls.Add(this.clbSubAccount);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddsBuySellJurisShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基础交易权限";
            this.Load += new System.EventHandler(this.AddsBuySellJurisShow_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
