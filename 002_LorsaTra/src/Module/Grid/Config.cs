/*
 * Describes a grid's skin, styles and columns as an object tree that XmlSerializer reads and
 * writes under a Config root: PlugInConfig holds a Skin and a SubGridView, the SubGridView holds
 * style groups and a list of Column entries, and each Column carries its computed value, summary
 * rows and per-account alarms. Nearly every setting is kept as text, such as "True", "25" or a
 * color number, so the code that applies a setting has to parse it. Each class has a Copy method
 * that builds a new instance and calls Copy on its child objects and list items. Lookup indexers
 * return null rather than throwing when nothing is found.
 */
using System;
using System.Collections.Generic;

namespace LorsaTra.Module.Grid
{
    #region    DevGrid Config

    /// <summary>
    /// XmlRoot names the root element Config instead of PlugInConfig, so stored files must use that
    /// element name.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("Config")]
    public class PlugInConfig
    {
        /// <summary>
        /// 配置说明
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Descriptions = "";
        /// <summary>
        /// 窗体整体样式
        /// </summary>
        public Skin Skin = new Skin();
        /// <summary>
        /// 子窗体
        /// </summary>
        public SubGridView SubGridView = new SubGridView();


        /// <summary>
        /// 复制
        /// </summary>
        public PlugInConfig Copy()
        {
            // Builds the copy from Skin.Copy and SubGridView.Copy, so the new config shares no
            // nested style or column objects with this one; Descriptions is a string, and strings
            // are immutable, so sharing it is harmless.
            PlugInConfig item = new PlugInConfig
            {
                Descriptions = this.Descriptions,
                Skin = this.Skin.Copy(),
                SubGridView = this.SubGridView.Copy()
            };
            return item;
        }
    }

    #region 子窗体
    /// <summary>
    /// 子窗体
    /// </summary>
    public class SubGridView
    {
        #region 属性与索引器
        /// <summary>
        /// 列名
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Name = "";
        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string DisplayName = "";
        /// <summary>
        /// 当前子窗体是否显示
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string IsShow = "True";
        /// <summary>
        /// 表格基本样式
        /// </summary>
        public GridParam GridParam = new GridParam();
        /// <summary>
        /// 选中行风格
        /// </summary>
        public RowSelectedStyle RowSelectedStyle = new RowSelectedStyle();
        /// <summary>
        /// 无焦点状态下选中行风格
        /// </summary>
        public RowHideSelectedStyle RowHideSelectedStyle = new RowHideSelectedStyle();
        /// <summary>
        /// 合计行风格
        /// </summary>
        public FooterPanel FooterPanel = new FooterPanel();
        /// <summary>
        /// 表头文字风格
        /// </summary>
        public FontStyle HeaderStyle = new FontStyle();
        /// <summary>
        /// 内容文字风格
        /// </summary>
        public FontStyle ContentStyle = new FontStyle();
        /// <summary>
        /// 其他风格
        /// </summary>
        public Other Other = new Other();

        /// <summary>
        /// 当前子窗体的所有列
        /// </summary>
        public List<Column> Columns = new List<Column>();

        /// <summary>
        /// 获取指定列
        /// </summary>
        /// <param name="name">要获取的列名</param>
        public Column this[string name]
        {
            // Linear scan with ordinal string equality that stops at the first column whose Name
            // equals name, so with duplicate names the later columns cannot be reached here.
            // Returns null when the list is empty or nothing matches.
            get
            {
                bool isFind = false;
                int i = 0;
                for (; i < Columns.Count; i++)
                {
                    if (Columns[i].Name == name)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                    return Columns[i];
                return null;
            }
        }
        /// <summary>
        /// 获取指定列
        /// </summary>
        /// <param name="index">要获取的列下标</param>
        public Column this[int index]
        {
            get
            {
                // An out-of-range index gives null instead of the ArgumentOutOfRangeException the
                // list itself would throw, so callers must check the result for null.
                if (index >= 0 && index < this.Columns.Count)
                {
                    return this.Columns[index];
                }
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 复制
        /// </summary>
        public SubGridView Copy()
        {
            // Each column goes through Column.Copy, so the new list holds new Column objects in
            // the same order as this one.
            List<Column> columnslist = new List<Column>();
            Columns.ForEach(i => { columnslist.Add(i.Copy()); });

            //全部信息
            SubGridView subgrid = new SubGridView
            {
                Name = this.Name,
                DisplayName = this.DisplayName,
                IsShow = this.IsShow,
                GridParam = this.GridParam.Copy(),
                RowSelectedStyle = this.RowSelectedStyle.Copy(),
                RowHideSelectedStyle = this.RowHideSelectedStyle.Copy(),
                FooterPanel = this.FooterPanel.Copy(),
                HeaderStyle = this.HeaderStyle.Copy(),
                ContentStyle = this.ContentStyle.Copy(),
                Other = this.Other.Copy(),
                Columns = columnslist,
            };
            return subgrid;
        }

        /// <summary>
        /// 调整顺序
        /// </summary>
        public void AdjustShowIndex()
        {
            // ShowIndex is compared as a number when it parses as an integer; other values come
            // after those and are compared as text. List.Sort is not stable, so columns with the
            // same ShowIndex may come out in either order.
            Columns.Sort((c1, c2) =>
            {
                // int.TryParse uses the current culture and allows surrounding whitespace and a
                // leading sign, so values such as " 3" or "-1" count as numbers here.
                int n1, n2;
                bool b1 = int.TryParse(c1.ShowIndex, out n1);
                bool b2 = int.TryParse(c2.ShowIndex, out n2);
                if (b1 && b2)
                    return n1.CompareTo(n2);
                if (b1 != b2)
                    return b1 ? -1 : 1;
                return Comparer<string>.Default.Compare(c1.ShowIndex, c2.ShowIndex);
            });
            // Renumbers the columns in their sorted order starting from 0, closing gaps and
            // duplicates: ShowIndex values "10", "x", "2", "abc" sort as 2, 10, abc, x and become
            // "0", "1", "2", "3", with the non-numeric ones after the numbers and ordered as text.
            int index = 0;
            Columns.ForEach(i =>
            {
                i.ShowIndex = (index++).ToString();
            });
            // The last sort reorders the list by DisplayName, so once this method returns the list
            // order no longer follows ShowIndex; display position has to be read from the
            // renumbered ShowIndex values, not from list position.
            Columns.Sort((c1, c2) =>
            {
                return Comparer<string>.Default.Compare(c1.DisplayName, c2.DisplayName);
            });
        }

    }
    #endregion
    #region 皮肤窗体样式列表

    /// <summary>
    /// 皮肤列表
    /// </summary>
    public class Skin
    {
        /// <summary>
        /// 复制
        /// </summary>
        public Skin Copy()
        {
            // Copies the four text settings into a new Skin, replacing the initializer defaults.
            Skin item = new Skin()
            {
                SkinName = this.SkinName,
                Style = this.Style,
                UseDefault = this.UseDefault,
                PaintStyleName = this.PaintStyleName
            };
            return item;
        }

        /// <summary>
        /// These initializers are the values a new Skin starts with; XmlSerializer constructs the
        /// object before filling it, so any attribute missing from a loaded file keeps its value
        /// here, and the same holds for every class in this file.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string SkinName = "DevExpress Style";
        [System.Xml.Serialization.XmlAttribute]
        public string Style = "Flat";
        [System.Xml.Serialization.XmlAttribute]
        public string UseDefault = "False";
        [System.Xml.Serialization.XmlAttribute]
        public string PaintStyleName = "Skin";
    }
    /// <summary>
    /// 表格基本样式
    /// </summary>
    public class GridParam
    {
        /// <summary>
        /// Copies all twelve settings; any field not listed in this initializer would fall back to
        /// its default in the copy instead of keeping this object's value.
        /// </summary>
        public GridParam Copy()
        {
            // Every value here is a string, so copying the references is enough to make the copy
            // independent.
            GridParam item = new GridParam()
            {
                FocusRectStyle = this.FocusRectStyle,
                Editable = this.Editable,
                EnableAppearanceFocusedCell = this.EnableAppearanceFocusedCell,
                ShowGroupPanel = this.ShowGroupPanel,
                FixedLineColor = this.FixedLineColor,
                FixedLineWidth = this.FixedLineWidth,
                EnableColumnMenu = this.EnableColumnMenu,
                ShowIndicator = this.ShowIndicator,
                AllowSort = this.AllowSort,
                ColumnAutoWidth = this.ColumnAutoWidth,
                AllowColumnMoving = this.AllowColumnMoving,
                RowHeight = this.RowHeight
            };
            return item;
        }
        /// <summary>
        /// 焦点风格
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string FocusRectStyle = "None";
        /// <summary>
        /// 表格是否可编辑
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Editable = "False";
        /// <summary>
        /// 选中个数是否大于1
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string EnableAppearanceFocusedCell = "False";
        /// <summary>
        /// 是否显示分组面板
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string ShowGroupPanel = "False";
        /// <summary>
        /// 分隔线粗度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string FixedLineWidth = "1";
        /// <summary>
        /// 分隔线颜色
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string FixedLineColor = "-2039584";
        /// <summary>
        /// 设置属性菜单是否启用
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string EnableColumnMenu = "False";
        /// <summary>
        /// 是否显示左侧序号
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string ShowIndicator = "False";
        /// <summary>
        /// 是否可以排序
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string AllowSort = "True";
        /// <summary>
        /// 是否自动调整列宽
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string ColumnAutoWidth = "False";
        /// <summary>
        /// 是否可以拖动列
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string AllowColumnMoving = "True";
        /// <summary>
        /// 行高
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string RowHeight = "25";

    }
    /// <summary>
    /// 选中行风格
    /// </summary>
    public class RowSelectedStyle
    {
        /// <summary>
        /// 复制
        /// </summary>
        public RowSelectedStyle Copy()
        {
            // Copies all six fields, including the font name and size, whose defaults come from
            // the project's resource strings rather than literals.
            RowSelectedStyle item = new RowSelectedStyle()
            {
                GradientMode = this.GradientMode,
                FontName = this.FontName,
                FontSize = this.FontSize,
                BackColor = this.BackColor,
                BackColor2 = this.BackColor2,
                ForeColor = this.ForeColor

            };
            return item;
        }
        [System.Xml.Serialization.XmlAttribute]
        public string GradientMode = "Vertical";
        /// <summary>
        /// Read from Properties.Resources when each instance is constructed, so every new
        /// RowSelectedStyle, FooterPanel and FontStyle starts with the same font name and size.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string FontName = Properties.Resources.FontName;
        [System.Xml.Serialization.XmlAttribute]
        public string FontSize = Properties.Resources.FontSize;
        /// <summary>
        /// Colors are stored as numeric text rather than as a color type, so whatever applies them
        /// must parse these strings.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string BackColor = "-5316105";
        [System.Xml.Serialization.XmlAttribute]
        public string BackColor2 = "-16398641";
        [System.Xml.Serialization.XmlAttribute]
        public string ForeColor = "-16777216";
    }
    /// <summary>
    /// 无焦点状态下选中行风格
    /// </summary>
    public class RowHideSelectedStyle
    {
        /// <summary>
        /// 复制
        /// </summary>
        public RowHideSelectedStyle Copy()
        {
            // This style has only a background and a foreground color, so the copy carries just
            // those two.
            RowHideSelectedStyle item = new RowHideSelectedStyle()
            {
                BackColor = this.BackColor,
                ForeColor = this.ForeColor
            };
            return item;
        }
        [System.Xml.Serialization.XmlAttribute]
        public string BackColor = "-4859137";
        [System.Xml.Serialization.XmlAttribute]
        public string ForeColor = "-16777216";
    }
    /// <summary>
    /// 合计行风格
    /// </summary>
    public class FooterPanel
    {
        /// <summary>
        /// 复制
        /// </summary>
        public FooterPanel Copy()
        {
            // Copies all eight footer settings, including ShowFooter and HAlignment, into a new
            // instance.
            FooterPanel item = new FooterPanel
            {
                ShowFooter = this.ShowFooter,
                FontName = this.FontName,
                FontSize = this.FontSize,
                BackColor = this.BackColor,
                BackColor2 = this.BackColor2,
                GradientMode = this.GradientMode,
                ForeColor = this.ForeColor,
                HAlignment = this.HAlignment
            };
            return item;
        }
        /// <summary>
        /// Stored as text and starts as "True", like the other switches in this file.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string ShowFooter = "True";
        [System.Xml.Serialization.XmlAttribute]
        public string FontName = Properties.Resources.FontName;
        [System.Xml.Serialization.XmlAttribute]
        public string FontSize = Properties.Resources.FontSize;
        [System.Xml.Serialization.XmlAttribute]
        public string BackColor = "-1";
        [System.Xml.Serialization.XmlAttribute]
        public string BackColor2 = "-1";
        [System.Xml.Serialization.XmlAttribute]
        public string GradientMode = "Vertical";
        [System.Xml.Serialization.XmlAttribute]
        public string ForeColor = "-16777216";
        [System.Xml.Serialization.XmlAttribute]
        public string HAlignment = "Near";

    }
    /// <summary>
    /// 字体样式
    /// </summary>
    public class FontStyle
    {
        /// <summary>
        /// 复制
        /// </summary>
        public FontStyle Copy()
        {
            // Copies all ten fields; SubGridView.Copy calls this separately for HeaderStyle and
            // ContentStyle, so each copied view gets its own two font styles.
            FontStyle item = new FontStyle()
            {
                FontName = this.FontName,
                FontSize = this.FontSize,
                BackColor = this.BackColor,
                BackColor2 = this.BackColor2,
                GradientMode = this.GradientMode,
                ForeColor = this.ForeColor,
                IsBold = this.IsBold,
                IsStriteout = this.IsStriteout,
                IsItalic = this.IsItalic,
                IsUnderline = this.IsUnderline
            };
            return item;
        }
        [System.Xml.Serialization.XmlAttribute]
        public string FontName = Properties.Resources.FontName;
        [System.Xml.Serialization.XmlAttribute]
        public string FontSize = Properties.Resources.FontSize;
        [System.Xml.Serialization.XmlAttribute]
        public string BackColor = "-1776152";
        [System.Xml.Serialization.XmlAttribute]
        public string BackColor2 = "-2960686";
        [System.Xml.Serialization.XmlAttribute]
        public string GradientMode = "Vertical";
        [System.Xml.Serialization.XmlAttribute]
        public string ForeColor = "-16777216";
        [System.Xml.Serialization.XmlAttribute]
        public string IsBold = "False";
        [System.Xml.Serialization.XmlAttribute]
        public string IsItalic = "False";
        /// <summary>
        /// XmlSerializer uses the field name as the attribute name, so IsStriteout is the name
        /// stored in files, and renaming the field without giving XmlAttribute that name would stop
        /// saved values from loading.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string IsStriteout = "False";
        [System.Xml.Serialization.XmlAttribute]
        public string IsUnderline = "False";

    }
    /// <summary>
    /// 其他风格
    /// </summary>
    public class Other
    {
        /// <summary>
        /// 复制
        /// </summary>
        public Other Copy()
        {
            // Copies the grid-line switch, its color and the odd and even row colors.
            Other item = new Other
            {
                ShowGridLine = this.ShowGridLine,
                GridLineColor = this.GridLineColor,
                OddRowColor = this.OddRowColor,
                EvenRowColor = this.EvenRowColor
            };
            return item;
        }
        [System.Xml.Serialization.XmlAttribute]
        public string ShowGridLine = "False";
        [System.Xml.Serialization.XmlAttribute]
        public string GridLineColor = "-16777216";
        [System.Xml.Serialization.XmlAttribute]
        public string OddRowColor = "-2039584";
        [System.Xml.Serialization.XmlAttribute]
        public string EvenRowColor = "-1";
    }
    #endregion
    #region 列属性

    /// <summary>
    /// GridView 列属性对象
    /// </summary>
    public class Column
    {
        #region 属性与索引器
        /// <summary>
        /// 列名
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Name = "";
        /// <summary>
        /// 标题
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string DisplayName = "";
        /// <summary>
        /// 列显示下标
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string ShowIndex = "0";
        /// <summary>
        /// 是否显示
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string IsShow = "True";
        /// <summary>
        /// 内容显示方式
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Alignment = "Default";
        //冻结列
        [System.Xml.Serialization.XmlAttribute]
        public string Fixed = "None";
        /// <summary>
        /// 默认显示宽度
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Width = "80";
        /// <summary>
        /// 显示类型
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string DataType = "Object";
        /// <summary>
        /// 列类型(0设置项目列：(ColumnName,DataType,Format);1合计列：(因为每个指标所需的合计列不尽相同，所以没有提取出公共值设置项目));2计算列:额外需求，用于排序;3暂无用处);4排序标题（暂服务于卖1价5档显示）
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string ColumnType = "0";
        /// <summary>
        /// 列计算值
        /// </summary>
        public ColumnValue ColumnValue = new ColumnValue();
        /// <summary>
        /// 总计行参数
        /// </summary>
        public List<ColumnSummary> Summarys = new List<ColumnSummary>();
        /// <summary>
        /// 指标监控闹钟信息
        /// </summary>
        public List<Alarm> Alarm = new List<Alarm>();
        /// <summary>
        /// XmlIgnore keeps this dictionary out of saved files, so after loading it is empty; only
        /// the Alarm list is persisted.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Dictionary<string, Alarm> AccountAlarms = new Dictionary<string, Alarm>();

        /// <summary>
        /// 获取指定闹钟
        /// </summary>
        /// <param name="index">要获取的闹钟下标</param>
        public Alarm this[int index]
        {
            get
            {
                // An out-of-range index returns null rather than throwing.
                if (index >= 0 && index < this.Alarm.Count)
                {
                    return this.Alarm[index];
                }
                return null;
            }
        }
        /// <summary>
        /// 获取指定闹钟
        /// </summary>
        /// <param name="accountName">闹钟所属账户名</param>
        public Alarm this[string accountName]
        {
            get
            {
                // Searches the persisted Alarm list, not AccountAlarms, and returns the first
                // alarm whose AccountName equals accountName, or null when none does.
                bool isFind = false;
                int i = 0;
                for (; i < this.Alarm.Count; i++)
                {
                    if (this.Alarm[i].AccountName == accountName)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                    return this.Alarm[i];
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 复制
        /// </summary>
        public Column Copy()
        {
            // The Alarm and Summarys lists are rebuilt with copied items, so editing the alarms or
            // summaries of the copy leaves this column unchanged.
            List<Alarm> alarmlist = new List<Alarm>();
            this.Alarm.ForEach(i =>
            {
                alarmlist.Add(i.Copy());
            });

            List<ColumnSummary> summaryList = new List<ColumnSummary>();
            Summarys.ForEach(i =>
            {
                summaryList.Add(i.Copy());
            });

            // AccountAlarms is assigned by reference, so the copy and this column share one
            // dictionary and entries added through either are seen by both.
            Column item = new Column
            {
                ColumnValue = this.ColumnValue.Copy(),
                Alarm = alarmlist,
                Summarys = summaryList,
                Name = this.Name,
                DisplayName = this.DisplayName,
                ShowIndex = this.ShowIndex,
                IsShow = this.IsShow,
                Alignment = this.Alignment,
                Fixed = this.Fixed,
                Width = this.Width,
                DataType = this.DataType,
                ColumnType = this.ColumnType,
                AccountAlarms = this.AccountAlarms
            };
            return item;
        }
    }
    /// <summary>
    /// 列计算值
    /// </summary>
    public class ColumnValue
    {
        /// <summary>
        /// 获取指定常量字段
        /// </summary>
        /// <param name="index">要获取的常量字段下标</param>
        public ConstField this[int index]
        {
            get
            {
                // An out-of-range index returns null rather than throwing.
                if (index >= 0 && index < this.ConstFields.Count)
                {
                    return this.ConstFields[index];
                }
                return null;
            }
        }
        /// <summary>
        /// 获取指定常量字段
        /// </summary>
        /// <param name="accountName">常量字段所属账户名</param>
        public ConstField this[string accountName]
        {
            get
            {
                // Returns the first constant field whose AccountName equals accountName, or null;
                // an empty ConstFields list always gives null.
                bool isFind = false;
                int i = 0;
                for (; i < this.ConstFields.Count; i++)
                {
                    if (this.ConstFields[i].AccountName == accountName)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                    return this.ConstFields[i];
                return null;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        public ColumnValue Copy()
        {
            // ConstFields and Summarys are rebuilt from copied items, so the copy's lists can be
            // changed without touching this object.
            List<ColumnSummary> summary = new List<ColumnSummary>();
            Summarys.ForEach(i => { summary.Add(i.Copy()); });
            List<ConstField> constFieldslist = new List<ConstField>();
            ConstFields.ForEach(i =>
            {
                constFieldslist.Add(i.Copy());
            });
            // ParamList is assigned by reference, so both objects share one list; the remaining
            // members are immutable strings.
            ColumnValue item = new ColumnValue()
            {
                ComputeField = this.ComputeField,
                DisplayComputeField = this.DisplayComputeField,
                ConstFields = constFieldslist,
                Summarys = summary,
                RepField = this.RepField,
                ParamList = this.ParamList
            };
            return item;
        }

        /// <summary>
        /// 所有指标常量字段
        /// </summary>
        public List<ConstField> ConstFields = new List<ConstField>();
        /// <summary>
        /// A summary list kept apart from Column.Summarys; both are serialized, and each is copied
        /// by its own Copy method.
        /// </summary>
        public List<ColumnSummary> Summarys = new List<ColumnSummary>();
        /// <summary>
        /// 列的计算公式
        /// </summary>
        public string ComputeField = "";
        public string DisplayComputeField = "";
        /// <summary>
        /// RepField and ParamList are XmlIgnore, so they are never saved and come back as an empty
        /// string and an empty list after loading.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string RepField = "";
        [System.Xml.Serialization.XmlIgnore]
        public List<string> ParamList = new List<string>();
    }
    /// <summary>
    /// 总计行参数
    /// </summary>
    public class ColumnSummary
    {
        /// <summary>
        /// 复制
        /// </summary>
        public ColumnSummary Copy()
        {
            // Copies both fields. SummaryFormat reads as a composite format string: if it is
            // passed to string.Format with a total of 1234.5 under a culture using commas as group
            // separators, the default gives "Σ  1,234.50".
            ColumnSummary item = new ColumnSummary()
            {
                Summary = this.Summary,
                SummaryFormat = this.SummaryFormat
            };
            return item;
        }

        /// <summary>
        /// 总计行计算方式
        /// </summary>
        public string Summary = "Sum";
        /// <summary>
        /// 总计行显示格式
        /// </summary>
        public string SummaryFormat = "Σ  {0:N2}";
    }
    /// <summary>
    /// 常量
    /// </summary>
    public class ConstField
    {
        /// <summary>
        /// 复制
        /// </summary>
        public ConstField Copy()
        {
            // Copies the account name and its value; ColumnValue's string indexer finds entries by
            // that AccountName.
            ConstField item = new ConstField()
            {
                AccountName = this.AccountName,
                FieldValue = this.FieldValue
            };
            return item;
        }
        /// <summary>
        /// 账户名
        /// </summary>
        public string AccountName = "";
        /// <summary>
        /// 该账户为计算添加的值
        /// </summary>
        public string FieldValue = "";
    }
    /// <summary>
    /// 单个指标监控闹钟
    /// </summary>
    public class Alarm
    {
        /// <summary>
        /// AccountName is the key used by Column's string indexer; the two switches are stored as
        /// text and start as "True".
        /// </summary>
        public string AccountName = "";
        public string SoundEnabled = "True";
        public string AlarmEnabled = "True";
        /// <summary>
        /// 提醒闹铃功能
        /// </summary>
        public List<AlarmSection> AlarmSection = new List<AlarmSection>();

        /// <summary>
        /// 获取指定闹铃
        /// </summary>
        /// <param name="index">要获取的闹铃下标</param>
        public AlarmSection this[int index]
        {
            get
            {
                // An out-of-range index returns null rather than throwing.
                if (index >= 0 && index < this.AlarmSection.Count)
                {
                    return this.AlarmSection[index];
                }
                return null;
            }
        }

        /// <summary>
        /// 获取指定闹铃
        /// </summary>
        /// <param name="name">要获取的闹铃名称</param>
        public AlarmSection this[string name]
        {
            get
            {
                // Returns the first section whose Name equals name, or null when none matches.
                bool isFind = false;
                int i = 0;
                for (; i < this.AlarmSection.Count; i++)
                {
                    if (this.AlarmSection[i].Name == name)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                    return this.AlarmSection[i];
                return null;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        public Alarm Copy()
        {
            // Each section is copied, so the ranges of the copy can be changed independently of
            // this alarm.
            List<AlarmSection> alarmSectionlist = new List<AlarmSection>();
            this.AlarmSection.ForEach(i =>
            {
                alarmSectionlist.Add(i.Copy());
            });
            Alarm item = new Alarm
            {
                AccountName = this.AccountName,
                AlarmSection = alarmSectionlist,
                SoundEnabled = this.SoundEnabled,
                AlarmEnabled = this.AlarmEnabled
            };
            return item;
        }
    }
    /// <summary>
    /// 单个指标监控闹铃
    /// </summary>
    public class AlarmSection
    {
        /// <summary>
        /// 复制
        /// </summary>
        public AlarmSection Copy()
        {
            // Copies the name and both bounds as text.
            AlarmSection item = new AlarmSection()
            {
                Name = this.Name,
                Max = this.Max,
                Min = this.Min,
            };
            return item;
        }

        //判断值是否在范围内
        public bool Between(double value)
        {
            // Parses both bounds on every call and uses the larger as the upper limit and the
            // smaller as the lower limit, whichever field holds it, so Max "10" with Min "2" and
            // Max "2" with Min "10" both accept 2, 5 and 10 and reject 10.5. double.Parse follows
            // the current culture's number format, and any bound that is null or does not parse
            // throws, which the catch turns into false.
            try
            {
                bool temp = double.Parse(Max) > double.Parse(Min);
                double min = temp ? double.Parse(Max) : double.Parse(Min);
                double max = temp ? double.Parse(Min) : double.Parse(Max);
                // The local named min holds the upper limit and max holds the lower one, so this
                // test reads as max <= value <= min, a closed range.
                if (value >= max && (value < min || value == min))
                    return true;
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 闹铃名称
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Both bounds start as "0", so a new section accepts only the value 0 until one of them is
        /// changed.
        /// </summary>
        public string Max = "0";
        public string Min = "0";
    }
    #endregion
    #endregion
}
