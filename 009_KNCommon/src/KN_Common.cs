/*
 * Shared helpers for a DevExpress WinForms front end. Kn_FuncCenter does small conversions: type
 * names to CLR types, quote masking, first-cell table checks, rate scaling, dictionary merging,
 * struct marshalling, font building and local IPv4 lookup. Kn_GridStyle applies a Kn_OperStyle (a
 * head style plus per-column list styles) to a GridView. It also turns the view's current look
 * into delimited strings: ';' between fields for the grid, '|' inside and ';' after each column
 * record for columns. GetGridCol with a style argument reads such a column string back to carry
 * its last field forward. Kn_VerifyFunc holds stateless input checks that return true when the
 * value passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Views.Grid;
using System.IO.Ports;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using System.Text.RegularExpressions;
using System.Data;
using System.Drawing;
using DevExpress.XtraBars;
using System.Runtime.InteropServices;
using System.Net;
using DevExpress.Data;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;

namespace KN_Common
{
    /// <summary>
    /// 通用计算方法
    /// </summary>
    public static class Kn_FuncCenter
    {
        /// <summary>
        /// SQL语句生成器
        /// </summary>
        /// <returns></returns>
        public static string SqlBuilder()
        {
            return "";
        }
        /// <summary>
        /// 字符串转类型
        /// </summary>
        /// <param name="type">字符串</param>
        /// <returns>类型</returns>
        public static Type GetType(string type)
        {
            // Matching is case-insensitive because of ToLower. Any name other than the five
            // listed, "decimal" for example, falls back to System.String. A null argument throws
            // before the switch is reached.
            switch (type.ToLower())
            {
                case "int":
                    return Type.GetType("System.Int32");

                case "string":
                    return Type.GetType("System.String");

                case "char":
                    return Type.GetType("System.Char");

                case "double":
                    return Type.GetType("System.Double");

                case "datetime":
                    return Type.GetType("System.DateTime");

                default:
                    return Type.GetType("System.String");
            }
        }
        /// <summary>
        /// 获取ascii字符
        /// </summary>
        /// <param name="asciiCode"></param>
        /// <returns></returns>
        public static string GetAsciiChar(int asciiCode)
        {
            // Only codes 0–127 are converted. Anything else, negative or 128 and above, gives an
            // empty string instead of an encoding fallback character.
            if (asciiCode >= 0 && asciiCode <= 127)
            {
                ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                byte[] byteArray = { (byte)asciiCode };
                string strCharacter = asciiEncoding.GetString(byteArray);
                return (strCharacter);
            }
            return "";
        }
        /// <summary>
        /// 替换单引号
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        public static string ReplaceSingle(string sourceStr)
        {
            // Each single quote becomes the character with ASCII code 10 (line feed). ReplaceAscii
            // reverses this. A source that already held that character will also come back as
            // quotes after the round trip.
            return sourceStr.Replace("'", GetAsciiChar(10));
        }
        /// <summary>
        /// 单引号左侧对称替换
        /// </summary>
        /// <param name="sourceStr"></param>
        /// <returns></returns>
        public static string ReplaceAscii(string sourceStr)
        {
            // This undoes ReplaceSingle. Every ASCII 10 character becomes a single quote, whether
            // or not it started out as one.
            return sourceStr.Replace(GetAsciiChar(10), "'");
        }
        /// <summary>
        /// 判断表格是否为空
        /// </summary>
        /// <param name="tempData"></param>
        /// <returns></returns>
        public static bool TableRetrunBool(DataTable tempData)
        {
            // The table is read as a count-style result whose first cell decides the answer. Null,
            // no rows and no columns all give false. A blank or DBNull first cell (ToString gives
            // "") gives true. Otherwise the cell is converted to int: "3" gives true and "0" or
            // "-1" gives false. A non-numeric cell throws FormatException.
            if (tempData == null)
            {
                return false;
            }

            if (tempData.Rows.Count == 0)
            {
                return false;
            }

            if (tempData.Columns.Count == 0)
            {
                return false;
            }

            if (tempData.Rows[0][0].ToString().Trim() == string.Empty)
            {
                return true;
            }
            return Convert.ToInt32(tempData.Rows[0][0]) > 0 ? true : false;
        }
        /// <summary>
        /// 获取表格值
        /// </summary>
        /// <param name="tempData"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        public static string GetTableValue(DataTable tempData, int columnIndex)
        {
            // Only the first row is read. Null, rowless or columnless tables give an empty string.
            // A columnIndex outside the table's columns throws from the DataRow indexer. A DBNull
            // cell comes back as an empty string.
            if (tempData == null)
            {
                return string.Empty;
            }
            if (tempData.Rows.Count == 0)
            {
                return string.Empty;
            }
            if (tempData.Columns.Count == 0)
            {
                return string.Empty;
            }
            return tempData.Rows[0][columnIndex].ToString();
        }
        /// <summary>
        /// 根据泛型集合的值求和
        /// </summary>
        /// <param name="sumSource"></param>
        /// <returns></returns>
        public static int SubmitSum(List<object> sumSource)
        {
            // Each element's ToString must parse as an int to count. For example { 2, "3", "x",
            // 4.5 } sums to 5, because "x" and "4.5" are skipped. A null element throws on
            // ToString.
            int total = 0;
            foreach (var list in sumSource)
            {
                int value = 0;
                if (int.TryParse(list.ToString(), out value))
                {
                    total += value;
                }
            }
            return total;
        }
        /// <summary>
        /// 相乘格式化数据集
        /// </summary>
        /// <param name="source"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static double RateNumberRide(string source,double rate)
        {
            // TryParse leaves value at 0 on failure, so unparsable text returns 0 rather than
            // throwing. Example: "2.5" with rate 100 gives 250.
            double value = 0;
            bool flag = double.TryParse(source, out value);
            if (flag)
            {
                value *= rate;
            }
            return value;
        }
        /// <summary>
        /// 相除格式化数据集
        /// </summary>
        /// <param name="source"></param>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static double RateNumberDivide(string source,double rate)
        {
            // Unparsable text returns 0. A parsable source with rate 0 gives double infinity, or
            // NaN when the source is 0, because double division does not throw.
            double value = 0;
            bool flag = double.TryParse(source,out value);
            if (flag)
            {
                value /= rate;
            }
            return value;
        }
        /// <summary>
        /// 数字格式化
        /// </summary>
        /// <param name="source"></param>
        /// <param name="param">0-Convert 1-Parse</param>
        /// <returns></returns>
        public static double RateRide(string source,int param,double rate)
        {
            double value = 0, factValue = 0;
            if (param == 1)
            {
                if (double.TryParse(source, out value))
                {
                    factValue = value * rate;
                }
            }
            else
            {
                return Convert.ToDouble(source);
            }
            return factValue;
        }
        /// <summary>
        /// 克隆字典
        /// </summary>
        /// <param name="source"></param>
        /// <param name="dest"></param>
        public static void CopyDictionary(Dictionary<string, string> source, Dictionary<string, string> dest)
        {
            // Entries are added to dest without clearing it first, so existing entries stay. A key
            // present in both throws ArgumentException from Add, and entries copied before that
            // key remain in dest.
            foreach (string str in source.Keys)
            {
                dest.Add(str, source[str]);
            }
        }
        /// <summary>
        /// 结构转byte
        /// </summary>
        /// <param name="structObj"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static byte[] StructToBytes(object structObj, int size)
        {
            // size must cover the structure's marshalled size. The unmanaged buffer is allocated,
            // filled, copied out byte for byte, then freed. fDeleteOld is false because the buffer
            // is freshly allocated and holds no earlier structure to release.
            byte[] bytes = new byte[size];
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(structObj, structPtr, false);
            Marshal.Copy(structPtr, bytes, 0, size);
            Marshal.FreeHGlobal(structPtr);
            return bytes;
        }
        /// <summary>
        /// 获取字体
        /// </summary>
        /// <param name="name"></param>
        /// <param name="size"></param>
        /// <param name="isBold"></param>
        /// <param name="isItalic"></param>
        /// <param name="isStrikeout"></param>
        /// <param name="isUnderline"></param>
        /// <returns></returns>
        public static Font GetFont(string name, float size, bool isBold = false, bool isItalic = false, bool isStrikeout = false, bool isUnderline = false)
        {
            try
            {
                // Starting from Bold and subtracting it when isBold is false leaves Regular (0).
                // The other flags are then ORed in. For example isItalic and isUnderline without
                // bold give Italic | Underline.
                FontStyle style = FontStyle.Bold;
                if (isBold)
                {
                    style |= FontStyle.Bold;
                }
                else
                {
                    style -= (int)FontStyle.Bold;
                }
                if (isItalic)
                {
                    style |= FontStyle.Italic;
                }
                if (isStrikeout)
                {
                    style |= FontStyle.Strikeout;
                }
                if (isUnderline)
                {
                    style |= FontStyle.Underline;
                }
                Font font = new Font(new FontFamily(name), size, style);
                return font;
            }
            catch
            {
                // Any failure building the font, such as a family name that is not installed,
                // gives the system default font instead of an exception.
                return System.Drawing.SystemFonts.DefaultFont;
            }
        }
        /// <summary>
        /// 获取IP
        /// </summary>
        /// <returns></returns>
        public static string GetIpAddress()
        {
            string ipAddress = string.Empty;
            // A failed host-name lookup throws from Dns and is not caught here.
            IPAddress[] addressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;

            foreach (IPAddress ipa in addressList)
            {
                // Only the first IPv4 (InterNetwork) entry is returned, in the order DNS lists
                // them. When the host has only IPv6 addresses the result is an empty string.
                if (ipa.AddressFamily.ToString() == "InterNetwork")
                {
                    ipAddress = ipa.ToString();
                    break;
                }
            }
            return ipAddress;
        }

    }
    /// <summary>
    /// 一般
    /// </summary>
    public static class Kn_GridStyle
    {
        /// <summary>
        /// 用于全局上下文格式
        /// </summary>
        public static Font font = DevExpress.Utils.AppearanceObject.DefaultFont;
        /// <summary>
        /// 设置模板样式
        /// </summary>
        /// <param name="_gview"></param>
        /// <param name="style"></param>
        /// <param name="isContinue"></param>
        public static void SetGridStyle(GridView _gview, Kn_OperStyle style, bool isContinue)
        {
            //标题
            _gview.Appearance.HeaderPanel.Font = new Font(style.HeadStyle.TitleFont, style.HeadStyle.TitleSize); //字体、大小
            // The header alignment below uses ContentStyle, the same value that is applied to
            // rows.
            _gview.Appearance.HeaderPanel.ForeColor = style.HeadStyle.TitleColor; //颜色
            _gview.Appearance.HeaderPanel.BackColor = style.HeadStyle.TitleBackColor;
            _gview.Appearance.HeaderPanel.TextOptions.HAlignment = style.HeadStyle.ContentStyle;

            //内容             
            _gview.Appearance.Row.Font = new Font(style.HeadStyle.ContentFont, style.HeadStyle.ContentSize); //字体、大小
            _gview.Appearance.Row.ForeColor = style.HeadStyle.ContentFontColor; //颜色
            // The empty area behind the rows takes ContentBackColor. Odd and even rows get their
            // own colours below.
            _gview.Appearance.Empty.BackColor = style.HeadStyle.ContentBackColor;
            _gview.Appearance.Row.TextOptions.HAlignment = style.HeadStyle.ContentStyle; //对齐

            _gview.OptionsView.EnableAppearanceOddRow = true;
            _gview.OptionsView.EnableAppearanceEvenRow = true;
            _gview.Appearance.OddRow.BackColor = style.HeadStyle.OddColor;
            _gview.Appearance.EvenRow.BackColor = style.HeadStyle.EvenColor;

            // When ShowGrid is false both line colours become Transparent. GetGridStyle checks for
            // exactly that and writes "0" as its last field.
            _gview.Appearance.VertLine.BackColor = (style.HeadStyle.ShowGrid ? style.HeadStyle.GridColor : Color.Transparent);
            _gview.Appearance.HorzLine.BackColor = (style.HeadStyle.ShowGrid ? style.HeadStyle.GridColor : Color.Transparent);

            // With isContinue false only the view-wide appearance is applied, and column widths,
            // alignment, order and visibility stay as they are.
            if (!isContinue)
            {
                return;
            }

            //设置GridView各列格式
            Kn_ListStyles styles = style.ListStyle.Copy();
            // The list style is copied before splitting, so the sort below cannot reorder the
            // style object held by the caller.
            List<Kn_ListStyle> styleSource = styles.StyleLists.Where(i =>i.ColShow).ToList();
            List<Kn_ListStyle> styleSourceUnShow = styles.StyleLists.Where(i => !i.ColShow).ToList();
            // Visible entries are ordered by ColShowIndex ascending, so VisibleIndex is assigned
            // from lowest to highest. Ties return 0, and List.Sort is unstable, so tied entries
            // keep no guaranteed order.
            styleSource.Sort((Kn_ListStyle left,Kn_ListStyle right) => 
            {
                if (left.ColShowIndex != right.ColShowIndex)
                {
                    return left.ColShowIndex > right.ColShowIndex ? 1 : -1;
                }
                return 0;
            });
            // Hidden entries are handled last and only get width, alignment and Visible = false,
            // never a VisibleIndex.
            styleSource.AddRange(styleSourceUnShow);

            foreach (Kn_ListStyle i in styleSource)
            {
                // Entries whose ColIndex yields no column are skipped silently.
                if (_gview.Columns[i.ColIndex] != null)
                {
                    _gview.Columns[i.ColIndex].Width = i.ColWidth;
                    _gview.Columns[i.ColIndex].AppearanceCell.TextOptions.HAlignment = i.ColTextAlign;
                    _gview.Columns[i.ColIndex].AppearanceHeader.TextOptions.HAlignment = i.ColTextAlign;
                    if (i.ColShow)
                    {
                        _gview.Columns[i.ColIndex].VisibleIndex = i.ColShowIndex;
                    }
                    _gview.Columns[i.ColIndex].Visible = i.ColShow;
                }
            }
        }
        /// <summary>
        /// 获得模板样式
        /// </summary>
        /// <param name="_gview"></param>
        /// <returns></returns>
        public static string GetGridStyle(GridView _gview)
        {
            // Fields are joined with ';' in this order: header family, header size, literal 1,
            // header fore ARGB, header back ARGB, row family, row size, literal 1, row fore ARGB,
            // empty-area back ARGB, odd-row ARGB, even-row ARGB, grid line value. That is 13
            // fields in all.
            string strStyle = "";
            //设定表格内容
            //标题栏
            string strOtherStyle = "";
            // The grid field is "0" only when both line colours are Transparent. Otherwise it is
            // the vertical line's ARGB, and the horizontal colour is not written.
            if (_gview.Appearance.VertLine.BackColor == Color.Transparent && _gview.Appearance.HorzLine.BackColor == Color.Transparent)
            {
                strOtherStyle = Convert.ToString(0);
            }
            else
            {
                strOtherStyle = _gview.Appearance.VertLine.BackColor.ToArgb().ToString();
            }
            try
            {
                strStyle = _gview.Appearance.HeaderPanel.Font.FontFamily.Name + ";" + _gview.Appearance.HeaderPanel.Font.Size + ";1;" + _gview.Appearance.HeaderPanel.ForeColor.ToArgb().ToString() + ";"
                + _gview.Appearance.HeaderPanel.BackColor.ToArgb().ToString() + ";" + _gview.Appearance.Row.Font.FontFamily.Name + ";" + _gview.Appearance.Row.Font.Size + ";1;"
                + _gview.Appearance.Row.ForeColor.ToArgb().ToString() + ";" + _gview.Appearance.Empty.BackColor.ToArgb().ToString() + ";" + _gview.Appearance.OddRow.BackColor.ToArgb().ToString() + ";"
                + _gview.Appearance.EvenRow.BackColor.ToArgb().ToString() + ";" + strOtherStyle;
            }
            catch (Exception e)
            {
                // strStyle is assigned only after the whole concatenation succeeds, so any
                // exception leaves the result as an empty string.
                Console.WriteLine(e.ToString());

            }
            return strStyle;
        }
        /// <summary>
        /// 获得列样式
        /// </summary>
        /// <param name="_gview"></param>
        /// <returns></returns>
        public static string GetGridColBehavior(GridView _gview)
        {
            // Each column gives "index|width|shown|halign|visibleIndex;", where shown is -1 for
            // hidden and 0 for visible. halign maps Default 0, Center 1, Far 2, Near 3. Example: a
            // visible centred column 0 of width 75 at visible position 0 gives "0|75|0|1|0;".
            string strStyle = "";
            int shownEnable = 0;
            int halign = 0;
            try
            {
                for (int i = 0; i < _gview.Columns.Count; i++)
                {
                    if (_gview.Columns[i].Visible == false)
                    {
                        shownEnable = -1;
                    }
                    else
                    {
                        shownEnable = 0;
                    }
                    if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Default)  //Default默认左Left,Center,Far,Near,Right,Wrap
                    {
                        halign = 0;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Center)
                    {
                        halign = 1;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Far)
                    {
                        halign = 2;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Near)
                    {
                        halign = 3;
                    }
                    strStyle += i + "|" + _gview.Columns[i].Width + "|" + shownEnable + "|" + halign + "|" + _gview.Columns[i].VisibleIndex + ";";
                }
            }
            catch (Exception e)
            {
                // The result keeps += accumulation, so an exception partway returns the records
                // already built for earlier columns.
                Console.WriteLine(e.ToString());
            }
            return strStyle;
        }
        /// <summary>
        /// 获得列表样式
        /// </summary>
        /// <param name="_gview"></param>
        /// <returns></returns>
        public static string GetGridCol(GridView _gview)
        {
            // The records match GetGridColBehavior's, with VisibleIndex written a second time as a
            // sixth field. GetGridCol(view, style) reads that sixth slot back. Example:
            // "0|75|0|1|0|0;".
            string strStyle = "";
            int shownEnable = 0;
            int halign = 0;
            try
            {
                for (int i = 0; i < _gview.Columns.Count; i++)
                {
                    if (_gview.Columns[i].Visible == false)
                    {
                        shownEnable = -1;
                    }
                    else
                    {
                        shownEnable = 0;
                    }
                    if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Default)  //Default默认左Left,Center,Far,Near,Right,Wrap
                    {
                        halign = 0;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Center)
                    {
                        halign = 1;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Far)
                    {
                        halign = 2;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Near)
                    {
                        halign = 3;
                    }
                    strStyle += i + "|" + _gview.Columns[i].Width + "|" + shownEnable + "|" + halign + "|" + _gview.Columns[i].VisibleIndex + "|" + _gview.Columns[i].VisibleIndex + ";";
                }
            }
            catch (Exception e)
            {
                // An exception returns whatever records were accumulated before it.
                Console.WriteLine(e.ToString());
            }
            return strStyle;
        }
        /// <summary>
        /// 获得列表样式
        /// </summary>
        /// <param name="_gview"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static string GetGridCol(GridView _gview, string style)
        {
            // style is split into ';' records and each record into '|' fields. A trailing ';'
            // leaves an empty last record that never matches a column number. The splitting sits
            // outside the try, so a null style throws to the caller.
            string strStyle = "";
            int shownEnable = 0;
            int halign = 0;
            string[] styles = style.Split(';');
            List<string[]> lstStyle = new List<string[]>();
            for (int i1 = 0; i1 < styles.Length; i1++)
            {
                lstStyle.Add(styles[i1].Split('|'));
            }
            try
            {
                for (int i = 0; i < _gview.Columns.Count; i++)
                {
                    string index = i.ToString();
                    // Find takes the first record whose first field equals the column number. Its
                    // sixth field replaces the default last value, which is the column number
                    // itself. Example: "0|80|0|1|2|5;" makes column 0's record end in "|5;".
                    string[] indexArray = lstStyle.Find(item => item[0] == i.ToString());
                    if (indexArray != null)
                    {
                        // A matching record with fewer than six fields throws
                        // IndexOutOfRangeException. The catch below then returns only the records
                        // built for earlier columns.
                        index = indexArray[5];
                    }
                    if (_gview.Columns[i].Visible == false)
                    {
                        shownEnable = -1;
                    }
                    else
                    {
                        shownEnable = 0;
                    }
                    if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Default)  //Default默认左Left,Center,Far,Near,Right,Wrap
                    {
                        halign = 0;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Center)
                    {
                        halign = 1;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Far)
                    {
                        halign = 2;
                    }
                    else if (_gview.Columns[i].AppearanceCell.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Near)
                    {
                        halign = 3;
                    }
                    strStyle += i + "|" + _gview.Columns[i].Width + "|" + shownEnable + "|" + halign + "|" + _gview.Columns[i].VisibleIndex + "|" + index + ";";
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return strStyle;
        }
        /// <summary>
        /// 表格设置
        /// </summary>
        public static void CommonSetting(GridView gridV)
        {
            //设置交替行颜色
            gridV.OptionsView.EnableAppearanceEvenRow = true;
            // The view is set up as follows: alternating row appearance on, fixed column widths,
            // group panel and indicator hidden, cell focus rectangle, and no quick-hide or column
            // menu.
            gridV.OptionsView.EnableAppearanceOddRow = true;
            //自适应宽度
            gridV.OptionsView.ColumnAutoWidth = false;
            // Each call adds another subscription of the same static handler, so configuring one
            // view twice subscribes it twice.
            gridV.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(gridV_CustomDrawRowIndicator);
            gridV.OptionsBehavior.Editable = false;              //禁止编辑
            gridV.OptionsView.ShowGroupPanel = false;            //不允许自定义组
            gridV.OptionsView.ShowIndicator = false;             //边框将消失
            gridV.OptionsSelection.EnableAppearanceFocusedCell = false; //禁止单元格背景色设置，使用lookandfeel中的设置
            gridV.FocusRectStyle = DrawFocusRectStyle.CellFocus; //采取单元格聚焦色
            gridV.OptionsView.ShowGroupPanel = false;             //禁止分组面板
            // Editable was set to false earlier in this method. This later assignment is the one
            // the view keeps, so views set up here stay editable.
            gridV.OptionsBehavior.Editable = true;               //可以编辑
            gridV.OptionsSelection.EnableAppearanceFocusedCell = false; //禁止单元格背景色设置，使用lookandfeel中的设置

            gridV.OptionsCustomization.AllowQuickHideColumns = false;//禁用quickmenu
            gridV.OptionsMenu.EnableColumnMenu = false;
        }

        public static void gridV_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
        }

        public static void ColSet(GridView gridV)
        {
            //设置交替行颜色
            gridV.OptionsView.EnableAppearanceEvenRow = true;
            // This applies the same look as CommonSetting but subscribes no handler and leaves
            // Editable and filtering as the view already has them.
            gridV.OptionsView.EnableAppearanceOddRow = true;
            //自适应宽度
            gridV.OptionsView.ColumnAutoWidth = false;
            gridV.OptionsView.ShowGroupPanel = false;            //不允许自定义组
            gridV.OptionsView.ShowIndicator = false;             //边框将消失            
            gridV.OptionsSelection.EnableAppearanceFocusedCell = false; //禁止单元格背景色设置，使用lookandfeel中的设置
            gridV.FocusRectStyle = DrawFocusRectStyle.CellFocus; //采取单元格聚焦色
            gridV.OptionsView.ShowGroupPanel = false;             //禁止分组面板

            gridV.OptionsSelection.EnableAppearanceFocusedCell = false; //禁止单元格背景色设置，使用lookandfeel中的设置   
          
            gridV.OptionsCustomization.AllowQuickHideColumns = false;//禁用quickmenu
            gridV.OptionsMenu.EnableColumnMenu = false;
        }

        public static void SubTradeColSet(GridView gridV)
        {
            //设置交替行颜色
            gridV.OptionsView.EnableAppearanceEvenRow = true;
            // This matches ColSet and also makes the view read-only and turns off filtering.
            gridV.OptionsView.EnableAppearanceOddRow = true;
            //自适应宽度
            gridV.OptionsView.ColumnAutoWidth = false;
            gridV.OptionsView.ShowGroupPanel = false;            //不允许自定义组
            gridV.OptionsView.ShowIndicator = false;             //边框将消失            
            gridV.OptionsSelection.EnableAppearanceFocusedCell = false; //禁止单元格背景色设置，使用lookandfeel中的设置
            gridV.FocusRectStyle = DrawFocusRectStyle.CellFocus; //采取单元格聚焦色
            gridV.OptionsView.ShowGroupPanel = false;             //禁止分组面板

            gridV.OptionsSelection.EnableAppearanceFocusedCell = false; //禁止单元格背景色设置，使用lookandfeel中的设置
            gridV.OptionsBehavior.Editable = false;              //禁止编辑
            gridV.OptionsCustomization.AllowFilter = false; //表格禁止筛选
            gridV.OptionsCustomization.AllowQuickHideColumns = false;//禁用quickmenu
            gridV.OptionsMenu.EnableColumnMenu = false;
        }
    }
    /// <summary>
    /// 操作样式
    /// </summary>
    public class Kn_OperStyle
    {
        /// <summary>
        /// Every property is backed by a field that starts as an empty string or a new style
        /// object, so a fresh instance never returns null until a setter assigns one.
        /// </summary>
        private string operID = string.Empty;
        /// <summary>
        /// 操作ID
        /// </summary>
        public string OperID
        {
            get { return operID; }
            set { operID = value; }
        }
        private string tableName = string.Empty;
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        private Kn_HeadStyle headStyle = new Kn_HeadStyle();
        /// <summary>
        /// 表头样式
        /// </summary>
        public Kn_HeadStyle HeadStyle
        {
            get { return headStyle; }
            set { headStyle = value; }
        }
        private Kn_ListStyles listStyle = new Kn_ListStyles();
        /// <summary>
        /// 列表样式
        /// </summary>
        public Kn_ListStyles ListStyle
        {
            get { return listStyle; }
            set { listStyle = value; }
        }
        /// <summary>
        /// 复制操作样式
        /// </summary>
        /// <returns></returns>
        public Kn_OperStyle Copy()
        {
            // The head and list styles are copied through their own Copy methods. The ID and table
            // name strings are assigned directly, and strings are immutable.
            return new Kn_OperStyle() { HeadStyle = this.headStyle.Copy(), ListStyle = this.listStyle.Copy(), OperID = this.operID, TableName = tableName };
        }
    }
    /// <summary>
    /// 验证函数
    /// </summary>
    public static class Kn_VerifyFunc
    {
        /// <summary>
        /// 为空验证
        /// </summary>
        /// <param name="value">验证值</param>
        /// <returns>验证值是否为空</returns>
        public static bool VerifyEmpty(string value)
        {
            // This passes for any non-empty value. null also passes, because only an exact empty
            // string fails.
            return value != string.Empty;
        }
        /// <summary>
        /// 整形验证
        /// </summary>
        /// <param name="value">验证值</param>
        /// <returns>验证值是否为空</returns>
        public static bool VerifyNumber(string value)
        {
            // Empty text passes, so the field counts as optional. Anything else must parse as a
            // 64-bit integer: "12" passes, while "1.5" and "abc" fail.
            if (value == "")
            {
                return true;
            }
            long result = 0;
            if (long.TryParse(value, out result))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 浮点数验证
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns></returns>
        public static bool VerifyDouble(string value)
        {
            // Empty text passes. Otherwise the value must parse as a double under the current
            // culture.
            if (value == "")
            {
                return true;
            }
            double result = 0;
            if (double.TryParse(value, out result))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 交易所验证
        /// </summary>
        /// <param name="value">验证值</param>
        /// <returns>验证值是否为空</returns>
        public static bool VerifyExchange(string value)
        {
            // Unlike VerifyNumber, empty text fails here, so a value is required and must parse as
            // a 64-bit integer.
            if (value == string.Empty)
            {
                return false;
            }
            long result = 0;
            if (long.TryParse(value, out result))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 钱数验证
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyMoney(string value)
        {
            // Empty text passes. Otherwise the value must parse as a decimal, which rejects values
            // outside decimal's range even when a double could hold them.
            if (value == "")
            {
                return true;
            }
            Decimal result = 0;
            if (Decimal.TryParse(value, out result))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 电话验证
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyPhone(string value)
        {
            // Empty text passes. Mobile numbers need 11 digits, starting with 1 and then 3, 5, 8
            // or 7. Landlines need 0 plus two digits, a hyphen and eight digits, or 0 plus three
            // digits, a hyphen and seven digits. So "010-12345678" passes and "01012345678" fails.
            if (value == "")
            {
                return true;
            }
            if (Regex.IsMatch(value, @"^[1][3587]\d{9}$") || Regex.IsMatch(value, @"^(0\d{2}-\d{8}|0\d{3}-\d{7})$"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否为日期
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyDateTime(string value)
        {
            DateTime result;
            // There is no empty-text exemption here: "" fails to parse and is rejected.
            if (DateTime.TryParse(value, out result))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检测长度
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <param name="param">控制长度</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyLength(string value, int param)
        {
            // ASCII encoding turns every non-ASCII character into '?' (byte 63), and each of those
            // is counted as 2. Example: "ab中" counts 1+1+2 = 4, so it passes for param 4 and fails
            // for 3. A literal '?' also counts as 2.
            ASCIIEncoding asciiEncoding = new ASCIIEncoding();
            int byteLen = 0;
            byte[] byteArray = asciiEncoding.GetBytes(value);
            foreach (byte i in byteArray)
            {
                if (i == 63)
                {
                    byteLen = byteLen + 2;
                }
                else
                {
                    byteLen = byteLen + 1;
                }
            }
            if (byteLen <= param)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否为IP地址
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyIsIP(string value)
        {
            return Regex.IsMatch(value, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }
        /// <summary>
        /// 是否小于(12-已经使用)
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <param name="retainNum">年限</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyLess6(int value, string retainNum)
        {
            // Empty retainNum passes. Otherwise the sum must not exceed 12: value 5 with "7" gives
            // 12 and passes, "8" gives 13 and fails. Non-integer retainNum fails.
            if (retainNum == "")
            {
                return true;
            }
            int factValue = 0;
            if (int.TryParse(retainNum, out factValue))
            {
                if (Convert.ToInt32(retainNum) + value <= 12)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 是否相等
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <param name="equals">比较的值</param>
        /// <returns></returns>
        public static bool VerifySame(string value, string equals)
        {
            // Ordinal, case-sensitive equality. A null value throws, while a null equals simply
            // gives false.
            return value.Equals(equals);
        }
        /// <summary>
        /// 是否小于
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <param name="equals">比较的值</param>
        /// <returns></returns>
        public static bool VerifyThisBig(string value, string equals)
        {
            // Passes only when value is strictly less than equals: "3" against "5" passes, "5"
            // against "5" fails. Non-numeric text throws FormatException, and null converts to 0.
            double values = Convert.ToDouble(value);
            double equalses = Convert.ToDouble(equals);
            return values < equalses;
        }
        /// <summary>
        /// 是否等于0
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyNot0(string value)
        {
            // Empty text passes. Any decimal zero such as "0" or "0.00" fails. Non-numeric text
            // throws FormatException instead of returning false.
            if (value == string.Empty)
            {
                return true;
            }
            if (Convert.ToDecimal(value) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 是否为负号
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyNegative(string value)
        {
            // Empty text passes. Non-numeric text fails. Any value below zero fails, while "-0"
            // parses to negative zero, which is not less than 0, and so passes.
            if (value == string.Empty)
            {
                return true;
            }
            double result = 0;
            if (double.TryParse(value, out result))
            {
                if (Convert.ToDouble(value) < 0)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 判断是否为空
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool VerifyOrgID(string value)
        {
            // This is true only for an exact empty string, the opposite of VerifyEmpty. null
            // returns false.
            if (value == string.Empty)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否在计算范围内
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifyBillion(string value)
        {
            // Empty text passes. Parsed values must lie within ±100000000000 inclusive:
            // 100000000000 passes and 100000000001 fails. Non-numeric text fails.
            if (value == string.Empty)
            {
                return true;
            }
            double result = 0;
            if (double.TryParse(value, out result))
            {
                if (result < -100000000000 || result > 100000000000)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否大于100
        /// </summary>
        /// <param name="value">待验证的值</param>
        /// <returns>是否符合规则</returns>
        public static bool Verify100(string value)
        {
            // The comparison uses Convert.ToInt32, which rounds half to even. 100.5 becomes 100
            // and passes, while 100.6 becomes 101 and fails. Values beyond int range throw
            // OverflowException.
            if (value == string.Empty)
            {
                return true;
            }
            double result = 0;
            if (double.TryParse(value, out result))
            {
                if (Convert.ToInt32(result) > 100)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 是否为8888
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool Verify8888(string value)
        {
            // Only the exact text "8888" fails. Everything else, including empty text and " 8888"
            // with a space, passes.
            if (value == "8888")
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 是否小于(12-已经使用)
        /// </summary>
        /// <param name="sub">待验证的值</param>
        /// <param name="retainNum">年限</param>
        /// <returns>是否符合规则</returns>
        public static bool VerifySub12(int sub, int retainNum)
        {  
            // This is the integer form of VerifyLess6 with no empty case: 4 and 8 give 12 and
            // pass, 5 and 8 give 13 and fail.
            if (sub + retainNum <= 12)
            {
                return true;
            }
            return false;
        }
    }
}
