/*
 * Shows a modal editor for the grid appearance section of a PlugInConfig, with a small sample grid
 * that previews each change. The constructor copies the caller's config, and every edit is written
 * into that copy as a string. Each change handler writes into the copy and then calls BindSource,
 * which passes the whole copy to set_Grid for the preview and refreshes the editors. Choosing a
 * preset replaces whole style sections with those of a config file read at load time. After an OK
 * result the caller reads plugInConfig and updateAll.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using LorsaTra.Properties;

namespace LorsaTra.Module.Grid.ConfigForm {
    public partial class FrmStyleConfig : Form {
        /// <summary>
        /// Holds the object returned by Copy() on the constructor argument, so edits stay out of
        /// the passed instance. The caller reads it back after the dialog returns OK.
        /// </summary>
        public PlugInConfig plugInConfig;
        /// <summary>
        /// Set only in btnConfirm_Click from the "apply to all grids" check box; a cancelled dialog
        /// leaves it false.
        /// </summary>
        public bool updateAll = false;
        /// <summary>
        /// Preset configs keyed by SubGridView.DisplayName. StyleCombobox lists the same keys in
        /// insertion order, so every list entry resolves here.
        /// </summary>
        private Dictionary<string, PlugInConfig> defaultStyles = new Dictionary<string, PlugInConfig>(); //默认样式集合
        /// <summary>
        /// Only copies the config. Files and grid binding wait for the Load event, so a handle-less
        /// form does no I/O.
        /// </summary>
        public FrmStyleConfig(PlugInConfig _plugInConfig) {
            InitializeComponent();
            plugInConfig = _plugInConfig.Copy();
        }


        /// <summary>
        /// Replaces the designer captions of the content group, the other-settings group, their
        /// labels, the check boxes and the two buttons with resource strings.
        /// </summary>
        private void InitControlText() {
            label1.Text = Resources.ConfigSet_StyleConfig_Preset;
            groupBox2.Text = Resources.ConfigSet_StyleConfig_ContentSet;
            groupBox3.Text = Resources.ConfigSet_StyleConfig_OtherSet;
            label4.Text = Resources.ConfigSet_StyleConfig_Content_BackColor;
            label5.Text = Resources.ConfigSet_StyleConfig_Content_FontColor;
            label6.Text = Resources.ConfigSet_StyleConfig_Other_OddColor;
            label7.Text = Resources.ConfigSet_StyleConfig_Other_EvenColor;
            label8.Text = Resources.ConfigSet_StyleConfig_Other_GridColor;
            ShowLinecheckBox.Text = Resources.ConfigSet_StyleConfig_Other_ShowGrid;
            cbAllGird.Text = Resources.ConfigSet_StyleConfig_UseAll;
            btnConfirm.Text = Resources.Control_Text_Param_Btn4;
            btnCancel.Text = Resources.Control_Text_Param_Btn5;
        }
        /// <summary>
        /// Sets the title to the resource caption followed by the config's display name in
        /// brackets, then loads the presets, fills the sample table and applies the current config.
        /// </summary>
        private void FrmStyleConfig_Load(object sender, EventArgs e) {
            Text = Resources.ConfigSet_StyleConfig + " [" + plugInConfig.SubGridView.DisplayName + "]";
            // A missing preset folder leaves the combo box empty and the dialog still usable.
            // Every file in the folder is read as a PlugInConfig XML file. If two files share a
            // DisplayName, the first one found stays and later ones are skipped.
            if (Directory.Exists(Resources.DefaultConfigPath)) {
                foreach (var item in Directory.GetFiles(Resources.DefaultConfigPath)) {
                    var styleConfig = XmlHelper.XmlDeserializeFromFile<PlugInConfig>(item);
                    if (defaultStyles.ContainsKey(styleConfig.SubGridView.DisplayName)) { continue; }
                    defaultStyles.Add(styleConfig.SubGridView.DisplayName, styleConfig);
                    StyleCombobox.Items.Add(styleConfig.SubGridView.DisplayName);
                }
            }
            // Preview data only: three text columns named from resources and seven rows. Row i
            // holds 1000+i, 2000+i and 3000+i, so row 0 is "1000","2000","3000" and row 6 is
            // "1006","2006","3006".
            var dt = new DataTable();
            dt.Columns.Add(Resources.ConfigSet_Dome1);
            dt.Columns.Add(Resources.ConfigSet_Dome2);
            dt.Columns.Add(Resources.ConfigSet_Dome3);
            for (int i = 0; i < 7; i++) {
                dt.Rows.Add(new string[] { (1000 + i).ToString(), (2000 + i).ToString(), (3000 + i).ToString() });
            }
            // The data must be bound before BindSource so the preview draws the odd/even row
            // colours on real rows.
            gridStyleConfig.DataSource = dt;
            BindSource();
        }

        /// <summary>
        /// Pushes the whole working copy to the preview grid, then shows the same values in the
        /// editors. Colour strings go through FuncHelper.getColor with a fallback colour, and the
        /// show-lines flag goes through getBool.
        /// </summary>
        private void BindSource() {
            set_Grid(gridStyleConfig, gridView, plugInConfig);
            // Button caption is the font name followed by the size in full-width brackets. A
            // FontName of X with FontSize "10.5" reads X（10.5）.
            btnHeaderFont.Text = plugInConfig.SubGridView.HeaderStyle.FontName + "（" + plugInConfig.SubGridView.HeaderStyle.FontSize + "）";
            HeaderForecolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.HeaderStyle.ForeColor, Color.Black);
            HeaderBackcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.HeaderStyle.BackColor, Color.Black);

            btnContentFont.Text = plugInConfig.SubGridView.ContentStyle.FontName + "（" + plugInConfig.SubGridView.ContentStyle.FontSize + "）";
            ContentForecolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.ContentStyle.ForeColor, Color.Black);
            ContentBackcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.ContentStyle.BackColor, Color.Black);


            // Fallback colours here are White, while set_Grid falls back to Gray for the even-row
            // colour and Blue for the grid lines, so an unparsable value can look different in the
            // editor and in the preview.
            OddRowcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.Other.OddRowColor, Color.White);
            EvenRowcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.Other.EvenRowColor, Color.White);
            GridLinecolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.Other.GridLineColor, Color.White);
            ShowLinecheckBox.Checked = FuncHelper.getBool(plugInConfig.SubGridView.Other.ShowGridLine);

        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it. Nothing is written back,
        /// so the caller's original config is left as it was.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Captures the check box before closing because the caller reads updateAll only after the
        /// dialog returns.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e) {
            updateAll = cbAllGird.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the font dialog with the current content font. A FontSize that does not parse
        /// gives way to the Resources.FontSize value passed to getFont.
        /// </summary>
        private void btnContentFont_Click(object sender, EventArgs e) {
            var fontDialog = new FontDialog();
            fontDialog.Font = FuncHelper.getFont(plugInConfig.SubGridView.ContentStyle.FontName, plugInConfig.SubGridView.ContentStyle.FontSize, Resources.FontSize, plugInConfig.SubGridView.ContentStyle.IsBold, plugInConfig.SubGridView.ContentStyle.IsItalic, plugInConfig.SubGridView.ContentStyle.IsStriteout, plugInConfig.SubGridView.ContentStyle.IsUnderline);
            if (fontDialog.ShowDialog() == DialogResult.OK) {
                // Style flags are stored as bool.ToString() text ("True"/"False"), the form that
                // getFont and getBool read back.
                plugInConfig.SubGridView.ContentStyle.FontName = fontDialog.Font.Name;
                plugInConfig.SubGridView.ContentStyle.FontSize = fontDialog.Font.Size.ToString();
                plugInConfig.SubGridView.ContentStyle.IsBold = fontDialog.Font.Bold.ToString();
                plugInConfig.SubGridView.ContentStyle.IsItalic = fontDialog.Font.Italic.ToString();
                plugInConfig.SubGridView.ContentStyle.IsStriteout = fontDialog.Font.Strikeout.ToString();
                plugInConfig.SubGridView.ContentStyle.IsUnderline = fontDialog.Font.Underline.ToString();
                // Only the name and size are copied into the selected-row style. set_Grid always
                // builds the focused-row font with all style flags "False", so a bold content font
                // shows as regular on the focused row.
                plugInConfig.SubGridView.RowSelectedStyle.FontName = fontDialog.Font.Name;
                plugInConfig.SubGridView.RowSelectedStyle.FontSize = fontDialog.Font.Size.ToString();
            }
            // Runs whether the dialog was accepted or cancelled; after a cancel it just redraws
            // unchanged values.
            BindSource();
        }

        private void ContentForecolorEdit_EditValueChanged(object sender, EventArgs e) {
            // Colours are kept as the decimal text of ToArgb(). Opaque red, 0xFFFF0000, is stored
            // as "-65536", white as "-1" and black as "-16777216".
            plugInConfig.SubGridView.ContentStyle.ForeColor = ContentForecolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void ContentBackcolorEdit_EditValueChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.ContentStyle.BackColor = ContentBackcolorEdit.Color.ToArgb().ToString();
            // BackColor2 gets the same value, so the gradient that set_Grid applies to the empty
            // area runs between two equal colours and draws flat.
            plugInConfig.SubGridView.ContentStyle.BackColor2 = ContentBackcolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        /// <summary>
        /// Writes the odd-row colour. set_Grid always enables odd/even row appearance, so the value
        /// shows in the preview straight away.
        /// </summary>
        private void OddRowcolorEdit_EditValueChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.Other.OddRowColor = OddRowcolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void EvenRowcolorEdit_EditValueChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.Other.EvenRowColor = EvenRowcolorEdit.Color.ToArgb().ToString();
            BindSource();

        }

        /// <summary>
        /// The line colour is stored even while grid lines are off. set_Grid ignores it and draws
        /// Transparent lines until ShowGridLine is "True" again.
        /// </summary>
        private void GridLinecolorEdit_EditValueChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.Other.GridLineColor = GridLinecolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        /// <summary>
        /// Stores "True" or "False" for getBool to read. BindSource then sets Checked to the same
        /// value.
        /// </summary>
        private void ShowLinecheckBox_CheckedChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.Other.ShowGridLine = ShowLinecheckBox.Checked.ToString();
            BindSource();
        }

        /// <summary>
        /// Copies seven SubGridView sections from the chosen preset. Skin, the view name, IsShow
        /// and DisplayName keep their current values. DropDownList style means Text is always one
        /// of the keys added at load, so the lookup finds an entry.
        /// </summary>
        private void StyleCombobox_SelectedIndexChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.ContentStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.ContentStyle;
            plugInConfig.SubGridView.FooterPanel = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.FooterPanel;
            plugInConfig.SubGridView.GridParam = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.GridParam;
            plugInConfig.SubGridView.HeaderStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.HeaderStyle;
            plugInConfig.SubGridView.Other = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.Other;
            plugInConfig.SubGridView.RowHideSelectedStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.RowHideSelectedStyle;
            plugInConfig.SubGridView.RowSelectedStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.RowSelectedStyle;
            BindSource();
        }

        /// <summary>
        /// Applies a config to any grid control and view, not only this form's preview. Enum values
        /// are stored as member names and read with Enum.Parse, which throws for a name that is not
        /// a member of the enum.
        /// </summary>
        public void set_Grid(GridControl gControl, GridView gView, PlugInConfig pluginConfig) {
            // When IsShow is false, the view is detached from the control and the grid shows no
            // rows, though the view's properties are still set below.
            if (FuncHelper.getBool(pluginConfig.SubGridView.IsShow))
                gControl.MainView = gView;
            else
                gControl.MainView = null;

            #region 皮肤设置
            gControl.LookAndFeel.SkinName = pluginConfig.Skin.SkinName;
            gControl.LookAndFeel.Style = (LookAndFeelStyle)Enum.Parse(typeof(LookAndFeelStyle), pluginConfig.Skin.Style);
            gControl.LookAndFeel.UseDefaultLookAndFeel = FuncHelper.getBool(pluginConfig.Skin.UseDefault);
            #endregion

            #region 基础属性
            gView.Name = pluginConfig.SubGridView.Name;
            gView.FocusRectStyle = (DrawFocusRectStyle)Enum.Parse(typeof(DrawFocusRectStyle), pluginConfig.SubGridView.GridParam.FocusRectStyle);
            gView.OptionsBehavior.Editable = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.Editable);
            gView.OptionsSelection.EnableAppearanceFocusedCell = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableAppearanceFocusedCell);
            gView.OptionsCustomization.AllowSort = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.AllowSort);
            gView.OptionsCustomization.AllowColumnMoving = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.AllowColumnMoving);
            gView.OptionsView.ColumnAutoWidth = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ColumnAutoWidth);
            gView.OptionsMenu.EnableColumnMenu = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableColumnMenu);
            gView.Appearance.FixedLine.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.GridParam.FixedLineColor, Color.Black);
            // Fallbacks of 1 for the fixed-line width and 25 for the row height apply when the
            // stored number cannot be read.
            gView.FixedLineWidth = FuncHelper.getNumber(pluginConfig.SubGridView.GridParam.FixedLineWidth, 1);
            gView.RowHeight = FuncHelper.getNumber(pluginConfig.SubGridView.GridParam.RowHeight, 25);
            gView.OptionsView.ShowGroupPanel = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowGroupPanel);
            gView.OptionsView.ShowIndicator = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowIndicator);

            #endregion

            #region 内容

            gView.Appearance.Row.Font = FuncHelper.getFont(pluginConfig.SubGridView.ContentStyle.FontName, pluginConfig.SubGridView.ContentStyle.FontSize, Resources.FontSize, pluginConfig.SubGridView.ContentStyle.IsBold, pluginConfig.SubGridView.ContentStyle.IsItalic, pluginConfig.SubGridView.ContentStyle.IsStriteout, pluginConfig.SubGridView.ContentStyle.IsUnderline);
            gView.Appearance.Row.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, Color.Black);
            // The content background goes to the Empty appearance, which paints the area below the
            // last row. Row backgrounds come from the odd/even colours further down.
            gView.Appearance.Empty.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor, Color.White);
            gView.Appearance.Empty.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor2, Color.White);
            gView.Appearance.Empty.GradientMode = (LinearGradientMode)Enum.Parse(typeof(LinearGradientMode), pluginConfig.SubGridView.ContentStyle.GradientMode);
            #endregion

            #region 标题
            gView.Appearance.HeaderPanel.Font = FuncHelper.getFont(pluginConfig.SubGridView.HeaderStyle.FontName, pluginConfig.SubGridView.HeaderStyle.FontSize, Resources.FontSize, pluginConfig.SubGridView.HeaderStyle.IsBold, pluginConfig.SubGridView.HeaderStyle.IsItalic, pluginConfig.SubGridView.HeaderStyle.IsStriteout, pluginConfig.SubGridView.HeaderStyle.IsUnderline);
            gView.Appearance.HeaderPanel.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.ForeColor, Color.Black);
            gView.Appearance.HeaderPanel.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor, Color.White);
            gView.Appearance.HeaderPanel.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor2, Color.White);
            gView.Appearance.HeaderPanel.GradientMode = (LinearGradientMode)Enum.Parse(typeof(LinearGradientMode), pluginConfig.SubGridView.HeaderStyle.GradientMode);
            #endregion

            #region 脚注
            gView.OptionsView.ShowFooter = FuncHelper.getBool(pluginConfig.SubGridView.FooterPanel.ShowFooter);
            // Footer text is always regular: the four style flags are passed as the literal
            // "False", whatever the footer section holds.
            gView.Appearance.FooterPanel.Font = FuncHelper.getFont(pluginConfig.SubGridView.FooterPanel.FontName, pluginConfig.SubGridView.FooterPanel.FontSize, Resources.FontSize, "False", "False", "False", "False");
            gView.Appearance.FooterPanel.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.ForeColor, Color.Black);
            gView.Appearance.FooterPanel.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor, Color.White);
            gView.Appearance.FooterPanel.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor2, Color.White);
            gView.Appearance.FooterPanel.TextOptions.HAlignment = (HorzAlignment)Enum.Parse(typeof(HorzAlignment), pluginConfig.SubGridView.FooterPanel.HAlignment);
            gView.Appearance.FooterPanel.GradientMode = (LinearGradientMode)Enum.Parse(typeof(LinearGradientMode), pluginConfig.SubGridView.FooterPanel.GradientMode);
            #endregion

            #region 其他
            // Both flags are forced on so the OddRow and EvenRow colours below always take effect.
            gView.OptionsView.EnableAppearanceOddRow = true;
            gView.OptionsView.EnableAppearanceEvenRow = true;
            gView.Appearance.OddRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.Other.OddRowColor, Color.White);
            gView.Appearance.EvenRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.Other.EvenRowColor, Color.Gray);
            // When lines are hidden, both directions get Color.Transparent instead of a colour.
            // Blue is the fallback only while lines are shown.
            gView.Appearance.VertLine.BackColor = FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine) ? FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, Color.Blue) : Color.Transparent;
            gView.Appearance.HorzLine.BackColor = FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine) ? FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, Color.Blue) : Color.Transparent;

            #endregion

            #region 行选中样式
            gView.Appearance.FocusedRow.Font = FuncHelper.getFont(pluginConfig.SubGridView.RowSelectedStyle.FontName, pluginConfig.SubGridView.RowSelectedStyle.FontSize, Resources.FontSize, "False", "False", "False", "False");
            gView.Appearance.FocusedRow.GradientMode = (LinearGradientMode)Enum.Parse(typeof(LinearGradientMode), pluginConfig.SubGridView.RowSelectedStyle.GradientMode);
            gView.Appearance.FocusedRow.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.ForeColor, Color.Black);
            gView.Appearance.FocusedRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor, Color.White);
            gView.Appearance.FocusedRow.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor2, Color.White);
 
            // Colours a selected row when the grid does not have focus. This section stores only
            // foreground and background colours, so no font is applied here.
            gView.Appearance.HideSelectionRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.RowHideSelectedStyle.BackColor, Color.White);
            gView.Appearance.HideSelectionRow.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.RowHideSelectedStyle.ForeColor, Color.Black);
            #endregion
        }

        /// <summary>
        /// Same flow as btnContentFont_Click, except that the selected-row style is not touched
        /// here.
        /// </summary>
        private void btnHeaderFont_Click(object sender, EventArgs e) {
            var fontDialog = new FontDialog();
            fontDialog.Font = FuncHelper.getFont(plugInConfig.SubGridView.HeaderStyle.FontName, plugInConfig.SubGridView.HeaderStyle.FontSize, Resources.FontSize, plugInConfig.SubGridView.HeaderStyle.IsBold, plugInConfig.SubGridView.HeaderStyle.IsItalic, plugInConfig.SubGridView.HeaderStyle.IsStriteout, plugInConfig.SubGridView.HeaderStyle.IsUnderline);
            if (fontDialog.ShowDialog() == DialogResult.OK) {
                plugInConfig.SubGridView.HeaderStyle.FontName = fontDialog.Font.Name;
                plugInConfig.SubGridView.HeaderStyle.FontSize = fontDialog.Font.Size.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsBold = fontDialog.Font.Bold.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsItalic = fontDialog.Font.Italic.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsStriteout = fontDialog.Font.Strikeout.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsUnderline = fontDialog.Font.Underline.ToString();
            }
            BindSource();
        }

        /// <summary>
        /// Header text colour goes into HeaderStyle.ForeColor, which set_Grid applies to the header
        /// panel.
        /// </summary>
        private void HeaderForecolorEdit_EditValueChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.HeaderStyle.ForeColor = HeaderForecolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        /// <summary>
        /// Sets BackColor2 together with BackColor, so the header gradient from the stored
        /// GradientMode draws as one colour.
        /// </summary>
        private void HeaderBackcolorEdit_EditValueChanged(object sender, EventArgs e) {
            plugInConfig.SubGridView.HeaderStyle.BackColor = HeaderBackcolorEdit.Color.ToArgb().ToString();
            plugInConfig.SubGridView.HeaderStyle.BackColor2 = HeaderBackcolorEdit.Color.ToArgb().ToString();

            BindSource();
        }

       
    }
}
