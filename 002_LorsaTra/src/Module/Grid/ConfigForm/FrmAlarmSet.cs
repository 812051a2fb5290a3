/*
 * Lets the user add or edit per-account alarm bands (Green, Yellow, Orange, Red) on a numeric grid
 * column. On load, the account picker is filled from the investors dictionary, and the basic and
 * advanced column pickers from the columns of subGridView. The form then enters add mode when
 * upColumn is null, or edit mode for that column and the accounts in ALUsers. The two range text
 * boxes and the multi-track bar mtb share the start and end bounds, and typing in a box moves the
 * bar. On confirm, AlarmUpdate runs for each target account and writes the bar's eight region
 * values into that account's Alarm on the column, in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorsaTra.Trade;

namespace LorsaTra.Module.Grid.ConfigForm
{
    using FontStyle = System.Drawing.FontStyle; // Module.Grid.FontStyle (the config class) would hide it here
    public class FrmAlarmSet : Form
    {
        /// <summary>
        /// Grid whose Columns fill the two column pickers; the Alarm lists of its columns are
        /// changed in place by AlarmUpdate.
        /// </summary>
        private SubGridView subGridView;
        /// <summary>
        /// Null selects add mode; when set, Load and simplebUse_Click work on this column's alarms
        /// in edit mode.
        /// </summary>
        private Column upColumn;
        /// <summary>
        /// Accounts whose alarms are edited; read only in edit mode, where it must be non-null and
        /// should name at least one account that already has an alarm on upColumn.
        /// </summary>
        private List<string> ALUsers;
        /// <summary>
        /// 账户集合
        /// </summary>
        public Dictionary<string, CThostFtdcInvestorField> investors;

        private IContainer components;
        private GroupBox groupBox1;
        private RadioButton rbSingle;
        private RadioButton rbAll;
        private UserControls.CusFilterCombox cbAccount;
        private GroupBox groupBox2;
        private RadioButton rbCustom;
        private RadioButton rbSystem;
        private UserControls.CusFilterCombox cbSystem;
        private UserControls.CusFilterCombox cbCostom;
        private GroupBox groupBox3;
        private CheckBox cbEnabled;
        private CheckBox cbUseSound;
        private GroupBox gbScope;
        private TextBox txtEndValue;
        private TextBox txtStartValue;
        private Label label2;
        private Label label1;
        private DevExpress.XtraEditors.SimpleButton simplebCancel;
        private DevExpress.XtraEditors.SimpleButton simplebUse;

        /// <summary>
        /// Created by the field initializer before any constructor body runs, so it exists when
        /// Load or the text handler first use it; Load adds it to gbScope in every branch, and its
        /// region values are what AlarmUpdate saves.
        /// </summary>
        private readonly UserControls.CusMultiTrackBar mtb = new UserControls.CusMultiTrackBar();

        /// <summary>
        /// Add-mode constructor: upColumn and ALUsers stay null.
        /// </summary>
        public FrmAlarmSet(Dictionary<string, CThostFtdcInvestorField> _investors, SubGridView _subGridView)
        {
            InitializeComponent();
            investors = _investors;
            subGridView = _subGridView;
        }

        /// <summary>
        /// Sets upColumn but leaves ALUsers null, and the edit branch of Load reads ALUsers.Count.
        /// </summary>
        public FrmAlarmSet(Dictionary<string, CThostFtdcInvestorField> _investors, SubGridView _subGridView, Column _column)
        {
            InitializeComponent();
            investors = _investors;
            subGridView = _subGridView;
            upColumn = _column;
        }

        /// <summary>
        /// Full edit-mode constructor: the column to edit and the accounts whose alarms on it are
        /// loaded and saved.
        /// </summary>
        public FrmAlarmSet(Dictionary<string, CThostFtdcInvestorField> _investors, SubGridView _subGridView, Column _column, List<string> users)
        {
            InitializeComponent();
            investors = _investors;
            subGridView = _subGridView;
            upColumn = _column;
            ALUsers = users;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlarmSet_Load(object sender, EventArgs e)
        {
            // Account id mapped to investor name for cbAccount.
            Dictionary<string, string> dicinvestor = new Dictionary<string, string>();
            foreach (var s in investors.Keys)
            {
                dicinvestor.Add(s, investors[s].InvestorName);
            }
            cbAccount.DataSource = dicinvestor;


            Dictionary<string, string> dicSys = new Dictionary<string, string>();
            Dictionary<string, string> dicCustom = new Dictionary<string, string>();
            // Only Double or Int columns are offered; ColumnType "0" goes to the basic picker and
            // "1" or "2" to the advanced one, and any other type is skipped. Dictionary.Add throws
            // if two columns share a Name.
            foreach (Column c in subGridView.Columns)
            {
                if (c.ColumnType == "0" && (c.DataType == "Double" || c.DataType == "Int"))
                {
                    dicSys.Add(c.Name, c.DisplayName);
                }
                else if ((c.ColumnType == "1" || c.ColumnType == "2") && (c.DataType == "Double" || c.DataType == "Int"))
                    dicCustom.Add(c.Name, c.DisplayName);
            }
            cbSystem.DataSource = dicSys;
            cbCostom.DataSource = dicCustom;

            // With exactly one account there is nothing to choose, so the user group is hidden and
            // that account is preselected. Everything below moves up by the group's height, and
            // the fixed form size shrinks by the same amount; with a height of 51, gbScope moves
            // from Y 191 to 140 and the form from 462 to 411 high.
            if (dicinvestor.Count == 1)
            {
                groupBox1.Visible = false;
                foreach (string tempkey in dicinvestor.Keys)
                {

                    cbAccount.SetValue(tempkey, dicinvestor[tempkey], true);
                }
                groupBox2.Location = new Point(groupBox2.Location.X, groupBox2.Location.Y - groupBox1.Height);
                groupBox3.Location = new Point(groupBox3.Location.X, groupBox3.Location.Y - groupBox1.Height);
                gbScope.Location = new Point(gbScope.Location.X, gbScope.Location.Y - groupBox1.Height);
                simplebUse.Location = new Point(simplebUse.Location.X, simplebUse.Location.Y - groupBox1.Height);
                simplebCancel.Location = new Point(simplebCancel.Location.X, simplebCancel.Location.Y - groupBox1.Height);
                this.MinimumSize = new Size(this.Size.Width, this.Size.Height - groupBox1.Height);
                this.MaximumSize = new Size(this.Size.Width, this.Size.Height - groupBox1.Height);
            }

            double defStartValue = 0, defEndValue = 0;
            // Add mode: the bounds come from the designer texts "0" and "100", and writing them
            // back normalizes their format. Each assignment also raises txtValue_TextChanged.
            if (upColumn == null)
            {
                defStartValue = Convert.ToDouble(txtStartValue.Text);
                defEndValue = Convert.ToDouble(txtEndValue.Text);
                txtStartValue.Text = defStartValue.ToString();
                txtEndValue.Text = defEndValue.ToString();


                mtb.SetValue(defStartValue, defEndValue);
                mtb.Location = new Point(38, 65);
                gbScope.Controls.Add(mtb);
                this.Text = "添加报警";

                // The designer sets rbAll and rbSystem to checked before attaching their
                // CheckedChanged handlers, so those handlers never ran; calling them here syncs
                // which pickers are enabled.
                rbAll_CheckedChanged(rbAll, new EventArgs());
                rbSystem_CheckedChanged(rbSystem, new EventArgs());
            }
            else
            {
                // In edit mode the account and column choices are fixed by the caller.
                groupBox2.Enabled = groupBox1.Enabled = false;
                if (ALUsers.Count == 1)
                {
                    // A copy is taken so the column's stored alarm is untouched until confirm. If
                    // several alarms match, the last one wins; if none match, a blank Alarm is
                    // shown.
                    Alarm alarm = new Alarm();
                    for (int i = 0; i < upColumn.Alarm.Count; i++)
                    {
                        if (upColumn.Alarm[i].AccountName == ALUsers[0])
                            alarm = upColumn.Alarm[i].Copy();
                    }
                    // The display name stays empty if the account is not in investors.
                    string Name = "";
                    foreach (string s in investors.Keys)
                    {
                        if (s == ALUsers[0])
                            Name = investors[s].InvestorName;
                    }
                    cbAccount.SetValue(ALUsers[0], Name, true);
                    cbEnabled.Checked = FuncHelper.getBool(alarm.AlarmEnabled);
                    cbUseSound.Checked = FuncHelper.getBool(alarm.SoundEnabled);
                    rbSingle.Checked = true;
                    // Picks the bar's direction. If Green starts above Red, the bands descend, so
                    // the range runs from Green's Max down to Red's Min; for example, Green
                    // 80..100 and Red 0..20 give start 100 and end 0. Otherwise the range runs
                    // from Green's Min up to Red's Max. At this point defStartValue and
                    // defEndValue are still 0 and are passed as the second argument.
                    if (FuncHelper.getNumber(alarm["Green"].Min, defStartValue) > FuncHelper.getNumber(alarm["Red"].Min, defEndValue))
                    {
                        defStartValue = FuncHelper.getNumber(alarm["Green"].Max, defStartValue);
                        defEndValue = FuncHelper.getNumber(alarm["Red"].Min, defEndValue);
                    }
                    else
                    {
                        defStartValue = FuncHelper.getNumber(alarm["Green"].Min, defStartValue);
                        defEndValue = FuncHelper.getNumber(alarm["Red"].Max, defEndValue);
                    }
                    if (upColumn.ColumnType.Equals("0"))
                    {
                        rbSystem.Checked = true;
                        cbSystem.SetValue(upColumn.Name, upColumn.DisplayName, true);
                    }
                    else
                    {
                        rbCustom.Checked = true;
                        cbCostom.SetValue(upColumn.Name, upColumn.DisplayName, true);
                    }


                    txtStartValue.Text = defStartValue.ToString();
                    txtEndValue.Text = defEndValue.ToString();

                    mtb.SetValue(defStartValue, defEndValue);
                    mtb.Location = new Point(38, 65);
                    gbScope.Controls.Add(mtb);
                    mtb.SetRegionValue(new List<double>()
                    {
                        Convert.ToDouble(alarm["Green"].Min), 
                        Convert.ToDouble(alarm["Green"].Max), 
                        Convert.ToDouble(alarm["Yellow"].Min), 
                        Convert.ToDouble(alarm["Yellow"].Max), 
                        Convert.ToDouble(alarm["Orange"].Min),
                        Convert.ToDouble(alarm["Orange"].Max), 
                        Convert.ToDouble(alarm["Red"].Min),
                        Convert.ToDouble(alarm["Red"].Max)
                    });
                }
                else
                {
                    // Several accounts: the eight bounds of each listed account's alarm are
                    // compared with the previous account's. The first match (cnts 0) only seeds
                    // the values, and any later mismatch sets isDiff. For example, if A has Green
                    // Min "0" and B has "10", then on B gmin differs and cnts is 1, so isDiff
                    // becomes true. The copy of the first matching alarm supplies the bounds shown
                    // when all agree.
                    string gmin = "", gmax = "", ymin = "", ymax = "", omin = "", omax = "", rmin = "", rmax = "";
                    string global_gmin = "", global_rmax = "";
                    bool isDiff = false;
                    Alarm alarm = null;
                    int cnts = 0;
                    for (int i = 0; i < upColumn.Alarm.Count; i++)
                    {
                        Alarm tmpalarm = upColumn.Alarm[i];
                        if (ALUsers.Contains(tmpalarm.AccountName))
                        {
                            if (alarm == null)
                                alarm = tmpalarm.Copy();
                            if (global_gmin != tmpalarm["Green"].Min)
                            {
                                global_gmin = tmpalarm["Green"].Min;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (global_rmax != tmpalarm["Red"].Max)
                            {
                                global_rmax = tmpalarm["Red"].Max;
                                if (cnts != 0)
                                    isDiff = true;
                            }

                            if (gmin != tmpalarm["Green"].Min)
                            {
                                gmin = tmpalarm["Green"].Min;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (gmax != tmpalarm["Green"].Max)
                            {
                                gmax = tmpalarm["Green"].Max;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (ymin != tmpalarm["Yellow"].Min)
                            {
                                ymin = tmpalarm["Yellow"].Min;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (ymax != tmpalarm["Yellow"].Max)
                            {
                                ymax = tmpalarm["Yellow"].Max;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (omin != tmpalarm["Orange"].Min)
                            {
                                omin = tmpalarm["Orange"].Min;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (omax != tmpalarm["Orange"].Max)
                            {
                                omax = tmpalarm["Orange"].Max;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (rmin != tmpalarm["Red"].Min)
                            {
                                rmin = tmpalarm["Red"].Min;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            if (rmax != tmpalarm["Red"].Max)
                            {
                                rmax = tmpalarm["Red"].Max;
                                if (cnts != 0)
                                    isDiff = true;
                            }
                            cnts++;
                        }
                    }
                    // All listed accounts share the same bounds, so they are shown exactly as in
                    // the single-account path.
                    if (!isDiff)
                    {
                        double txtStart = 0, txtEnd = 0;
                        if (FuncHelper.getNumber(alarm["Green"].Min, defStartValue) > FuncHelper.getNumber(alarm["Red"].Min, defEndValue))
                        {
                            txtStart = FuncHelper.getNumber(alarm["Green"].Max, defStartValue);
                            txtEnd = FuncHelper.getNumber(alarm["Red"].Min, defEndValue);
                        }
                        else
                        {
                            txtStart = FuncHelper.getNumber(alarm["Green"].Min, defStartValue);
                            txtEnd = FuncHelper.getNumber(alarm["Red"].Max, defEndValue);
                        }
                        txtStartValue.Text = txtStart.ToString();
                        txtEndValue.Text = txtEnd.ToString();
                        mtb.SetValue(txtStart, txtEnd);
                        mtb.Location = new Point(38, 65);
                        gbScope.Controls.Add(mtb);
                        mtb.SetRegionValue(new List<double>()
                        {
                            Convert.ToDouble(alarm["Green"].Min), 
                            Convert.ToDouble(alarm["Green"].Max), 
                            Convert.ToDouble(alarm["Yellow"].Min), 
                            Convert.ToDouble(alarm["Yellow"].Max), 
                            Convert.ToDouble(alarm["Orange"].Min),
                            Convert.ToDouble(alarm["Orange"].Max), 
                            Convert.ToDouble(alarm["Red"].Min),
                            Convert.ToDouble(alarm["Red"].Max)
                        });
                    }
                    else
                    {
                        // The accounts disagree, so no bands are preloaded. The bar keeps the
                        // current box values, and text that fails to parse becomes 0.
                        double dStart = 0;
                        double.TryParse(txtStartValue.Text, out dStart);
                        defStartValue = dStart;
                        dStart = 0;
                        double.TryParse(txtEndValue.Text, out dStart);
                        defEndValue = dStart;
                        txtStartValue.Text = defStartValue.ToString();
                        txtEndValue.Text = defEndValue.ToString();
                        mtb.SetValue(defStartValue, defEndValue);
                        mtb.Location = new Point(38, 65);
                        gbScope.Controls.Add(mtb);
                    }

                    // Several accounts are shown as the all-users choice; the group is disabled,
                    // so this is display only.
                    rbAll.Checked = true;
                    if (upColumn.ColumnType.Equals("0"))
                    {
                        rbSystem.Checked = true;
                        cbSystem.SetValue(upColumn.Name, upColumn.DisplayName, true);
                    }
                    else
                    {
                        rbCustom.Checked = true;
                        cbCostom.SetValue(upColumn.Name, upColumn.DisplayName, true);
                    }
                    defStartValue = Convert.ToDouble(txtStartValue.Text);
                    defEndValue = Convert.ToDouble(txtEndValue.Text);
                }
                this.Text = "修改报警";
            }
        }

        /// <summary>
        /// In edit mode colName is only checked for being non-empty, and the alarms are written to
        /// upColumn.Name. In add mode it picks the target column.
        /// </summary>
        private void simplebUse_Click(object sender, EventArgs e)
        {
            string colName = rbSystem.Checked ? cbSystem.Value : cbCostom.Value;
            if (colName.Trim() == "")
            {
                MessageBox.Show("请选择资金参数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Add mode: either every account in investors or the one selected in cbAccount gets
            // the same alarm.
            if (upColumn == null)
            {
                if (rbAll.Checked)
                {
                    foreach (string s in investors.Keys)
                    {
                        AlarmUpdate(colName, s);
                    }
                }
                else
                {
                    if (cbAccount.Value.Trim() == "")
                    {
                        MessageBox.Show("请选择用户.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    AlarmUpdate(colName, cbAccount.Value);
                }
            }
            else
            {
                // Every listed account is written, and an account with no alarm on the column gets
                // a new one.
                foreach (var accName in ALUsers)
                    AlarmUpdate(upColumn.Name, accName);
            }
            // Reached only after all updates. The validation returns above leave DialogResult
            // unset, so the dialog stays open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Finds the first alarm on the named column for accName. If there is none, it creates one
        /// with the four sections in Green, Yellow, Orange, Red order and appends it to the
        /// column's list before filling it in. The existing or new Alarm is then overwritten from
        /// the current form state. The two flags are stored as the strings "True" or "False", and
        /// bounds are stored with double.ToString.
        /// </summary>
        private void AlarmUpdate(string colName, string accName)
        {
            Alarm alarm = subGridView[colName].Alarm.Find(i => i.AccountName == accName);
            if (alarm == null)
            {
                alarm = new Alarm();
                alarm.AlarmSection.Add(new AlarmSection() { Name = "Green" });
                alarm.AlarmSection.Add(new AlarmSection() { Name = "Yellow" });
                alarm.AlarmSection.Add(new AlarmSection() { Name = "Orange" });
                alarm.AlarmSection.Add(new AlarmSection() { Name = "Red" });

                subGridView[colName].Alarm.Add(alarm);
            }
            // GetRegionValue must return at least eight values, paired two per section in the same
            // order as the sections.
            List<double> tmplist = mtb.GetRegionValue();
            alarm.AccountName = accName;
            alarm.AlarmEnabled = cbEnabled.Checked.ToString();
            alarm.SoundEnabled = cbUseSound.Checked.ToString();
            alarm["Green"].Max = tmplist[0].ToString();
            alarm["Green"].Min = tmplist[1].ToString();
            alarm["Yellow"].Max = tmplist[2].ToString();
            alarm["Yellow"].Min = tmplist[3].ToString();
            alarm["Orange"].Max = tmplist[4].ToString();
            alarm["Orange"].Min = tmplist[5].ToString();
            alarm["Red"].Max = tmplist[6].ToString();
            alarm["Red"].Min = tmplist[7].ToString();
        }

        private void simplebCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Both rbAll and rbSingle are wired here, so this runs on either change; an account can be
        /// picked only when the single-user option is on.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAll.Checked)
            {
                cbAccount.Enabled = false;
            }
            else
            {
                cbAccount.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by both column radio buttons; only the picker for the checked kind is enabled.
        /// </summary>
        private void rbSystem_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSystem.Checked)
            {
                cbSystem.Enabled = true;
                cbCostom.Enabled = false;
            }
            else
            {
                cbSystem.Enabled = false;
                cbCostom.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by both range boxes. Every Text assignment below raises this handler again, so
        /// the checks run once more on the corrected text.
        /// </summary>
        private void txtValue_TextChanged(object sender, EventArgs e)
        {
            double dvalue = 0;
            // Over 12 characters after trimming, the last character is removed, which normally
            // undoes the keystroke that went over the limit.
            if (txtStartValue.Text.Trim().Length > 12)
            {
                MessageBox.Show("数值超过界限！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtStartValue.Text = txtStartValue.Text.Substring(0, txtStartValue.Text.Length - 1);
                return;
            }
            if (txtEndValue.Text.Trim().Length > 12)
            {
                MessageBox.Show("数值超过界限！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtEndValue.Text = txtEndValue.Text.Substring(0, txtEndValue.Text.Length - 1);
                return;
            }
            // "-" and "" are allowed as partial input so a negative number can be typed. Each
            // box is parsed only when it holds more than that. A failed parse resets the box
            // that changed to "0".
            if (
                (txtStartValue.Text.Trim() != "-" && txtStartValue.Text.Trim() != "" && !double.TryParse(txtStartValue.Text.Trim(), out dvalue)) ||
                (txtEndValue.Text.Trim() != "-" && txtEndValue.Text.Trim() != "" && !double.TryParse(txtEndValue.Text.Trim(), out dvalue))
                )
            {
                MessageBox.Show("请录入数值类型！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((TextBox)sender).Text = "0";
                return;
            }
            // When both texts are equal the bar is left unchanged. Partial input counts as 0, so
            // start "-" and end "50" give SetValue(0, 50).
            if (txtEndValue.Text.Trim() != txtStartValue.Text.Trim())
            {
                string sMin = txtStartValue.Text.Trim(), sMax = txtEndValue.Text.Trim();
                if (sMin == "-" || sMin == "")
                    sMin = "0";
                if (sMax == "-" || sMax == "")
                    sMax = "0";


                mtb.SetValue(Convert.ToDouble(sMin), Convert.ToDouble(sMax));
            }
        }

        /// <summary>
        /// A click on the form, or hovering any group box, calls ExpandTv(false) on all three
        /// pickers.
        /// </summary>
        private void FrmAlarmSet_MouseDown(object sender, MouseEventArgs e)
        {
            cbSystem.ExpandTv(false);
            cbAccount.ExpandTv(false);
            cbCostom.ExpandTv(false);
        }

        private void groupBox1_MouseHover(object sender, EventArgs e)
        {
            cbSystem.ExpandTv(false);
            cbAccount.ExpandTv(false);
            cbCostom.ExpandTv(false);
        }

        /// <summary>
        /// Same picker calls as the hover handlers; InitializeComponent does not attach this one.
        /// </summary>
        private void groupBox2_MouseCaptureChanged(object sender, EventArgs e)
        {
            cbSystem.ExpandTv(false);
            cbAccount.ExpandTv(false);
            cbCostom.ExpandTv(false);
        }

        private void groupBox2_MouseHover(object sender, EventArgs e)
        {
            cbSystem.ExpandTv(false);
            cbAccount.ExpandTv(false);
            cbCostom.ExpandTv(false);
        }

        private void groupBox3_MouseHover(object sender, EventArgs e)
        {
            cbSystem.ExpandTv(false);
            cbAccount.ExpandTv(false);
            cbCostom.ExpandTv(false);
        }

        private void gbScope_MouseHover(object sender, EventArgs e)
        {
            cbSystem.ExpandTv(false);
            cbAccount.ExpandTv(false);
            cbCostom.ExpandTv(false);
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
        /// Layout for a fixed dialog: the minimum and maximum sizes are equal, and Load shrinks
        /// both together. Checked is set on rbAll, rbSystem and the two check boxes before the
        /// radio handlers are attached, and box texts are set before TextChanged is attached, so
        /// none of those handlers run here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.rbSingle = new RadioButton();
            this.rbAll = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.rbCustom = new RadioButton();
            this.rbSystem = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.cbEnabled = new CheckBox();
            this.cbUseSound = new CheckBox();
            this.gbScope = new GroupBox();
            this.txtEndValue = new TextBox();
            this.txtStartValue = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.simplebCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simplebUse = new DevExpress.XtraEditors.SimpleButton();
            this.cbCostom = new UserControls.CusFilterCombox();
            this.cbSystem = new UserControls.CusFilterCombox();
            this.cbAccount = new UserControls.CusFilterCombox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gbScope.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbAccount);
            this.groupBox1.Controls.Add(this.rbSingle);
            this.groupBox1.Controls.Add(this.rbAll);
            this.groupBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new Point(6, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(556, 51);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用户";
            this.groupBox1.MouseHover += new EventHandler(this.groupBox1_MouseHover);
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Location = new Point(131, 22);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new Size(74, 21);
            this.rbSingle.TabIndex = 2;
            this.rbSingle.Text = "单个用户";
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new Point(27, 22);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new Size(74, 21);
            this.rbAll.TabIndex = 1;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "所有用户";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new EventHandler(this.rbAll_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbCostom);
            this.groupBox2.Controls.Add(this.cbSystem);
            this.groupBox2.Controls.Add(this.rbCustom);
            this.groupBox2.Controls.Add(this.rbSystem);
            this.groupBox2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new Point(6, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(556, 64);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "资金参数";
            this.groupBox2.MouseHover += new EventHandler(this.groupBox2_MouseHover);
            // 
            // rbCustom
            // 
            this.rbCustom.AutoSize = true;
            this.rbCustom.Location = new Point(309, 24);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new Size(74, 21);
            this.rbCustom.TabIndex = 7;
            this.rbCustom.Text = "高级参数";
            this.rbCustom.UseVisualStyleBackColor = true;
            this.rbCustom.CheckedChanged += new EventHandler(this.rbSystem_CheckedChanged);
            // 
            // rbSystem
            // 
            this.rbSystem.AutoSize = true;
            this.rbSystem.Checked = true;
            this.rbSystem.Location = new Point(27, 25);
            this.rbSystem.Name = "rbSystem";
            this.rbSystem.Size = new Size(74, 21);
            this.rbSystem.TabIndex = 5;
            this.rbSystem.TabStop = true;
            this.rbSystem.Text = "基本参数";
            this.rbSystem.UseVisualStyleBackColor = true;
            this.rbSystem.CheckedChanged += new EventHandler(this.rbSystem_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbEnabled);
            this.groupBox3.Controls.Add(this.cbUseSound);
            this.groupBox3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new Point(6, 132);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(556, 53);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "报警控制";
            this.groupBox3.MouseHover += new EventHandler(this.groupBox3_MouseHover);
            // 
            // cbEnabled
            // 
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.Checked = true;
            this.cbEnabled.CheckState = CheckState.Checked;
            this.cbEnabled.Location = new Point(173, 25);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new Size(75, 21);
            this.cbEnabled.TabIndex = 11;
            this.cbEnabled.Text = "启用报警";
            this.cbEnabled.UseVisualStyleBackColor = true;
            // 
            // cbUseSound
            // 
            this.cbUseSound.AutoSize = true;
            this.cbUseSound.Checked = true;
            this.cbUseSound.CheckState = CheckState.Checked;
            this.cbUseSound.Location = new Point(27, 25);
            this.cbUseSound.Name = "cbUseSound";
            this.cbUseSound.Size = new Size(99, 21);
            this.cbUseSound.TabIndex = 10;
            this.cbUseSound.Text = "开启报警声音";
            this.cbUseSound.UseVisualStyleBackColor = true;
            // 
            // gbScope
            // 
            this.gbScope.Controls.Add(this.txtEndValue);
            this.gbScope.Controls.Add(this.txtStartValue);
            this.gbScope.Controls.Add(this.label2);
            this.gbScope.Controls.Add(this.label1);
            this.gbScope.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.gbScope.Location = new Point(6, 191);
            this.gbScope.Name = "gbScope";
            this.gbScope.Size = new Size(556, 193);
            this.gbScope.TabIndex = 13;
            this.gbScope.TabStop = false;
            this.gbScope.Text = "区间范围";
            this.gbScope.MouseHover += new EventHandler(this.gbScope_MouseHover);
            // 
            // txtEndValue
            // 
            this.txtEndValue.Location = new Point(338, 29);
            this.txtEndValue.Name = "txtEndValue";
            this.txtEndValue.Size = new Size(127, 23);
            this.txtEndValue.TabIndex = 14;
            this.txtEndValue.Text = "100";
            this.txtEndValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
            // 
            // txtStartValue
            // 
            this.txtStartValue.Location = new Point(123, 29);
            this.txtStartValue.Name = "txtStartValue";
            this.txtStartValue.Size = new Size(127, 23);
            this.txtStartValue.TabIndex = 13;
            this.txtStartValue.Text = "0";
            this.txtStartValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(286, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(32, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "结束";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(85, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "起始";
            // 
            // simplebCancel
            // 
            this.simplebCancel.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simplebCancel.Appearance.Options.UseFont = true;
            this.simplebCancel.Location = new Point(479, 390);
            this.simplebCancel.Name = "simplebCancel";
            this.simplebCancel.Size = new Size(83, 27);
            this.simplebCancel.TabIndex = 18;
            this.simplebCancel.Text = "取消(&Q)";
            this.simplebCancel.Click += new EventHandler(this.simplebCancel_Click);
            // 
            // simplebUse
            // 
            this.simplebUse.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.simplebUse.Appearance.Options.UseFont = true;
            this.simplebUse.Location = new Point(372, 390);
            this.simplebUse.Name = "simplebUse";
            this.simplebUse.Size = new Size(83, 27);
            this.simplebUse.TabIndex = 17;
            this.simplebUse.Text = "确定(&C)";
            this.simplebUse.Click += new EventHandler(this.simplebUse_Click);
            // 
            // cbCostom
            // 
            this.cbCostom.FormatDisplayText = "[{1}]";
            this.cbCostom.Location = new Point(389, 24);
            this.cbCostom.Margin = new Padding(3, 8, 3, 8);
            this.cbCostom.Name = "cbCostom";
            this.cbCostom.Size = new Size(154, 25);
            this.cbCostom.TabIndex = 8;
            // 
            // cbSystem
            // 
            this.cbSystem.FormatDisplayText = "[{1}]";
            this.cbSystem.Location = new Point(103, 24);
            this.cbSystem.Margin = new Padding(3, 6, 3, 6);
            this.cbSystem.Name = "cbSystem";
            this.cbSystem.Size = new Size(187, 25);
            this.cbSystem.TabIndex = 8;
            // 
            // cbAccount
            // 
            this.cbAccount.FormatDisplayText = "{0}{1}";
            this.cbAccount.Location = new Point(211, 21);
            this.cbAccount.Margin = new Padding(3, 4, 3, 4);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new Size(178, 25);
            this.cbAccount.TabIndex = 3;
            // 
            // FrmAlarmSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(570, 424);
            this.Controls.Add(this.simplebCancel);
            this.Controls.Add(this.simplebUse);
            this.Controls.Add(this.gbScope);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(586, 462);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(586, 462);
            this.Name = "FrmAlarmSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.AlarmSet_Load);
            this.MouseDown += new MouseEventHandler(this.FrmAlarmSet_MouseDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gbScope.ResumeLayout(false);
            this.gbScope.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
