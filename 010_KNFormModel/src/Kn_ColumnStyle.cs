/*
 * Lets the user edit a grid's appearance style, with a preview grid on the left and font, color
 * and grid-line editors on the right. Every editor change is written both to the preview view
 * gvStyle and to the working style _TempOperStyle, while _OperStyle holds the committed result.
 * Choosing a preset in cbStyle reloads the whole working style from a fixed string, then pushes it
 * back into the editors and the preview. Save then either writes the style to the shared store
 * through Kn_DataConstant._OperStyle and shows a message, or copies it to _OperStyle and closes
 * with DialogResult.OK for the caller to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using KN_Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using KN_ObjectController;

namespace KN_FormModel
{
    /// <summary>
    /// 列表风格设置
    /// </summary>
    public class Kn_ColumnStyle : Form
    {
        #region 成员
        private PanelControl panelControl1;
        private GridControl gcStyle;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStyle;
        private ComboBoxEdit cbStyle;
        private LabelControl lblStyle;
        private FontDialog fontDialog1;
        private PanelControl panelControl3;
        private PanelControl panelControl2;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private ColorEdit clEvenColor;
        private ColorEdit clOddColor;
        private LabelControl lblEvenColor;
        private LabelControl lblOddColor;
        private GroupBox groupBox2;
        private ColorEdit clContentBackgroundColor;
        private ColorEdit clContentFontColor;
        private LabelControl lblContentBackgroundColor;
        private LabelControl lblContentFontColor;
        private SimpleButton btContentFont;
        private ColorEdit clBackgroundColor;
        private ColorEdit clTitleFontColor;
        private LabelControl lblBackgroundColor;
        private LabelControl lblTitleFontColor;
        private SimpleButton btTitleFont;
        private CheckEdit ckGridShow;
        private ColorEdit clGridColors;
        private LabelControl lblGridColors;
        private SimpleButton btnExit;
        private SimpleButton btnSave;
        private ColorDialog colorDialog1;
        /// <summary>
        /// Resources for the save message box; assigned only in ShowForm.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager _Resource = null;

        /// <summary>
        /// Committed style. Save replaces it with a fresh copy of the working style, so a caller of
        /// the one-argument constructor reads the result from this field, not from the object it
        /// passed in.
        /// </summary>
        public Kn_OperStyle _OperStyle = null;
        /// <summary>
        /// Working style changed by every handler. It is kept apart from _OperStyle so that closing
        /// with Exit drops all edits.
        /// </summary>
        private Kn_OperStyle _TempOperStyle = null;
        /// <summary>
        /// True only after the parameterless constructor; it makes btnSave_Click write to the
        /// shared store instead of returning a dialog result.
        /// </summary>
        private bool _IsPost = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造

        /// <summary>
        /// initialization Kn_ColumnStyle Class Information
        /// </summary>
        /// <param name="operStyle"></param>
        public Kn_ColumnStyle(Kn_OperStyle operStyle)
        {
            InitializeComponent();
            _OperStyle = operStyle;
            // Edits go to a copy, so the caller's object is not changed by this form.
            _TempOperStyle = operStyle.Copy();
            // Order matters: common grid settings first, then the editors are filled from the
            // style, and last the preview is painted from it.
            Kn_GridStyle.CommonSetting(gvStyle);
            SetControlDefault(operStyle);
            Kn_GridStyle.SetGridStyle(gvStyle, operStyle, false);
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public Kn_ColumnStyle()
        {
            InitializeComponent();
            // Both the committed and the working style are fetched from the shared store for the
            // current operator id. Unlike the other constructor, SetGridStyle is not called here.
            _OperStyle = KN_ObjectController.Kn_DataConstant._OperStyle.GetStyle(Kn_DataMemory._OperID, "BRALEZAADMIN");
            _TempOperStyle = KN_ObjectController.Kn_DataConstant._OperStyle.GetStyle(Kn_DataMemory._OperID, "BRALEZAADMIN");
            _IsPost = true;
            Kn_GridStyle.CommonSetting(gvStyle);
            SetControlDefault(_OperStyle);
            // Overrides the CenterScreen position set in InitializeComponent, so the caller sets
            // the location before showing.
            this.StartPosition = FormStartPosition.Manual;

        }

        /// <summary>
        /// 显示
        /// </summary>
        public void ShowForm(string namespaceName, string className)
        {
            // Chooses the resource set the save message is read from; the Chinese branch also
            // switches the DevExpress controls to Chinese text.
            if (Kn_DataMemory._Config.Language == KN_Language.Chinese)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_Chinese));
                LorsaTra.DevExpressLocalizerHelper.SetSimpleChinese();
            }
            else if (Kn_DataMemory._Config.Language == KN_Language.English)
            {
                _Resource = new System.ComponentModel.ComponentResourceManager(typeof(KN_FormModel.Properties.Resource_English));
            }
            // Shows the form without blocking, which is why Save in this mode reports with a
            // message box instead of closing.
            base.Show();
        }

        #endregion

        #region 方法



        /// <param name="operStyle"></param>
        private void SetControlDefault(Kn_OperStyle operStyle)
        {
            // Copies every HeadStyle field into its editor and button caption; called from both
            // constructors and after each preset change. Text editing is turned off so the combo
            // can only take one of its five preset items.
            cbStyle.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            gvStyle.OptionsView.ColumnAutoWidth = true;
            //TitleStyle
            btTitleFont.Font = new System.Drawing.Font(operStyle.HeadStyle.TitleFont, operStyle.HeadStyle.TitleSize);
            // Caption example: font 微软雅黑 at size 9 gives "字体:微软雅黑(9pt)".
            btTitleFont.Text = "字体:" + operStyle.HeadStyle.TitleFont + "(" + operStyle.HeadStyle.TitleSize + "pt)";
            clTitleFontColor.Color = operStyle.HeadStyle.TitleColor;
            clBackgroundColor.Color = operStyle.HeadStyle.TitleBackColor;
            //ContentStyle
            btContentFont.Font = new System.Drawing.Font(operStyle.HeadStyle.ContentFont, operStyle.HeadStyle.ContentSize);
            btContentFont.Text = "字体:" + operStyle.HeadStyle.ContentFont + "(" + operStyle.HeadStyle.ContentSize + "pt)";
            clContentFontColor.Color = operStyle.HeadStyle.ContentFontColor;
            clContentBackgroundColor.Color = operStyle.HeadStyle.ContentBackColor;
            //OtherStyle
            gvStyle.OptionsView.EnableAppearanceOddRow = true;
            gvStyle.OptionsView.EnableAppearanceEvenRow = true;
            clOddColor.Color = operStyle.HeadStyle.OddColor;
            clEvenColor.Color = operStyle.HeadStyle.EvenColor;
            clGridColors.Color = operStyle.HeadStyle.GridColor;
            ckGridShow.Checked = operStyle.HeadStyle.ShowGrid;
        }

        #endregion

        #region 标题字体
        private void btTitleFont_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btTitleFont.Font = dlg.Font;
                btTitleFont.Text = "字体:" + dlg.Font.Name + "(" + dlg.Font.Size + ")";
                // The preview always uses FontStyle.Regular, while the button shows the full
                // chosen font, including bold or italic.
                gvStyle.Appearance.HeaderPanel.Font = new Font(dlg.Font.Name, dlg.Font.Size, FontStyle.Regular);
                _TempOperStyle.HeadStyle.TitleFont = dlg.Font.Name;
                // Size is cut to whole points: 10.5pt is stored as 10, so the caption built later
                // by SetControlDefault reads 10pt.
                _TempOperStyle.HeadStyle.TitleSize = (int)dlg.Font.Size;
            }
        }
        #endregion

        #region 内容字体

        private void btContentFont_Click(object sender, EventArgs e)
        {
            FontDialog dlg = new FontDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                btContentFont.Font = dlg.Font;
                btContentFont.Text = "字体:" + dlg.Font.Name + "(" + dlg.Font.Size + ")";
                // Same rules as the title font: regular style in the preview and a whole-point
                // size in the stored style.
                gvStyle.Appearance.Row.Font = new Font(dlg.Font.Name, dlg.Font.Size, FontStyle.Regular);
                _TempOperStyle.HeadStyle.ContentFont = dlg.Font.Name;
                _TempOperStyle.HeadStyle.ContentSize = (int)dlg.Font.Size;
            }
        }

        #endregion

        #region kn_ColumnStyle
        private void Kn_ColumnStyle_Load(object sender, EventArgs e)
        {
            // Builds a fixed demo table of five text columns and twenty identical rows, so the
            // preview has enough rows to show odd and even colors and grid lines.
            DataTable dt = new DataTable();
            dt.Columns.Add("演示列表一", typeof(string));
            dt.Columns.Add("演示列表二", typeof(string));
            dt.Columns.Add("演示列表三", typeof(string));
            dt.Columns.Add("演示列表四", typeof(string));
            dt.Columns.Add("演示列表五", typeof(string));

            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            dt.Rows.Add(new object[] { "1060", "1061", "1062", "1063", "1064" });
            gcStyle.DataSource = dt;
            // ColSet is applied after the data source is bound, and the view is then made
            // read-only so the preview cannot be edited.
            Kn_GridStyle.ColSet(gvStyle);
            gvStyle.OptionsBehavior.Editable = false;
            // Moving from no selection to 0 raises SelectedIndexChanged, so the handler is detached
            // while the index is set and the working style passed in is kept.
            cbStyle.SelectedIndexChanged -= new System.EventHandler(this.cbStyle_SelectedIndexChanged);
            cbStyle.SelectedIndex = 0;
            cbStyle.SelectedIndexChanged += new System.EventHandler(this.cbStyle_SelectedIndexChanged);
        }

        /// <summary>
        /// 格式设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each index from 0 to 4 replaces the whole HeadStyle with a fixed preset string
            // parsed by Init. Any other index leaves HeadStyle as it is, but the editors and
            // preview below are still refreshed.
            if (cbStyle.SelectedIndex == 0)
            {
                _TempOperStyle.HeadStyle.Init("微软雅黑;9;3;-16777216;-1;微软雅黑;9;1;-16777216;-1;-1;-1;-4144960;True");
            }
            else if (cbStyle.SelectedIndex == 1)
            {
                _TempOperStyle.HeadStyle.Init("微软雅黑;9;3;-16777216;-1;微软雅黑;9;1;-16777216;-1;-1;-1;-16777216;true");
            }
            else if (cbStyle.SelectedIndex == 2)
            {
                _TempOperStyle.HeadStyle.Init("微软雅黑;9;1;-16777216;-1;微软雅黑;9;1;-16777216;-1;-1;-1;-16711936;True");
            }
            else if (cbStyle.SelectedIndex == 3)
            {
                _TempOperStyle.HeadStyle.Init("微软雅黑;9;3;-16777216;-1;微软雅黑;9;1;-16777216;-1;-986896;-8000;-4144960;False");
            }
            else if (cbStyle.SelectedIndex == 4)
            {
                _TempOperStyle.HeadStyle.Init("微软雅黑;9;3;-16777216;-1;微软雅黑;9;1;-16777216;-1;-986896;-1;-4144960;true");
            }

            // Editors are refilled first, then SetGridStyle repaints the preview from the same
            // working style, so both agree after a preset.
            SetControlDefault(_TempOperStyle);
            Kn_GridStyle.SetGridStyle(gvStyle, _TempOperStyle, false);

        }

        ///<summary>
        /// Save
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Store mode: the working copy becomes the committed style and is written to the
            // shared store, and the form stays open.
            if (_IsPost)
            {
                _OperStyle = _TempOperStyle.Copy();
                Kn_DataConstant._OperStyle.EditAllStyle(_OperStyle);
                // _Resource is set only in ShowForm, so this path relies on the form having been
                // opened through ShowForm.
                MessageBox.Show(_Resource.GetString("Kn_SaveWin"), _Resource.GetString("Kn_Caption"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Dialog mode: setting DialogResult closes a modal form and leaves the result in
                // _OperStyle for the caller.
                _OperStyle = _TempOperStyle.Copy();
                DialogResult = DialogResult.OK;
            }
        }


        /// <summary>
        /// Exit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes without copying _TempOperStyle, so unsaved edits are lost; this button is
            // also the form's CancelButton.
            Close();
        }

        #endregion

        #region 标题字体色
        private void clTitleFontColor_EditValueChanged(object sender, EventArgs e)
        {
            // Each color handler applies the new color to one preview appearance and records it in
            // the working style.
            gvStyle.Appearance.HeaderPanel.ForeColor = clTitleFontColor.Color;
            _TempOperStyle.HeadStyle.TitleColor = clTitleFontColor.Color;
        }
        #endregion

        #region 标题背景色
        private void clBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            gvStyle.Appearance.HeaderPanel.BackColor = clBackgroundColor.Color;
            _TempOperStyle.HeadStyle.TitleBackColor = clBackgroundColor.Color;
        }
        #endregion

        #region 内容字体色
        private void clContentFontColor_EditValueChanged(object sender, EventArgs e)
        {
            gvStyle.Appearance.Row.ForeColor = clContentFontColor.Color;
            _TempOperStyle.HeadStyle.ContentFontColor = clContentFontColor.Color;
        }
        #endregion

        #region 内容背景色
        private void clContentBackgroundColor_EditValueChanged(object sender, EventArgs e)
        {
            // Empty is the grid area with no rows, so this color shows below the last row.
            gvStyle.Appearance.Empty.BackColor = clContentBackgroundColor.Color;
            _TempOperStyle.HeadStyle.ContentBackColor = clContentBackgroundColor.Color;
        }
        #endregion

        #region 奇行颜色色
        private void clOddColor_EditValueChanged(object sender, EventArgs e)
        {
            gvStyle.Appearance.OddRow.BackColor = clOddColor.Color;
            _TempOperStyle.HeadStyle.OddColor = clOddColor.Color;
        }
        #endregion

        #region 偶行颜色
        private void clEvenColor_EditValueChanged(object sender, EventArgs e)
        {
            gvStyle.Appearance.EvenRow.BackColor = clEvenColor.Color;
            _TempOperStyle.HeadStyle.EvenColor = clEvenColor.Color;
        }
        #endregion

        #region 网格颜色
        private void clGridColors_EditValueChanged(object sender, EventArgs e)
        {
            // The lines take the chosen color only while the box reads unchecked; otherwise they
            // are painted transparent. In that case a color change only updates the stored value.
            gvStyle.Appearance.VertLine.BackColor = ckGridShow.Checked == false ? clGridColors.Color : Color.Transparent;
            gvStyle.Appearance.HorzLine.BackColor = ckGridShow.Checked == false ? clGridColors.Color : Color.Transparent;
            _TempOperStyle.HeadStyle.GridColor = clGridColors.Color;
        }
        #endregion

        #region 是否显示网格
        private void ckGridShow_Click(object sender, EventArgs e)
        {
            // Same line-color rule as the grid color handler. ShowGrid is stored as the inverse of
            // Checked as read at this point.
            gvStyle.Appearance.VertLine.BackColor = ckGridShow.Checked == false ? clGridColors.Color : Color.Transparent;
            gvStyle.Appearance.HorzLine.BackColor = ckGridShow.Checked == false ? clGridColors.Color : Color.Transparent;
            _TempOperStyle.HeadStyle.ShowGrid = !ckGridShow.Checked;
        }
        #endregion

        #region 资源

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is not null; the controls themselves are
            // released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 组件
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kn_ColumnStyle));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblStyle = new DevExpress.XtraEditors.LabelControl();
            this.gcStyle = new DevExpress.XtraGrid.GridControl();
            this.gvStyle = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ckGridShow = new DevExpress.XtraEditors.CheckEdit();
            this.clGridColors = new DevExpress.XtraEditors.ColorEdit();
            this.lblGridColors = new DevExpress.XtraEditors.LabelControl();
            this.clEvenColor = new DevExpress.XtraEditors.ColorEdit();
            this.clOddColor = new DevExpress.XtraEditors.ColorEdit();
            this.lblEvenColor = new DevExpress.XtraEditors.LabelControl();
            this.lblOddColor = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.clContentBackgroundColor = new DevExpress.XtraEditors.ColorEdit();
            this.clContentFontColor = new DevExpress.XtraEditors.ColorEdit();
            this.lblContentBackgroundColor = new DevExpress.XtraEditors.LabelControl();
            this.lblContentFontColor = new DevExpress.XtraEditors.LabelControl();
            this.btContentFont = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.clBackgroundColor = new DevExpress.XtraEditors.ColorEdit();
            this.clTitleFontColor = new DevExpress.XtraEditors.ColorEdit();
            this.lblBackgroundColor = new DevExpress.XtraEditors.LabelControl();
            this.lblTitleFontColor = new DevExpress.XtraEditors.LabelControl();
            this.btTitleFont = new DevExpress.XtraEditors.SimpleButton();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckGridShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clGridColors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEvenColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clOddColor.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clContentBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clContentFontColor.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clBackgroundColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clTitleFontColor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.cbStyle);
            this.panelControl1.Controls.Add(this.lblStyle);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(591, 42);
            this.panelControl1.TabIndex = 0;
            // 
            // cbStyle
            // 
            this.cbStyle.EditValue = "";
            this.cbStyle.Location = new System.Drawing.Point(237, 12);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbStyle.Properties.Items.AddRange(new object[] {
            "标准风格",
            "默认一",
            "默认二",
            "默认三",
            "默认四"});
            this.cbStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbStyle.Size = new System.Drawing.Size(99, 20);
            this.cbStyle.TabIndex = 1;
            this.cbStyle.Font = new System.Drawing.Font("微软雅黑", 9);
            this.cbStyle.SelectedIndexChanged += new System.EventHandler(this.cbStyle_SelectedIndexChanged);
            // 
            // lblStyle
            // 
            this.lblStyle.Location = new System.Drawing.Point(147, 15);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(84, 14);
            this.lblStyle.TabIndex = 0;
            this.lblStyle.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblStyle.Text = "预设置风格方案";
            // 
            // gcStyle
            // 
            this.gcStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcStyle.Location = new System.Drawing.Point(0, 42);
            this.gcStyle.MainView = this.gvStyle;
            this.gcStyle.Name = "gcStyle";
            this.gcStyle.Size = new System.Drawing.Size(383, 431);
            this.gcStyle.TabIndex = 2;
            this.gcStyle.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStyle});
            // 
            // gvStyle
            // 
            this.gvStyle.GridControl = this.gcStyle;
            this.gvStyle.Name = "gvStyle";
            this.gvStyle.OptionsView.ShowIndicator = false;
            // 
            // fontDialog1
            // 
            this.fontDialog1.Color = System.Drawing.SystemColors.ControlText;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.btnExit);
            this.panelControl3.Controls.Add(this.btnSave);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 473);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(591, 46);
            this.panelControl3.TabIndex = 3;
            this.panelControl3.Font = new System.Drawing.Font("微软雅黑", 9);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(495, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 28);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退出(&Q)";
            this.btnExit.Font = new System.Drawing.Font("微软雅黑", 9);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(406, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存(&U)";
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 9);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.groupBox3);
            this.panelControl2.Controls.Add(this.groupBox2);
            this.panelControl2.Controls.Add(this.groupBox1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(383, 42);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(208, 431);
            this.panelControl2.TabIndex = 4;
            this.panelControl2.Font = new System.Drawing.Font("微软雅黑", 9);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ckGridShow);
            this.groupBox3.Controls.Add(this.clGridColors);
            this.groupBox3.Controls.Add(this.lblGridColors);
            this.groupBox3.Controls.Add(this.clEvenColor);
            this.groupBox3.Controls.Add(this.clOddColor);
            this.groupBox3.Controls.Add(this.lblEvenColor);
            this.groupBox3.Controls.Add(this.lblOddColor);
            this.groupBox3.Location = new System.Drawing.Point(17, 268);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(181, 157);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "其他设定 ";
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 9);
            // 
            // ckGridShow
            // 
            this.ckGridShow.Location = new System.Drawing.Point(76, 132);
            this.ckGridShow.Name = "ckGridShow";
            this.ckGridShow.Properties.Caption = "网格显示";
            this.ckGridShow.Font = new System.Drawing.Font("微软雅黑", 9);
            this.ckGridShow.Size = new System.Drawing.Size(88, 19);
            this.ckGridShow.TabIndex = 7;
            this.ckGridShow.Click += new System.EventHandler(this.ckGridShow_Click);
            // 
            // clGridColors
            // 
            this.clGridColors.EditValue = System.Drawing.Color.Empty;
            this.clGridColors.Location = new System.Drawing.Point(78, 97);
            this.clGridColors.Name = "clGridColors";
            this.clGridColors.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clGridColors.Size = new System.Drawing.Size(86, 20);
            this.clGridColors.TabIndex = 6;
            this.clGridColors.EditValueChanged += new System.EventHandler(this.clGridColors_EditValueChanged);
            // 
            // lblGridColors
            // 
            this.lblGridColors.Location = new System.Drawing.Point(14, 99);
            this.lblGridColors.Name = "lblGridColors";
            this.lblGridColors.Size = new System.Drawing.Size(48, 14);
            this.lblGridColors.TabIndex = 5;
            this.lblGridColors.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblGridColors.Text = "网格颜色";
            // 
            // clEvenColor
            // 
            this.clEvenColor.EditValue = System.Drawing.Color.Empty;
            this.clEvenColor.Location = new System.Drawing.Point(78, 65);
            this.clEvenColor.Name = "clEvenColor";
            this.clEvenColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clEvenColor.Size = new System.Drawing.Size(86, 20);
            this.clEvenColor.TabIndex = 4;
            this.clEvenColor.EditValueChanged += new System.EventHandler(this.clEvenColor_EditValueChanged);
            // 
            // clOddColor
            // 
            this.clOddColor.EditValue = System.Drawing.Color.Empty;
            this.clOddColor.Location = new System.Drawing.Point(78, 33);
            this.clOddColor.Name = "clOddColor";
            this.clOddColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clOddColor.Size = new System.Drawing.Size(86, 20);
            this.clOddColor.TabIndex = 3;
            this.clOddColor.EditValueChanged += new System.EventHandler(this.clOddColor_EditValueChanged);
            // 
            // lblEvenColor
            // 
            this.lblEvenColor.Location = new System.Drawing.Point(14, 68);
            this.lblEvenColor.Name = "lblEvenColor";
            this.lblEvenColor.Size = new System.Drawing.Size(48, 14);
            this.lblEvenColor.TabIndex = 2;
            this.lblEvenColor.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblEvenColor.Text = "偶行颜色";
            // 
            // lblOddColor
            // 
            this.lblOddColor.Location = new System.Drawing.Point(14, 35);
            this.lblOddColor.Name = "lblOddColor";
            this.lblOddColor.Size = new System.Drawing.Size(48, 14);
            this.lblOddColor.TabIndex = 1;
            this.lblOddColor.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblOddColor.Text = "奇行颜色";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.clContentBackgroundColor);
            this.groupBox2.Controls.Add(this.clContentFontColor);
            this.groupBox2.Controls.Add(this.lblContentBackgroundColor);
            this.groupBox2.Controls.Add(this.lblContentFontColor);
            this.groupBox2.Controls.Add(this.btContentFont);
            this.groupBox2.Location = new System.Drawing.Point(17, 137);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(181, 118);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "内容设定 ";
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9);
            // 
            // clContentBackgroundColor
            // 
            this.clContentBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.clContentBackgroundColor.Location = new System.Drawing.Point(78, 91);
            this.clContentBackgroundColor.Name = "clContentBackgroundColor";
            this.clContentBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clContentBackgroundColor.Size = new System.Drawing.Size(86, 20);
            this.clContentBackgroundColor.TabIndex = 4;
            this.clContentBackgroundColor.EditValueChanged += new System.EventHandler(this.clContentBackgroundColor_EditValueChanged);
            // 
            // clContentFontColor
            // 
            this.clContentFontColor.EditValue = System.Drawing.Color.Empty;
            this.clContentFontColor.Location = new System.Drawing.Point(78, 62);
            this.clContentFontColor.Name = "clContentFontColor";
            this.clContentFontColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clContentFontColor.Size = new System.Drawing.Size(86, 20);
            this.clContentFontColor.TabIndex = 3;
            this.clContentFontColor.EditValueChanged += new System.EventHandler(this.clContentFontColor_EditValueChanged);
            // 
            // lblContentBackgroundColor
            // 
            this.lblContentBackgroundColor.Location = new System.Drawing.Point(14, 93);
            this.lblContentBackgroundColor.Name = "lblContentBackgroundColor";
            this.lblContentBackgroundColor.Size = new System.Drawing.Size(48, 14);
            this.lblContentBackgroundColor.TabIndex = 2;
            this.lblContentBackgroundColor.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblContentBackgroundColor.Text = "背景颜色";
            // 
            // lblContentFontColor
            // 
            this.lblContentFontColor.Location = new System.Drawing.Point(14, 67);
            this.lblContentFontColor.Name = "lblContentFontColor";
            this.lblContentFontColor.Size = new System.Drawing.Size(48, 14);
            this.lblContentFontColor.TabIndex = 1;
            this.lblContentFontColor.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblContentFontColor.Text = "字体颜色";
            // 
            // btContentFont
            // 
            this.btContentFont.Location = new System.Drawing.Point(14, 18);
            this.btContentFont.Name = "btContentFont";
            this.btContentFont.Size = new System.Drawing.Size(153, 33);
            this.btContentFont.TabIndex = 0;
            this.btContentFont.Text = "simpleButton2";
            this.btContentFont.Click += new System.EventHandler(this.btContentFont_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clBackgroundColor);
            this.groupBox1.Controls.Add(this.clTitleFontColor);
            this.groupBox1.Controls.Add(this.lblBackgroundColor);
            this.groupBox1.Controls.Add(this.lblTitleFontColor);
            this.groupBox1.Controls.Add(this.btTitleFont);
            this.groupBox1.Location = new System.Drawing.Point(17, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(181, 118);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "标题设定 ";
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9);
            // 
            // clBackgroundColor
            // 
            this.clBackgroundColor.EditValue = System.Drawing.Color.Empty;
            this.clBackgroundColor.Location = new System.Drawing.Point(78, 91);
            this.clBackgroundColor.Name = "clBackgroundColor";
            this.clBackgroundColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clBackgroundColor.Size = new System.Drawing.Size(86, 20);
            this.clBackgroundColor.TabIndex = 4;
            this.clBackgroundColor.EditValueChanged += new System.EventHandler(this.clBackgroundColor_EditValueChanged);
            // 
            // clTitleFontColor
            // 
            this.clTitleFontColor.EditValue = System.Drawing.Color.Empty;
            this.clTitleFontColor.Location = new System.Drawing.Point(78, 64);
            this.clTitleFontColor.Name = "clTitleFontColor";
            this.clTitleFontColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clTitleFontColor.Size = new System.Drawing.Size(86, 20);
            this.clTitleFontColor.TabIndex = 3;
            this.clTitleFontColor.EditValueChanged += new System.EventHandler(this.clTitleFontColor_EditValueChanged);
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.Location = new System.Drawing.Point(14, 93);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(48, 14);
            this.lblBackgroundColor.TabIndex = 2;
            this.lblBackgroundColor.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblBackgroundColor.Text = "背景颜色";
            // 
            // lblTitleFontColor
            // 
            this.lblTitleFontColor.Location = new System.Drawing.Point(14, 67);
            this.lblTitleFontColor.Name = "lblTitleFontColor";
            this.lblTitleFontColor.Size = new System.Drawing.Size(48, 14);
            this.lblTitleFontColor.TabIndex = 1;
            this.lblTitleFontColor.Font = new System.Drawing.Font("微软雅黑", 9);
            this.lblTitleFontColor.Text = "字体颜色";
            // 
            // btTitleFont
            // 
            this.btTitleFont.Location = new System.Drawing.Point(14, 18);
            this.btTitleFont.Name = "btTitleFont";
            this.btTitleFont.Size = new System.Drawing.Size(153, 33);
            this.btTitleFont.TabIndex = 0;
            this.btTitleFont.Text = "simpleButton1";
            this.btTitleFont.Click += new System.EventHandler(this.btTitleFont_Click);
            // 
            // Kn_ColumnStyle
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(591, 519);
            this.Controls.Add(this.gcStyle);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Kn_ColumnStyle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "列表风格设置";
            this.Load += new System.EventHandler(this.Kn_ColumnStyle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ckGridShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clGridColors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clEvenColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clOddColor.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clContentBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clContentFontColor.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clBackgroundColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clTitleFontColor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
