/*
 * A modal dialog for editing the appearance of one grid view and its up, down and change colours,
 * with a live preview. The constructor stores copies of the two configuration objects, and every
 * editor handler writes straight into those copies. A handler on a plugInConfig value then calls
 * BindSource, which runs set_Grid on the preview grid and reloads every editor from the config. A
 * handler on a market colour refills the sample table, so the grid repaints and
 * gridview_CustomDrawCell reads the new colour. On load, preset styles are read from XML files and
 * listed in the combo box; picking one copies its sections over the current config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using System.IO;
using LorsaTra;
using LorsaTra.Module.Grid;
using IxveVan.Properties;

namespace IxveVan
{
    public partial class FrmStyleConfig : Form
    {
        /// <summary>
        /// Sample data shown in the preview grid; its three columns are named by resource strings,
        /// and those same strings are the field names gridview_CustomDrawCell compares against.
        /// </summary>
        DataTable dtSource = new DataTable();
        /// <summary>
        /// Working copy of the grid style; because the dialog edits this field, the caller can read
        /// it after an OK result to get the edited style.
        /// </summary>
        public PlugInConfig plugInConfig;
        public MarketDataConfig marketDataConfig;
        /// <summary>
        /// Preset styles keyed by SubGridView.DisplayName, the same text that is added to
        /// StyleCombobox, so the combo's Text serves as the lookup key.
        /// </summary>
        Dictionary<string, PlugInConfig> defaultStyles = new Dictionary<string, PlugInConfig>();
        /// <summary>
        /// Holds the same keys as defaultStyles, so a key that exists in one always exists in the
        /// other; the value is null when a preset has no _Assist.xml companion file.
        /// </summary>
        Dictionary<string, MarketDataConfig> defaultMarketConfigs = new Dictionary<string, MarketDataConfig>();
        public bool updateAll = false;
        /// <summary>
        /// The constructor works on the results of Copy() rather than on the passed objects, so the
        /// handlers' live edits act on this form's own fields, and the caller can decide from
        /// DialogResult whether to take them.
        /// </summary>
        public FrmStyleConfig(PlugInConfig _plugInConfig, MarketDataConfig _marketDataConfig)
        {
            InitializeComponent();
            plugInConfig = _plugInConfig.Copy();
            marketDataConfig = _marketDataConfig.Copy();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings for the content group, the
        /// other-settings group, their labels and the two buttons; the header and change-colour
        /// groups keep their designer text.
        /// </summary>
        void InitControlText()
        {
            label1.Text = Resources.ConfigSet_StyleConfig_Preset;
            groupBox2.Text = Resources.ConfigSet_StyleConfig_ContentSet;
            groupBox3.Text = Resources.ConfigSet_StyleConfig_OtherSet;

            label4.Text = Resources.ConfigSet_StyleConfig_Content_BackColor;
            label5.Text = Resources.ConfigSet_StyleConfig_Content_FontColor;
            label6.Text = Resources.ConfigSet_StyleConfig_Other_OddColor;
            label7.Text = Resources.ConfigSet_StyleConfig_Other_EvenColor;
            label8.Text = Resources.ConfigSet_StyleConfig_Other_GridColor;
            ShowLinecheckBox.Text = Resources.ConfigSet_StyleConfig_Other_ShowGrid;
            btnConfirm.Text = Resources.Control_Text_Param_Btn4;
            btnCancel.Text = Resources.Control_Text_Param_Btn5;
        }

        private void FrmStyleConfig_Load(object sender, EventArgs e)
        {
            // The window title is the resource caption followed by the display name of the grid
            // being edited, in square brackets.
            this.Text = Resources.ConfigSet_StyleConfig + " [" + plugInConfig.SubGridView.DisplayName + "]";

            // When the preset folder is absent, no presets load, the combo box stays empty, and
            // only the current style is shown.
            if (Directory.Exists(Resources.DefaultConfigPath))
            {
                foreach (var path in Directory.GetFiles(Resources.DefaultConfigPath))
                {
                    // Each file in the folder is tried as a PlugInConfig, and a null result is
                    // skipped; the _Assist.xml companion files sit in the same folder, so they
                    // pass through this loop as well.
                    var Style = XmlHelper.XmlDeserializeFromFile<PlugInConfig>(path);
                    // Only the first file seen for a given display name is kept, in the order
                    // Directory.GetFiles returns them; later files with the same name are ignored,
                    // so a name is never added twice.
                    if (Style != null && !defaultStyles.ContainsKey(Style.SubGridView.DisplayName))
                    {
                        defaultStyles.Add(Style.SubGridView.DisplayName, Style);
                        // The companion market file is found through SubGridView.Name, not
                        // DisplayName, e.g. Name "Quote" gives "Quote_Assist.xml".
                        if (File.Exists(Resources.DefaultConfigPath + "/" + Style.SubGridView.Name + "_Assist.xml"))
                        {
                            var marketConfig = XmlHelper.XmlDeserializeFromFile<MarketDataConfig>(Resources.DefaultConfigPath + "\\" + Style.SubGridView.Name + "_Assist.xml");
                            defaultMarketConfigs.Add(Style.SubGridView.DisplayName, marketConfig);
                        }
                        else
                        {
                            // A null entry is stored so the lookup in
                            // StyleCombobox_SelectedIndexChanged finds the key and can skip the
                            // market colours instead of failing.
                            defaultMarketConfigs.Add(Style.SubGridView.DisplayName, null);
                        }
                        // The item is added only after both dictionaries have their entry, so any
                        // name the user can pick has a key in each.
                        StyleCombobox.Items.Add(Style.SubGridView.DisplayName);
                    }
                }
            }

            //填充表格数据
            dtSource.Columns.Add(Resources.ConfigSet_Dome1);
            // The columns must be added before NewMethod fills rows, because ItemArray needs
            // exactly three columns.
            dtSource.Columns.Add(Resources.ConfigSet_Dome2);
            dtSource.Columns.Add(Resources.ConfigSet_Dome3);
            NewMethod(dtSource);
            // The table is bound once here; later refills by NewMethod change its rows in place,
            // which makes the bound grid redraw.
            gridStyleConfig.DataSource = dtSource;
            // BindSource runs after the data is bound, so set_Grid styles a grid that already has
            // its columns and rows.
            BindSource();
        }

        /// <summary>
        /// Refills the sample table with seven fixed rows; e.g. j = 3 gives "1003", "2003", "3003".
        /// The values never change, so a refill serves only to make the grid repaint after a market
        /// colour edit.
        /// </summary>
        private static void NewMethod(DataTable dtSource)
        {
            // Clearing first keeps the table at seven rows however many times the colour handlers
            // call this.
            dtSource.Rows.Clear();
            for (int j = 0; j < 7; j++)
            {
                DataRow row = dtSource.NewRow();
                row.ItemArray = new object[] { (1000 + j).ToString(), (2000 + j).ToString(), (3000 + j).ToString() };
                dtSource.Rows.Add(row);
            }
        }

        /// <summary>
        /// Colours chosen sample cells by row handle and column, so the preview shows the up, down
        /// and change colours; the branches are checked in order, and only the first match applies
        /// to a cell.
        /// </summary>
        void gridview_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Up colour cells: column one at rows 1, 4 and 6, and column three at rows 2 and 5.
            // Red is passed to getColor as the second argument.
            if ((e.RowHandle == 1 && e.Column.FieldName == Resources.ConfigSet_Dome1) || 
                (e.RowHandle == 4 && e.Column.FieldName == Resources.ConfigSet_Dome1) || 
                (e.RowHandle == 6 && e.Column.FieldName == Resources.ConfigSet_Dome1) || 
                (e.RowHandle == 2 && e.Column.FieldName == Resources.ConfigSet_Dome3) || 
                (e.RowHandle == 5 && e.Column.FieldName == Resources.ConfigSet_Dome3))
            {
                // Only ForeColor is set here, so these cells keep the row background from the odd
                // and even row appearance.
                e.Appearance.ForeColor = FuncHelper.getColor(marketDataConfig.UpColor, Color.Red);
            }
            else if ((e.RowHandle == 2 && e.Column.FieldName == Resources.ConfigSet_Dome2) || 
                (e.RowHandle == 3 && e.Column.FieldName == Resources.ConfigSet_Dome1) || 
                (e.RowHandle == 5 && e.Column.FieldName == Resources.ConfigSet_Dome3) || 
                (e.RowHandle == 6 && e.Column.FieldName == Resources.ConfigSet_Dome3) || 
                (e.RowHandle == 2 && e.Column.FieldName == Resources.ConfigSet_Dome2))
            {
                // Row 5 of column three also appears in this condition, but the up branch above
                // has already matched that cell, so it is drawn in the up colour.
                e.Appearance.ForeColor = FuncHelper.getColor(marketDataConfig.DownColor, Color.Green);
            }
            else if ((e.RowHandle == 3 && e.Column.FieldName == Resources.ConfigSet_Dome2))
            {
                // ChangeValue "0" means text highlighting and any other value means background
                // highlighting, the same encoding rb_CheckedChanged writes; e.g. "1" colours the
                // background of the cell at row 3, column two.
                if (marketDataConfig.ChangeValue == "0")
                    e.Appearance.ForeColor = FuncHelper.getColor(marketDataConfig.ChangeColor, Color.White);
                else
                    e.Appearance.BackColor = FuncHelper.getColor(marketDataConfig.ChangeColor, Color.White);
            }
        }

        /// <summary>
        /// Pushes the whole working style into the preview grid and then reloads every editor from
        /// the config, so after any edit the controls and the preview show the same stored values.
        /// </summary>
        void BindSource()
        {
            // set_Grid runs first, so the preview is restyled before the editor colours are
            // reloaded.
            set_Grid(gridStyleConfig, gridView, plugInConfig);
            // The button caption shows the font as name plus size in full-width parentheses, e.g.
            // FontName "X" and FontSize "9" give "X（9）".
            btnContentFont.Text = plugInConfig.SubGridView.ContentStyle.FontName + "（" + plugInConfig.SubGridView.ContentStyle.FontSize + "）";
            ContentForecolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.ContentStyle.ForeColor, Color.Black);
            ContentBackcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.ContentStyle.BackColor, Color.Black);
            btnHeaderFont.Text = plugInConfig.SubGridView.HeaderStyle.FontName + "（" + plugInConfig.SubGridView.HeaderStyle.FontSize + "）";
            HeaderForecolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.HeaderStyle.ForeColor, Color.Black);
            HeaderBackcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.HeaderStyle.BackColor, Color.Black);
            ceUpColor.Color = FuncHelper.getColor(marketDataConfig.UpColor, Color.Black);
            ceDownColor.Color = FuncHelper.getColor(marketDataConfig.DownColor, Color.Black);
            ceChangeColor.Color = FuncHelper.getColor(marketDataConfig.ChangeColor, Color.Black);
            // The two radio buttons are set from the same ChangeValue test, so exactly one is
            // checked: "0" checks the text option, and anything else checks the background option.
            rbTextHighlight.Checked = marketDataConfig.ChangeValue == "0" ? true : false;
            rbBackHighlight.Checked = marketDataConfig.ChangeValue == "0" ? false : true;
            OddRowcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.Other.OddRowColor, Color.White);
            EvenRowcolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.Other.EvenRowColor, Color.White);
            GridLinecolorEdit.Color = FuncHelper.getColor(plugInConfig.SubGridView.Other.GridLineColor, Color.White);
            // The grid-line checkbox follows ShowGridLine, which is stored as a string and read
            // through getBool.
            ShowLinecheckBox.Checked = FuncHelper.getBool(plugInConfig.SubGridView.Other.ShowGridLine);
            ceFocusStart.Color = FuncHelper.getColor(plugInConfig.SubGridView.RowSelectedStyle.BackColor, Color.White);
            ceFocusEnd.Color = FuncHelper.getColor(plugInConfig.SubGridView.RowSelectedStyle.BackColor2, Color.White);
            ceFocusLose.Color = FuncHelper.getColor(plugInConfig.SubGridView.RowHideSelectedStyle.BackColor, Color.White);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it; the working copies are left
            // as they are, and the caller decides from the result whether to use them.
            DialogResult = DialogResult.Cancel;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Closing with OK is the signal for the caller to read plugInConfig and
            // marketDataConfig, which already hold every edit made in the dialog.
            DialogResult = DialogResult.OK;
        }

        private void btnContentFont_Click(object sender, EventArgs e)
        {
            // The dialog opens with the current content font, built from the stored name, size,
            // Resources.FontSize and four style flags.
            var fontDlg = new FontDialog();
            fontDlg.Font = FuncHelper.getFont(plugInConfig.SubGridView.ContentStyle.FontName, plugInConfig.SubGridView.ContentStyle.FontSize, Resources.FontSize, plugInConfig.SubGridView.ContentStyle.IsBold, plugInConfig.SubGridView.ContentStyle.IsItalic, plugInConfig.SubGridView.ContentStyle.IsStriteout, plugInConfig.SubGridView.ContentStyle.IsUnderline);
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                plugInConfig.SubGridView.ContentStyle.FontName = fontDlg.Font.Name;
                // Size and style flags are stored as strings, e.g. a 10.5 point bold font stores
                // "10.5" and "True", matching the string form set_Grid reads back through getFont.
                plugInConfig.SubGridView.ContentStyle.FontSize = fontDlg.Font.Size.ToString();
                plugInConfig.SubGridView.ContentStyle.IsBold = fontDlg.Font.Bold.ToString();
                plugInConfig.SubGridView.ContentStyle.IsItalic = fontDlg.Font.Italic.ToString();
                plugInConfig.SubGridView.ContentStyle.IsStriteout = fontDlg.Font.Strikeout.ToString();
                plugInConfig.SubGridView.ContentStyle.IsUnderline = fontDlg.Font.Underline.ToString();
                // The focused-row style takes the same font name and size, so the focused row
                // keeps the content font.
                plugInConfig.SubGridView.RowSelectedStyle.FontName = fontDlg.Font.Name;
                plugInConfig.SubGridView.RowSelectedStyle.FontSize = fontDlg.Font.Size.ToString();
            }
            // BindSource runs even when the dialog is cancelled, which only redraws the unchanged
            // values.
            BindSource();
        }

        private void ContentForecolorEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Colours are stored as the decimal of the signed 32-bit ARGB value, e.g. opaque red
            // 0xFFFF0000 becomes "-65536".
            plugInConfig.SubGridView.ContentStyle.ForeColor = ContentForecolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void ContentBackcolorEdit_EditValueChanged(object sender, EventArgs e)
        {
            plugInConfig.SubGridView.ContentStyle.BackColor = ContentBackcolorEdit.Color.ToArgb().ToString();
            // Both gradient ends get the same colour, so the content background is drawn as one
            // flat colour whatever its GradientMode.
            plugInConfig.SubGridView.ContentStyle.BackColor2 = ContentBackcolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void OddRowcolorEdit_EditValueChanged(object sender, EventArgs e)
        {
            plugInConfig.SubGridView.Other.OddRowColor = OddRowcolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void EvenRowcolorEdit_EditValueChanged(object sender, EventArgs e)
        {
            plugInConfig.SubGridView.Other.EvenRowColor = EvenRowcolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void HeaderForecolorEdit_EditValueChanged(object sender, EventArgs e)
        {
            plugInConfig.SubGridView.HeaderStyle.ForeColor = HeaderForecolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void HeaderBackcolorEdit_EditValueChanged(object sender, EventArgs e)
        {
            plugInConfig.SubGridView.HeaderStyle.BackColor = HeaderBackcolorEdit.Color.ToArgb().ToString();
            // As for the content, both header gradient ends are set equal, which gives a flat
            // header background.
            plugInConfig.SubGridView.HeaderStyle.BackColor2 = HeaderBackcolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void ceUpColor_EditValueChanged(object sender, EventArgs e)
        {
            // Market colours are not applied by set_Grid, so instead of BindSource this refills
            // the sample rows, and the repaint runs gridview_CustomDrawCell with the new colour.
            marketDataConfig.UpColor = ceUpColor.Color.ToArgb().ToString();
            NewMethod(dtSource);
        }

        private void ceDownColor_EditValueChanged(object sender, EventArgs e)
        {
            marketDataConfig.DownColor = ceDownColor.Color.ToArgb().ToString();
            NewMethod(dtSource);
        }

        private void ceChangeColor_EditValueChanged(object sender, EventArgs e)
        {
            marketDataConfig.ChangeColor = ceChangeColor.Color.ToArgb().ToString();
            NewMethod(dtSource);
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so one click can run it twice, once for each
            // button's change; each run derives the same value from rbTextHighlight, so the result
            // does not depend on the order.
            marketDataConfig.ChangeValue = rbTextHighlight.Checked ? "0" : "1";
            NewMethod(dtSource);
        }

        private void btnHeaderFont_Click(object sender, EventArgs e)
        {
            var fontDlg = new FontDialog();
            fontDlg.Font = FuncHelper.getFont(plugInConfig.SubGridView.HeaderStyle.FontName, plugInConfig.SubGridView.HeaderStyle.FontSize, Resources.FontSize, plugInConfig.SubGridView.HeaderStyle.IsBold, plugInConfig.SubGridView.HeaderStyle.IsItalic, plugInConfig.SubGridView.HeaderStyle.IsStriteout, plugInConfig.SubGridView.HeaderStyle.IsUnderline);
            if (fontDlg.ShowDialog() == DialogResult.OK)
            {
                // The header font change mirrors the content font change, but leaves the
                // focused-row font alone, since that font follows the content style.
                plugInConfig.SubGridView.HeaderStyle.FontName = fontDlg.Font.Name;
                plugInConfig.SubGridView.HeaderStyle.FontSize = fontDlg.Font.Size.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsBold = fontDlg.Font.Bold.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsItalic = fontDlg.Font.Italic.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsStriteout = fontDlg.Font.Strikeout.ToString();
                plugInConfig.SubGridView.HeaderStyle.IsUnderline = fontDlg.Font.Underline.ToString();
            }
            BindSource();
        }

        private void GridLinecolorEdit_EditValueChanged(object sender, EventArgs e)
        {
            plugInConfig.SubGridView.Other.GridLineColor = GridLinecolorEdit.Color.ToArgb().ToString();
            BindSource();
        }

        private void ShowLinecheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as "True" or "False"; when false, set_Grid makes both grid line appearances
            // transparent, and the line colour is kept for later use.
            plugInConfig.SubGridView.Other.ShowGridLine = ShowLinecheckBox.Checked.ToString();
            BindSource();
        }

        private void StyleCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //MarketDataConfig
            if (defaultMarketConfigs[StyleCombobox.Text.ToString()] != null)
            {
                // Each field is copied on its own, so marketDataConfig stays the same object that
                // gridview_CustomDrawCell reads.
                marketDataConfig.UpColor = defaultMarketConfigs[StyleCombobox.Text.ToString()].UpColor;
                marketDataConfig.DownColor = defaultMarketConfigs[StyleCombobox.Text.ToString()].DownColor;
                marketDataConfig.ChangeColor = defaultMarketConfigs[StyleCombobox.Text.ToString()].ChangeColor;
                marketDataConfig.ChangeValue = defaultMarketConfigs[StyleCombobox.Text.ToString()].ChangeValue;
            }

            //plugInConfig
            plugInConfig.SubGridView.ContentStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.ContentStyle;
            plugInConfig.SubGridView.FooterPanel = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.FooterPanel;
            plugInConfig.SubGridView.GridParam = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.GridParam;
            plugInConfig.SubGridView.HeaderStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.HeaderStyle;
            plugInConfig.SubGridView.Other = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.Other;
            plugInConfig.SubGridView.RowHideSelectedStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.RowHideSelectedStyle;
            plugInConfig.SubGridView.RowSelectedStyle = defaultStyles[StyleCombobox.Text.ToString()].SubGridView.RowSelectedStyle;
            // Rebinding reloads every editor from the new sections, so the controls show the
            // preset values.
            BindSource();
        }

        /// <summary>
        ///  初始化Grid
        /// </summary>
        public void set_Grid(DevExpress.XtraGrid.GridControl gControl,
                 DevExpress.XtraGrid.Views.Grid.GridView gView, PlugInConfig pluginConfig)
        {
            // When IsShow is false the grid control gets no main view, but the rest of the styling
            // below is still applied to gView.
            if (FuncHelper.getBool(pluginConfig.SubGridView.IsShow))
            {
                gControl.MainView = gView;
            }
            else
            {
                gControl.MainView = null;
            }
            gControl.LookAndFeel.SkinName = pluginConfig.Skin.SkinName;
            // Skin style, focus rectangle style, gradient modes and footer alignment are stored as
            // enum member names; Enum.Parse throws if a stored name matches no member.
            gControl.LookAndFeel.Style = (DevExpress.LookAndFeel.LookAndFeelStyle)(Enum.Parse(typeof(DevExpress.LookAndFeel.LookAndFeelStyle), pluginConfig.Skin.Style));
            gControl.LookAndFeel.UseDefaultLookAndFeel = FuncHelper.getBool(pluginConfig.Skin.UseDefault);
            gView.Name = pluginConfig.SubGridView.Name;
            //GridParam
            gView.FocusRectStyle = (DrawFocusRectStyle)(Enum.Parse(typeof(DrawFocusRectStyle), pluginConfig.SubGridView.GridParam.FocusRectStyle));                     //焦点行
            gView.OptionsBehavior.Editable = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.Editable);                                 //是否允许修改
            gView.OptionsSelection.EnableAppearanceFocusedCell = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableAppearanceFocusedCell);       //启用焦点行高亮色
            gView.OptionsCustomization.AllowSort = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.AllowSort);                              //允许排序
            gView.OptionsCustomization.AllowColumnMoving = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.AllowColumnMoving);                     //允许列拖动
            gView.OptionsView.ColumnAutoWidth = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ColumnAutoWidth);                          //自动列宽
            gView.OptionsMenu.EnableColumnMenu = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableColumnMenu);                         //显示菜单
            gView.Appearance.FixedLine.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.GridParam.FixedLineColor, Color.Black);          //固定线背景色
            // getNumber is given 1 for the fixed line width and 25 for the row height as its
            // second argument.
            gView.FixedLineWidth = FuncHelper.getNumber(pluginConfig.SubGridView.GridParam.FixedLineWidth, 1);                          //固定线宽
            gView.RowHeight = FuncHelper.getNumber(pluginConfig.SubGridView.GridParam.RowHeight, 25);                                //行高
            gView.OptionsView.ShowGroupPanel = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowGroupPanel);                            //是否显示分组栏
            gView.OptionsView.ShowIndicator = FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowIndicator);                              //是否显示行指示器
            //ContentSet
            gView.Appearance.Row.Font = (Font)FuncHelper.getFont(pluginConfig.SubGridView.ContentStyle.FontName, pluginConfig.SubGridView.ContentStyle.FontSize, Resources.FontSize, pluginConfig.SubGridView.ContentStyle.IsBold, pluginConfig.SubGridView.ContentStyle.IsItalic, pluginConfig.SubGridView.ContentStyle.IsStriteout, pluginConfig.SubGridView.ContentStyle.IsUnderline);//字体样式                           
            gView.Appearance.Row.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, Color.Black);   //字体颜色
            gView.Appearance.Empty.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor, Color.White);  //底色
            gView.Appearance.Empty.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor2, Color.White); //底色2
            gView.Appearance.Empty.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(System.Drawing.Drawing2D.LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.ContentStyle.GradientMode);  //渐变效果
            //Title 
            gView.Appearance.HeaderPanel.Font = (Font)FuncHelper.getFont(pluginConfig.SubGridView.HeaderStyle.FontName, pluginConfig.SubGridView.HeaderStyle.FontSize, Resources.FontSize, pluginConfig.SubGridView.HeaderStyle.IsBold, pluginConfig.SubGridView.HeaderStyle.IsItalic, pluginConfig.SubGridView.HeaderStyle.IsStriteout, pluginConfig.SubGridView.HeaderStyle.IsUnderline);//字体样式                            
            gView.Appearance.HeaderPanel.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.ForeColor, Color.Black);   //字体颜色
            gView.Appearance.HeaderPanel.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor, Color.White);  //底色
            gView.Appearance.HeaderPanel.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor2, Color.White); //底色2
            gView.Appearance.HeaderPanel.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(System.Drawing.Drawing2D.LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.HeaderStyle.GradientMode);  //渐变效果
            //脚注
            gView.OptionsView.ShowFooter = false;
            // The footer font has no style flags in its section, so four "False" strings are
            // passed, in the same "True"/"False" form the font handlers store.
            gView.Appearance.FooterPanel.Font = (Font)FuncHelper.getFont(pluginConfig.SubGridView.FooterPanel.FontName, pluginConfig.SubGridView.FooterPanel.FontSize, Resources.FontSize, "False", "False", "False", "False");//字体样式                          
            gView.Appearance.FooterPanel.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.ForeColor, Color.Black);  //字体颜色
            gView.Appearance.FooterPanel.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor, Color.White);  //底色
            gView.Appearance.FooterPanel.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor2, Color.White);  //底色2
            gView.Appearance.FooterPanel.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)Enum.Parse(typeof(DevExpress.Utils.HorzAlignment), pluginConfig.SubGridView.FooterPanel.HAlignment); //对齐方式                            
            gView.Appearance.FooterPanel.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(System.Drawing.Drawing2D.LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.FooterPanel.GradientMode);  //渐变效果
            //Other
            gView.OptionsView.EnableAppearanceOddRow = true;                                     //启用奇偶行颜色控制
            gView.OptionsView.EnableAppearanceEvenRow = true;
            gView.Appearance.OddRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.Other.OddRowColor, Color.White);    //奇行颜色
            gView.Appearance.EvenRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.Other.EvenRowColor, Color.Gray);  //偶行颜色
            // A hidden grid line is drawn as Transparent rather than turned off; when shown it
            // uses GridLineColor, with Blue passed to getColor as the second argument.
            gView.Appearance.VertLine.BackColor = FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine) ? FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, Color.Blue) : Color.Transparent;  //垂直线的背景色
            gView.Appearance.HorzLine.BackColor = FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine) ? FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, Color.Blue) : Color.Transparent;  //水平线的背景色
            //焦点行
            gView.Appearance.FocusedRow.Font = (Font)FuncHelper.getFont(pluginConfig.SubGridView.ContentStyle.FontName, pluginConfig.SubGridView.ContentStyle.FontSize, Resources.FontSize, pluginConfig.SubGridView.ContentStyle.IsBold, pluginConfig.SubGridView.ContentStyle.IsItalic, pluginConfig.SubGridView.ContentStyle.IsStriteout, pluginConfig.SubGridView.ContentStyle.IsUnderline);//字体样式   
            gView.Appearance.FocusedRow.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)(System.Drawing.Drawing2D.LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.RowSelectedStyle.GradientMode);//渐变效果 
            gView.Appearance.FocusedRow.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, Color.Black); //字体颜色
            gView.Appearance.FocusedRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor, Color.White);  //底色
            gView.Appearance.FocusedRow.BackColor2 = FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor2, Color.White); //底色2
            // The row that keeps the selection while the grid has lost focus uses the
            // RowHideSelectedStyle background and the content text colour.
            gView.Appearance.HideSelectionRow.BackColor = FuncHelper.getColor(pluginConfig.SubGridView.RowHideSelectedStyle.BackColor, Color.White);  //失去焦点颜色
            gView.Appearance.HideSelectionRow.ForeColor = FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, Color.Black); //字体颜色
        }

        private void ceFocusStart_EditValueChanged(object sender, EventArgs e)
        {
            // The focused-row gradient start colour; the end colour is set separately by
            // ceFocusEnd, unlike the content and header backgrounds, where one editor sets both
            // ends.
            plugInConfig.SubGridView.RowSelectedStyle.BackColor = ceFocusStart.Color.ToArgb().ToString();
            BindSource();
        }

        private void ceFocusEnd_EditValueChanged(object sender, EventArgs e)
        {
            plugInConfig.SubGridView.RowSelectedStyle.BackColor2 = ceFocusEnd.Color.ToArgb().ToString();
            BindSource();
        }

        private void ceFocusLose_EditValueChanged(object sender, EventArgs e)
        {
            // The lost-focus background is stored in RowHideSelectedStyle, and set_Grid maps it to
            // HideSelectionRow.
            plugInConfig.SubGridView.RowHideSelectedStyle.BackColor = ceFocusLose.Color.ToArgb().ToString();
            BindSource();
        }

    }
}
