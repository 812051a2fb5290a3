/*
 * Applies a PlugInConfig's skin and appearance settings to a DevExpress grid. It builds the
 * DataTable behind the position grid from the configured column list, then styles the columns the
 * grid generates for that table. It also exports copies of the table to files. The expected order
 * is: set_DefaultColumn (or a loaded config) fills PlugInConfig.SubGridView.Columns, reg_DataTable
 * creates dtSource and binds it, and set_GridColumn finds and styles the bound columns by name.
 * dtSource and dicSource are guarded by locking dicSource. The exports copy the table and the
 * config under their locks and then work only on the copies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BralezaIPlugIn;
using LorsaTra.Module.Grid;
using LorsaTra;

namespace BrariRia
{
    public partial class CusPosition : BralezaIPlugIn.IPlate
    {
        /// <summary>
        /// Copies settings from pluginConfig onto gControl and gView one property at a time. String
        /// values go through the FuncHelper converters and enum values through Enum.Parse. The
        /// steps run in order inside one try block, so the first value that fails to convert stops
        /// the rest. Properties set before it keep their new values, properties after it keep their
        /// old ones, and the error is only logged.
        /// </summary>
        public void set_Grid(GridControl gControl, GridView gView, PlugInConfig pluginConfig)
        {
            try
            {

                #region KN Pattern

                // When SubGridView.IsShow is false the control is left with no main view, so gView
                // is still configured below but gControl does not display it.
                if (LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.IsShow))
                {
                    gControl.MainView = gView;
                }
                else
                {
                    gControl.MainView = null;
                }
                // Skin name, style and the default-look flag are taken from pluginConfig.Skin.
                gControl.LookAndFeel.SkinName = pluginConfig.Skin.SkinName;
                // The Style string must spell a LookAndFeelStyle member exactly. Enum.Parse here
                // is case-sensitive and throws on null or unknown text, which abandons all the
                // settings that follow.
                gControl.LookAndFeel.Style = (LookAndFeelStyle)Enum.Parse(typeof(LookAndFeelStyle), pluginConfig.Skin.Style);
                gControl.LookAndFeel.UseDefaultLookAndFeel = LorsaTra.FuncHelper.getBool(pluginConfig.Skin.UseDefault);

                // The filter panel is hidden whatever the config says; filtering can still be
                // applied through set_Filter.
                gView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
                gView.Name = pluginConfig.SubGridView.Name;
                // FocusRectStyle is parsed by member name in the same way as the skin style, so a
                // wrong name ends the setup at this point.
                gView.FocusRectStyle = (DrawFocusRectStyle)Enum.Parse(typeof(DrawFocusRectStyle), pluginConfig.SubGridView.GridParam.FocusRectStyle);
                gView.OptionsBehavior.Editable = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.Editable);                                     
                gView.OptionsSelection.EnableAppearanceFocusedCell = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableAppearanceFocusedCell);
                gView.OptionsCustomization.AllowSort = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.AllowSort);
                gView.OptionsCustomization.AllowColumnMoving = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.AllowColumnMoving);
                gView.OptionsView.ColumnAutoWidth = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ColumnAutoWidth);
                gView.OptionsMenu.EnableColumnMenu = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.EnableColumnMenu);
                // getColor receives the config string plus a Color passed as its default argument.
                // Here the fixed-column separator line gets black.
                gView.Appearance.FixedLine.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.GridParam.FixedLineColor, Color.Black);
                // Fixed line width and row height go through getNumber, with 1 and 25 passed as
                // default arguments.
                gView.FixedLineWidth = LorsaTra.FuncHelper.getNumber(pluginConfig.SubGridView.GridParam.FixedLineWidth, 1);
                gView.RowHeight = LorsaTra.FuncHelper.getNumber(pluginConfig.SubGridView.GridParam.RowHeight, 25);
                gView.OptionsView.ShowGroupPanel = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowGroupPanel);
                gView.OptionsView.ShowIndicator = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.GridParam.ShowIndicator);
                
                // The row font is built from ContentStyle's name, size and four style flags, with
                // the project resource FontSize also passed in. The flags are strings, the same
                // form as the literal "False" values used for the footer and focused-row fonts
                // below.
                gView.Appearance.Row.Font = LorsaTra.FuncHelper.getFont(pluginConfig.SubGridView.ContentStyle.FontName, pluginConfig.SubGridView.ContentStyle.FontSize, BrariRia.Properties.Resources.FontSize,
                                                                                                                  pluginConfig.SubGridView.ContentStyle.IsBold, pluginConfig.SubGridView.ContentStyle.IsItalic,
                                                                                                                  pluginConfig.SubGridView.ContentStyle.IsStriteout, pluginConfig.SubGridView.ContentStyle.IsUnderline);
                gView.Appearance.Row.ForeColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.ForeColor, Color.Black);
                gView.Appearance.Empty.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor, Color.White);
                gView.Appearance.Empty.BackColor2 = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.ContentStyle.BackColor2, Color.White);
                // The gradient for the empty area between BackColor and BackColor2 is parsed as a
                // LinearGradientMode name, for example Horizontal or Vertical.
                gView.Appearance.Empty.GradientMode = (LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.ContentStyle.GradientMode);

                // The header panel follows the same font, colour and gradient pattern as the rows,
                // reading from HeaderStyle instead of ContentStyle.
                gView.Appearance.HeaderPanel.Font = LorsaTra.FuncHelper.getFont(pluginConfig.SubGridView.HeaderStyle.FontName, pluginConfig.SubGridView.HeaderStyle.FontSize, BrariRia.Properties.Resources.FontSize,
                                                                                                                  pluginConfig.SubGridView.HeaderStyle.IsBold, pluginConfig.SubGridView.HeaderStyle.IsItalic,
                                                                                                                  pluginConfig.SubGridView.HeaderStyle.IsStriteout, pluginConfig.SubGridView.HeaderStyle.IsUnderline);
                gView.Appearance.HeaderPanel.ForeColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.ForeColor, Color.Black);
                gView.Appearance.HeaderPanel.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor, Color.White);
                gView.Appearance.HeaderPanel.BackColor2 = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.HeaderStyle.BackColor2, Color.White);
                gView.Appearance.HeaderPanel.GradientMode = (LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.HeaderStyle.GradientMode);
                
                // This footer shows the summaries that set_GridColumn adds to columns, so hiding
                // it hides those totals as well.
                gView.OptionsView.ShowFooter = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.FooterPanel.ShowFooter);
                // The footer font ignores any bold, italic, strikeout or underline setting,
                // because all four flags are passed as the literal "False".
                gView.Appearance.FooterPanel.Font = LorsaTra.FuncHelper.getFont(pluginConfig.SubGridView.FooterPanel.FontName, pluginConfig.SubGridView.FooterPanel.FontSize, BrariRia.Properties.Resources.FontSize,                                                                                                  
                                                                                                                  "False", "False","False", "False");
                gView.Appearance.FooterPanel.ForeColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.ForeColor, Color.Black);
                gView.Appearance.FooterPanel.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor, Color.White);
                gView.Appearance.FooterPanel.BackColor2 = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.FooterPanel.BackColor2, Color.White);
                // Footer text alignment is parsed as a HorzAlignment name, such as Near, Center or
                // Far.
                gView.Appearance.FooterPanel.TextOptions.HAlignment = (HorzAlignment)Enum.Parse(typeof(HorzAlignment), pluginConfig.SubGridView.FooterPanel.HAlignment);
                gView.Appearance.FooterPanel.GradientMode = (LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.FooterPanel.GradientMode);

                // Cell hints are switched off whatever the config says.
                gView.OptionsHint.ShowCellHints = false;

                // Odd and even row appearances are always enabled, so the two configured
                // background colours alternate. White is passed as the default for odd rows and
                // gray for even rows.
                gView.OptionsView.EnableAppearanceOddRow = true;
                gView.OptionsView.EnableAppearanceEvenRow = true;
                gView.Appearance.OddRow.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.Other.OddRowColor, Color.White);
                gView.Appearance.EvenRow.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.Other.EvenRowColor, Color.Gray);
                // Vertical and horizontal lines both depend on the single ShowGridLine flag. When
                // it is true they take GridLineColor (blue passed as default). When it is false
                // they are drawn transparent, which hides them without changing other layout
                // settings.
                gView.Appearance.VertLine.BackColor = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine) ? LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, Color.Blue) : Color.Transparent;
                gView.Appearance.HorzLine.BackColor = LorsaTra.FuncHelper.getBool(pluginConfig.SubGridView.Other.ShowGridLine) ? LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.Other.GridLineColor, Color.Blue) : Color.Transparent;
                                              
                // The focused-row font takes only name and size from RowSelectedStyle; its style
                // flags are fixed to "False".
                gView.Appearance.FocusedRow.Font = LorsaTra.FuncHelper.getFont(pluginConfig.SubGridView.RowSelectedStyle.FontName, pluginConfig.SubGridView.RowSelectedStyle.FontSize, BrariRia.Properties.Resources.FontSize,
                                                                                                                  "False", "False", "False", "False");
                gView.Appearance.FocusedRow.GradientMode = (LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), pluginConfig.SubGridView.RowSelectedStyle.GradientMode);
                // Focused-row colours come from RowSelectedStyle, with black text and white
                // background passed as defaults.
                gView.Appearance.FocusedRow.ForeColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.ForeColor, Color.Black);
                gView.Appearance.FocusedRow.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor, Color.White);
                gView.Appearance.FocusedRow.BackColor2 = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.RowSelectedStyle.BackColor2, Color.White);
                
                // HideSelectionRow styles the focused row while the grid itself lacks input focus,
                // so the current row stays marked after the user clicks elsewhere.
                gView.Appearance.HideSelectionRow.BackColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.RowHideSelectedStyle.BackColor, Color.White); ;
                gView.Appearance.HideSelectionRow.ForeColor = LorsaTra.FuncHelper.getColor(pluginConfig.SubGridView.RowHideSelectedStyle.ForeColor, Color.Black);

                #endregion
                                      
            }
            catch (Exception ex)
            {
                // Any failure above is logged as ERROR with the exchange time, the main account,
                // the message and the stack trace. Nothing is rethrown, so the caller gets a
                // partly configured grid rather than an exception.
                CallBack.KNLogsWrite(LorsaTra.LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 将图片转为二进制流
        /// </summary>
        /// <param name="imagePath">图片路径</param>
        /// <returns></returns>
        private byte[] get_ImageByte(string imagePath)
        {
            // FileMode.Open requires the file to exist, so a missing path throws. This method has
            // no try block, so any I/O exception goes straight to the caller.
            FileStream files = new FileStream(imagePath, FileMode.Open);
            // The buffer is sized to the whole file length, so the complete image is held in
            // memory as one array.
            byte[] imgBytesIn = new byte[files.Length];
            files.Read(imgBytesIn, 0, imgBytesIn.Length);
            files.Close();
            return imgBytesIn;
        }

        /// <summary>
        /// 注册表头下的内容
        /// </summary>
        public void reg_DataTable() 
        {           
            // The view's columns are cleared before binding, so the grid regenerates its columns
            // from the new table's schema. All earlier column styling, summaries and hiding are
            // lost, and set_GridColumn must run again afterwards.
            gridView.Columns.Clear();//清空列表
            try
            {
                // dicSource serves as the lock object for both itself and dtSource. The export
                // methods take the same lock while copying dtSource, so an export cannot copy the
                // table while this block is replacing it.
                lock (dicSource) 
                {
                    // dicSource is emptied in the same locked step that replaces dtSource, so both
                    // start from nothing together.
                    dicSource.Clear(); 
                    dtSource = new DataTable();
                    foreach (LorsaTra.Module.Grid.Column c in PlugInConfig.SubGridView.Columns)
                    {                    
                        // Each configured column becomes a DataColumn whose type name is "System."
                        // plus DataType, so "Double" gives System.Double and "String" gives
                        // System.String. A repeated Name makes Columns.Add throw. The catch then
                        // logs it, while dtSource already points at the partly built table and
                        // gridControl keeps its previous data source.
                        dtSource.Columns.Add(c.Name, Type.GetType("System."+c.DataType));
                    }
                    // Two extra columns are appended after the configured ones: AlarmStr, typed
                    // object, and ID, a string. set_GridColumn hides both and the exports drop
                    // them.
                    dtSource.Columns.Add("AlarmStr", typeof(object));
                    dtSource.Columns.Add("ID", typeof(string));                    
                    // Binding the table makes the grid create one column per DataColumn, keyed by
                    // field name, which is what set_GridColumn looks up through c.Name.
                    gridControl.DataSource = dtSource;
                }
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LorsaTra.LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Styles the grid columns produced by reg_DataTable, so it must be called after that
        /// binding. A configured name with no matching grid column makes its lookup fail at first
        /// use. That ends the loop and is logged, leaving that column, every later one and the
        /// AlarmStr and ID hiding unapplied.
        /// </summary>
        public void set_GridColumn()
        {
            try
            {
                LorsaTra.Module.Grid.SubGridView subGrid = PlugInConfig.SubGridView.Copy();
                foreach (LorsaTra.Module.Grid.Column c in subGrid.Columns)
                {
                    // Filter popups on each configured column show a checked list of values, so
                    // several values can be ticked at once.
                    gridView.Columns[c.Name].OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.CheckedList;
                    gridView.Columns[c.Name].Name = c.Name;
                    gridView.Columns[c.Name].Caption = c.DisplayName;
                    // The width string goes through getNumber with 80 passed as its default
                    // argument.
                    gridView.Columns[c.Name].Width = LorsaTra.FuncHelper.getNumber(c.Width, 80);
                    // One Alignment name sets both cell text and header text, so a column cannot
                    // have different header and cell alignment.
                    gridView.Columns[c.Name].AppearanceCell.TextOptions.HAlignment = (HorzAlignment)Enum.Parse(typeof(HorzAlignment), c.Alignment);
                    gridView.Columns[c.Name].AppearanceHeader.TextOptions.HAlignment = (HorzAlignment)Enum.Parse(typeof(HorzAlignment), c.Alignment);
                    // Fixed is parsed as FixedStyle (None, Left or Right). The defaults pin
                    // AccountID and AccountName on the left, so they stay in view while the other
                    // columns scroll horizontally.
                    gridView.Columns[c.Name].Fixed = (FixedStyle)Enum.Parse(typeof(FixedStyle), c.Fixed);
                    // VisibleIndex comes from ShowIndex, with 0 as the default argument. In the
                    // built-in defaults, columns meant to stay out of view carry "-1", and
                    // DevExpress hides a column whose visible index is negative.
                    gridView.Columns[c.Name].VisibleIndex = LorsaTra.FuncHelper.getNumber(c.ShowIndex, 0);
                    // Visible is assigned after VisibleIndex, so IsShow has the final say on
                    // whether the column appears.
                    gridView.Columns[c.Name].Visible = LorsaTra.FuncHelper.getBool(c.IsShow);
                    // Each ColumnSummary becomes one summary item on this column's footer.
                    // Summary.Add appends, so running set_GridColumn twice without reg_DataTable
                    // in between repeats the items.
                    foreach (ColumnSummary s in c.Summarys)
                    {
                        // The summary type name is parsed as SummaryItemType and its format string
                        // applied to the result. With the defaults, a Sum of 1234.5 shows as "Σ
                        // 1,234.50" under a culture with comma group separators, and a Count of 12
                        // rows shows as "N  12".
                        gridView.Columns[c.Name].Summary.Add((SummaryItemType)Enum.Parse(typeof(SummaryItemType), s.Summary), c.Name, s.SummaryFormat);
                    }
                }

                // The helper columns that reg_DataTable adds are hidden regardless of
                // configuration.
                gridView.Columns["AlarmStr"].Name = "AlarmStr";
                gridView.Columns["AlarmStr"].Visible = false;

                // ID is hidden the same way; a failure earlier in the loop skips both of these
                // lines.
                gridView.Columns["ID"].Name = "ID";
                gridView.Columns["ID"].Visible = false;
            }
            catch (Exception ex)
            {
                CallBack.KNLogsWrite(LorsaTra.LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Replaces the view's active filter with the given criteria string. Unlike the other grid
        /// methods here, it has no try block.
        /// </summary>
        public void set_Filter(string filter)
        {
            // This filter applies even though the filter panel is hidden in set_Grid, so the user
            // has no panel showing what is filtered.
            gridView.ActiveFilterString = filter;
        }

        /// <summary>
        /// Replaces pluginConfig.SubGridView.Columns with a built-in list, discarding whatever the
        /// list held before. It does not touch the grid, so reg_DataTable and set_GridColumn must
        /// run afterwards for the grid to reflect it.
        /// </summary>
        public void set_DefaultColumn(LorsaTra.Module.Grid.PlugInConfig pluginConfig)
        {
            // One Count summary and one Sum summary are created, and these same instances are put
            // into several columns' Summarys lists. A change made through any column's entry is
            // therefore seen by every column that shares it.
            ColumnSummary cs_Count = new LorsaTra.Module.Grid.ColumnSummary() { Summary = "Count", SummaryFormat = "N  {0}" };
            ColumnSummary cs_Sum = new LorsaTra.Module.Grid.ColumnSummary() { Summary = "Sum", SummaryFormat = "Σ  {0:N2}" };
            // The first group carries ShowIndex "-1" and IsShow "False" and sets no Alignment,
            // Fixed or Width. The second group sets all of these, with ShowIndex values from 0 to
            // 15, and attaches Count to AccountID and Sum to the volume, profit and margin
            // columns.
            pluginConfig.SubGridView.Columns = new List<LorsaTra.Module.Grid.Column>()
                                                                    {
                                                    
                                                                    #region 不显示
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        // Hidden columns still get a DataColumn in
                                                                        // reg_DataTable, so their values live in dtSource
                                                                        // and appear in exports. SaveDataTo moves them
                                                                        // behind the visible columns in the file.
                                                                        Name = "daysRemainDeliveryDate",
                                                                        DisplayName = "距离交割日天数",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "daysRemainDeliveryMonth",
                                                                        DisplayName = "距离交割月天数",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "FundValue",
                                                                        DisplayName = "合约价值",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "ExchangeMargin",
                                                                        DisplayName = "交易所保证金",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "PositionScale",
                                                                        DisplayName = "持仓占比(%)",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "PositionOf",
                                                                        DisplayName = "持仓价值占比(%)",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "Netting",
                                                                        DisplayName = "轧差",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "OutNetting",
                                                                        DisplayName = "非轧差",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "Double"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "Alarm",
                                                                        DisplayName = "报警",
                                                                        ShowIndex = "-1",
                                                                        IsShow = "False",
                                                                        DataType = "String"
                                                                    },
                                                                    #endregion
                                                                    
                                                                    #region 左侧固定列
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "AccountID",
                                                                        DisplayName = "账户",
                                                                        ShowIndex = "0",
                                                                        Alignment = "Near",
                                                                        Fixed = "Left",
                                                                        Width = "80",
                                                                        DataType = "String",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                         cs_Count
                                                                                                                    }
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "AccountName",
                                                                        DisplayName = "账户名称",
                                                                        ShowIndex = "1",
                                                                        Alignment = "Near",
                                                                        Fixed = "Left",
                                                                        Width = "83",
                                                                        DataType = "String"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "ProductID",
                                                                        DisplayName = "品种",
                                                                        ShowIndex = "2",
                                                                        Alignment = "Near",
                                                                        Fixed = "None",
                                                                        Width = "48",
                                                                        DataType = "String"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "InstrumentID",
                                                                        DisplayName = "合约",
                                                                        ShowIndex = "3",
                                                                        Alignment = "Near",
                                                                        Fixed = "None",
                                                                        Width = "80",
                                                                        DataType = "String"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "Direction",
                                                                        DisplayName = "买卖",
                                                                        ShowIndex = "4",
                                                                        Alignment = "Near",
                                                                        Fixed = "None",
                                                                        Width = "61",
                                                                        DataType = "String"
                                                                    },
                                                                     new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "TotalVolume",
                                                                        DisplayName = "总持仓",
                                                                        ShowIndex = "5",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "68",
                                                                        DataType = "Double",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                        cs_Sum
                                                                                                                    }
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "TodayVolume",
                                                                        DisplayName = "今持仓",
                                                                        ShowIndex = "6",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "80",
                                                                        DataType = "Double",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                        cs_Sum
                                                                                                                    }
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "CloseNum",
                                                                        DisplayName = "可平量",
                                                                        ShowIndex = "7",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "80",
                                                                        DataType = "Double",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                         cs_Sum
                                                                                                                    }
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "PositionProfitByDate",
                                                                        DisplayName = "持仓盈亏",
                                                                        ShowIndex = "8",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "115",
                                                                        DataType = "Double",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                         cs_Sum
                                                                                                                    }
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "PositionProfitByTrait",
                                                                        DisplayName = "逐笔盈亏",
                                                                        ShowIndex = "8",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "115",
                                                                        DataType = "Double",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                         cs_Sum
                                                                                                                    }
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "Margin",
                                                                        DisplayName = "保证金",
                                                                        ShowIndex = "9",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "94",
                                                                        DataType = "Double",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                         cs_Sum
                                                                                                                    }
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "TotalProfitByDate",
                                                                        DisplayName = "总盈亏",
                                                                        ShowIndex = "10",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "117",
                                                                        DataType = "Double",
                                                                        Summarys = new List<LorsaTra.Module.Grid.ColumnSummary>()
                                                                                                                    {
                                                                                                                           cs_Sum
                                                                                                                    }
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "AvgPrice",
                                                                        DisplayName = "持仓均价",
                                                                        ShowIndex = "11",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "89",
                                                                        DataType = "Double"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "OpenAvgPrice",
                                                                        DisplayName = "开仓均价",
                                                                        ShowIndex = "12",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "89",
                                                                        DataType = "Double"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "LastPrice",
                                                                        DisplayName = "最新价",
                                                                        ShowIndex = "13",
                                                                        Alignment = "Far",
                                                                        Fixed = "None",
                                                                        Width = "80",
                                                                        DataType = "Double"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "ExchangeID",
                                                                        DisplayName = "交易所",
                                                                        ShowIndex = "14",
                                                                        Alignment = "Near",
                                                                        Fixed = "None",
                                                                        Width = "80",
                                                                        DataType = "String"
                                                                    },
                                                                    new LorsaTra.Module.Grid.Column()
                                                                    {
                                                                        Name = "HedgeFlag",
                                                                        DisplayName = "投保",
                                                                        ShowIndex = "15",
                                                                        Alignment = "Near",
                                                                        Fixed = "None",
                                                                        Width = "80",
                                                                        DataType = "String"
                                                                    }         
                                                                    #endregion
                                                                    };
            // When the main account's LoginProduct equals 1, two more string columns, Loss and
            // Profit, are appended with ShowIndex 16 and 17; otherwise the list ends at HedgeFlag.
            if (CallBack.GetMainAccountInfos().LoginProduct == 1)
            {
                pluginConfig.SubGridView.Columns.Add(new LorsaTra.Module.Grid.Column()
                {
                    Name = "Loss",
                    DisplayName = "止损/数量",
                    ShowIndex = "16",
                    Alignment = "Near",
                    Fixed = "None",
                    Width = "80",
                    DataType = "String"
                });
                pluginConfig.SubGridView.Columns.Add(new LorsaTra.Module.Grid.Column()
                {
                    Name = "Profit",
                    DisplayName = "止盈/数量",
                    ShowIndex = "17",
                    Alignment = "Near",
                    Fixed = "None",
                    Width = "80",
                    DataType = "String"
                });
            }
        }
      
        #region Data Export
        /// <summary>
        /// Writes a snapshot of the position table, with display names as headers, to path under a
        /// name built from "Positions" and the current time. Locks are held only while copying, so
        /// translating rows and writing the file do not hold dicSource or PlugInConfig.
        /// </summary>
        public void SaveDataTo(string path)
        {
            try
            {
                #region KN Pattern and Export

                DataTable dt = new DataTable();
                LorsaTra.Module.Grid.PlugInConfig pConfig = null;
                // DataTable.Copy duplicates both schema and rows, so every edit below changes only
                // the export copy and never the grid's data.
                lock (dicSource)
                {
                    dt = dtSource.Copy();
                }
                // The config is copied under its own lock, separate from dicSource, so the two
                // snapshots are taken one after the other rather than as a single step.
                lock (PlugInConfig)
                {
                    pConfig = PlugInConfig.Copy();
                }

                // The ID, AlarmStr and Alarm columns are removed when present; one that is absent
                // is simply skipped.
                if (dt.Columns.Contains("ID"))
                {
                    dt.Columns.Remove("ID");
                }
                if (dt.Columns.Contains("AlarmStr"))
                {
                    dt.Columns.Remove("AlarmStr");
                }
                if (dt.Columns.Contains("Alarm"))
                {
                    dt.Columns.Remove("Alarm");
                }
                // Codes in three columns are replaced by readable text: ExchangeID through
                // CallBack.GetExchangeName, and Direction and HedgeFlag through FuncHelper. Rows
                // are indexed by internal column name, so this must run before the renaming below.
                // A table lacking any of these three columns throws here, and the export ends
                // after logging.
                foreach (DataRow dr in dt.Rows) 
                {
                    dr["ExchangeID"] = CallBack.GetExchangeName(dr["ExchangeID"].ToString());
                    dr["Direction"] = LorsaTra.FuncHelper.get_BuyOrSell(dr["Direction"].ToString());
                    dr["HedgeFlag"] = LorsaTra.FuncHelper.get_HedgeFlag(dr["HedgeFlag"].ToString());
                }
                // Renames each configured column still present in the table to its DisplayName,
                // walking the configuration in order. If a DisplayName equals the current name of
                // another column, the rename throws and no file is written.
                pConfig.SubGridView.Columns.ForEach(s =>
                                                    {
                                                        if(dt.Columns.Contains(s.Name))
                                                        {
                                                            DataColumn dc = dt.Columns[s.Name];
                                                            dc.ColumnName = s.DisplayName;
                                                            // Only a ShowIndex of exactly "-1" moves a column to
                                                            // the last position. For columns [FundValue(-1),
                                                            // AccountID, ProductID], the first step gives
                                                            // [AccountID, ProductID, FundValue], so hidden
                                                            // columns end up at the end in configuration order.
                                                            if(s.ShowIndex == "-1")
                                                            {
                                                                dc.SetOrdinal(dt.Columns.Count - 1);
                                                            }
                                                        }
                                                    });
                                       
                // The file name is "Positions_" followed by the local time formatted as
                // yy_MM_ddHHmmss: two-digit year, month, then day and time joined without
                // separators.
                LorsaTra.FuncHelper.ExportToSvc(dt, path, string.Format("{0}_{1}", "Positions", DateTime.Now.ToString("yy_MM_ddHHmmss"))); 
                #endregion
            }
            catch (Exception ex)
            {
                // A failure in any step above is logged, and the caller receives no exception and
                // no file.
                CallBack.KNLogsWrite(LorsaTra.LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs the same snapshot, removal, translation and renaming steps as SaveDataTo. It
        /// differs in passing only path to ExportToSvc, with no generated name, and in reporting
        /// success to the user in a message box.
        /// </summary>
        public void MTSaveDataTo(string path)
        {
            try
            {
                #region KN Pattern and Export

                DataTable dt = new DataTable();
                LorsaTra.Module.Grid.PlugInConfig pConfig = null;
                lock (dicSource)
                {
                    dt = dtSource.Copy();
                }
                lock (PlugInConfig)
                {
                    pConfig = PlugInConfig.Copy();
                }

                if (dt.Columns.Contains("ID"))
                {
                    dt.Columns.Remove("ID");
                }
                if (dt.Columns.Contains("AlarmStr"))
                {
                    dt.Columns.Remove("AlarmStr");
                }
                if (dt.Columns.Contains("Alarm"))
                {
                    dt.Columns.Remove("Alarm");
                }
                foreach (DataRow dr in dt.Rows)
                {
                    dr["ExchangeID"] = CallBack.GetExchangeName(dr["ExchangeID"].ToString());
                    dr["Direction"] = LorsaTra.FuncHelper.get_BuyOrSell(dr["Direction"].ToString());
                    dr["HedgeFlag"] = LorsaTra.FuncHelper.get_HedgeFlag(dr["HedgeFlag"].ToString());
                }
                pConfig.SubGridView.Columns.ForEach(s =>
                {
                    if (dt.Columns.Contains(s.Name))
                    {
                        DataColumn dc = dt.Columns[s.Name];
                        dc.ColumnName = s.DisplayName;
                        if (s.ShowIndex == "-1")
                        {
                            dc.SetOrdinal(dt.Columns.Count - 1);
                        }
                    }
                });

                // The two-argument overload receives the path alone, so no "Positions"
                // time-stamped name is built here.
                LorsaTra.FuncHelper.ExportToSvc(dt, path);
                // The confirmation box, reading "Export succeeded!" and titled "System prompt",
                // appears only when ExportToSvc returns without throwing. On failure the exception
                // is logged and the user sees no message.
                MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged with the same fields as everywhere else in the class.
                CallBack.KNLogsWrite(LorsaTra.LogEnum.ERROR, CallBack.GetExchangeTime(), CallBack.GetMainAccountInfos().MainAccount, ex.Message + "\r\n" + ex.StackTrace);
            }
        } 
        #endregion

        /// <summary>
        /// Follows the Windows Forms designer pattern: the components container is disposed only
        /// when disposing is true and components has been created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is always disposed, whether or not components existed.
            base.Dispose(disposing);
        }
    }
}
