/*
 * Static helpers with no shared state. They read setting strings into typed values (encoding,
 * bool, number, colour, font), each with a fallback. They also probe TCP endpoints, copy or
 * persist objects through BinaryFormatter, and export a DataTable to CSV. The label mappers accept
 * either a numeric code or an enum-style name and return display text, mostly from
 * Properties.Resources. getFont builds on getBool and getNumber, and KeyCodeToStr relies on the
 * user32 MapVirtualKey import declared below.
 */
using System;
using System.IO;                                    //for file,stream
using System.Text;
using System.Reflection;                            //for Assemble
using System.Runtime.Serialization.Formatters.Binary;

using System.Net.Sockets;

using System.Windows.Forms;                         //for card
using System.Drawing;
using System.Runtime.InteropServices;               //for DllImport
using System.Configuration;                         //for App.config file
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;

namespace LorsaTra
{
    /// <summary>
    /// 常用功能(common)函数助手：针对项目的常用函数与功能
    /// </summary>
    public static class FuncHelper
    {
        // -> 获取离指定虚拟键的Ascii 码
        [DllImport("user32.dll")]
        private static extern int MapVirtualKey(uint uCode, uint uMapType);

        /// <summary>
        /// 字符的编码格式 
        /// </summary>
        public static Encoding getEncoding
        {
            // The resource is re-read on every access, so nothing is cached. The value "default"
            // in any letter case selects the operating system's current encoding. Any other value
            // is trimmed and looked up by name, and Encoding.GetEncoding throws ArgumentException
            // for a name it does not know.
            get
            {
                //"default：取操作系统当前编码"
                if (Properties.Resources.Encoding.ToLower() == "default")
                {
                    return Encoding.Default;
                }
                return Encoding.GetEncoding(Properties.Resources.Encoding.Trim());
            }
        }

        /// <summary>
        /// 字符转换成布尔值
        /// </summary>
        /// <param name="sample"></param>
        /// <returns></returns>
        public static bool getBool(string sample)
        {
            // TryParse only accepts "True" or "False" (any case, surrounding whitespace allowed).
            // Anything else, including null or "1", leaves outValue false, so the method never
            // throws.
            bool outValue = false;
            bool.TryParse(sample, out outValue);
            return outValue;
        }

        /// <summary>
        /// 读取图片文件为字节
        /// </summary>
        public static byte[] getImageByte(string imagePath)
        {
            // FileMode.Open makes a missing file throw FileNotFoundException to the caller. The
            // buffer is sized to the full file length and filled by one Read call.
            FileStream fs = new FileStream(imagePath, FileMode.Open);
            byte[] imageBytes = new byte[fs.Length];
            fs.Read(imageBytes, 0, imageBytes.Length);
            fs.Close();
            return imageBytes;
        }

        /// <summary>
        /// 获得颜色
        /// </summary>
        /// <param name="argb">使用颜色的ARGB值来解析成一个新的颜色.</param>
        /// <param name="dColor">默认颜色.</param>
        /// <returns></returns>
        public static Color getColor(string argb, Color dColor)
        {
            int colorValue = 0;
            // Only a decimal integer is accepted, so a hex text such as "FF0000" falls back to
            // dColor.
            if (!int.TryParse(argb, out colorValue))
            {
                return dColor;
            }

            // The int is taken as packed 32-bit ARGB with alpha in the top byte. For example,
            // -16777216 is 0xFF000000, which is opaque black.
            return Color.FromArgb(colorValue);
        }

        /// <summary>
        /// 获取字体 
        /// 注:Pixel像素 --> Point点
        /// </summary>
        public static Font getFont(string name, string size, string defaultSize, string isBold, string isItalic, string isStrikeout, string isUnderline)
        {
            // Any exception here returns SystemFonts.DefaultFont. That includes an unknown family
            // name, which makes FontFamily throw, and a defaultSize that double.Parse rejects.
            try
            {
                //风格(粗斜体\下划线\删除线)
                FontStyle fontCase = FontStyle.Bold;
                if (getBool(isBold))
                {
                    fontCase = fontCase | FontStyle.Bold;
                }
                else
                {
                    // FontStyle.Bold has the value 1, so subtracting 1 turns the starting Bold
                    // into 0 (Regular). Italic, Strikeout and Underline are then OR-ed onto that
                    // base.
                    fontCase = fontCase - 1;
                }
                if (getBool(isItalic))
                {
                    fontCase = fontCase | FontStyle.Italic;
                }
                if (getBool(isStrikeout))
                {
                    fontCase = fontCase | FontStyle.Strikeout;
                }
                if (getBool(isUnderline))
                {
                    fontCase = fontCase | FontStyle.Underline;
                }
                //类型\大小\风格
                FontFamily fontType = new FontFamily(name);
                // If size does not parse, the parsed defaultSize is used. The Font constructor
                // without a unit argument measures this value in points.
                double fontSize = getNumber(size, double.Parse(defaultSize));
                return new Font(fontType, float.Parse(fontSize.ToString()), fontCase);
            }
            catch
            {
                return SystemFonts.DefaultFont;
            }
        }

        /// <summary>
        /// 获得数字
        /// </summary>
        public static int getNumber(string number, int dValue)
        {
            int tryNumber = 0;
            // The fallback is used for null, empty or non-integer text, and for values outside the
            // int range.
            if (!int.TryParse(number, out tryNumber)) tryNumber = dValue;

            return tryNumber;
        }

        /// <summary>
        /// This is the double twin of the overload above and follows the same fallback rule.
        /// getFont uses it to read the font size.
        /// </summary>
        public static double getNumber(string number, double dValue)
        {
            double tryNumber = 0;
            if (!double.TryParse(number, out tryNumber)) tryNumber = dValue;

            return tryNumber;
        }

        /// <summary>
        /// 尝试链接指定的地址 
        /// </summary>
        /// <param name="addr">IP地址;</param>
        /// <returns></returns>
        public static bool TryConnect(string addr)
        {
            bool isConnect = false;
            string[] addrs = addr.Replace("tcp://", "").Split(';');
            // Every entry is tried, even after one has connected. The result is true if at least
            // one connection opened.
            foreach (string s in addrs)
            {
                // An entry without ':' makes addrinfo[1] throw, and a port that is not a number
                // makes Convert throw. Both land in the empty catch, so that entry counts as
                // unreachable.
                string[] addrinfo = s.Split(':');
                try
                {
                    TcpClient tcp = new TcpClient(addrinfo[0], Convert.ToInt32(addrinfo[1]));
                    tcp.GetStream();
                    tcp.Client.Close();
                    tcp.Close();
                    isConnect = true;
                }
                catch { }
            }
            return isConnect;
        }

        /// <summary>
        /// 对象克隆并返回 
        /// </summary>
        /// <returns></returns>
        public static object Clone(object obj)
        {
            // This is a deep copy by binary round trip, so every object in the graph must be
            // marked serializable or Serialize throws to the caller.
            MemoryStream m = new MemoryStream();
            BinaryFormatter b = new BinaryFormatter();
            b.Serialize(m, obj);
            // The stream is rewound after writing so that Deserialize reads from the first byte.
            m.Position = 0;
            return b.Deserialize(m);
        }

        /// <summary>
        /// 把对象序列化到文件
        /// </summary>
        public static void Serialize<T>(T o, String filePath)
        {
            try
            {
                // FileMode.Create overwrites an existing file. FileShare.None keeps other readers
                // out while writing.
                FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
                BinaryFormatter b = new BinaryFormatter();
                b.Serialize(fs, o);
                fs.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This reads back a file written by Serialize. On any failure, such as a missing file or a
        /// type mismatch in the cast, it prints the exception to the console and returns
        /// default(T), which is null for reference types.
        /// </summary>
        public static T DeSerialize<T>(String filePath)
        {
            T obj;
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryFormatter b = new BinaryFormatter();
                obj = (T)b.Deserialize(fs);
                fs.Close();
                return obj;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return default(T);

        }

        /// <summary>
        /// 组合买卖方向
        /// </summary>
        /// <param name="buyOrSell"></param>
        /// <returns></returns>
        public static string get_BuyOrSell(this string buyOrSell)
        {
            // This is an extension method on string. Both the numeric code and the enum-style name
            // map to the same resource label. Null or any other value gives "-".
            switch (buyOrSell)
            {
                case "0"://报单开买卖方向
                case "Buy":
                    return Properties.Resources.Buy;
                case "1"://报单开买卖方向
                case "Sell":
                    return Properties.Resources.Sell;
                default:
                    return "-";
            }
        }

        /// <summary>
        /// 组合报单状态
        /// </summary>
        /// <param name="orderState"></param>
        /// <returns></returns>
        public static string get_OrderState(string orderState)
        {
            switch (orderState)
            {
                case "AllTraded":
                    return Properties.Resources.AllTraded;
                case "Canceled":
                    return Properties.Resources.Canceled;
                case "NoTradeNotQueueing":
                    return Properties.Resources.NoTradeNotQueueing;
                case "NoTradeQueueing":
                    return Properties.Resources.NoTradeQueueing;
                case "NotTouched":
                    return Properties.Resources.NotTouched;
                case "PartTradedNotQueueing":
                    return Properties.Resources.PartTradedNotQueueing;
                case "PartTradedQueueing":
                    return Properties.Resources.PartTradedQueueing;
                case "Touched":
                    return Properties.Resources.Touched;
                case "Unknown":
                    return Properties.Resources.Unknown;
                // Any state not listed, including null, gets the ErrorOrder label, not Unknown.
                default:
                    return Properties.Resources.ErrorOrder;
            }
        }

        /// <summary>
        /// 组合强平原因
        /// </summary>
        /// <param name="userForceClose"></param>
        /// <returns></returns>
        public static string get_UserForceClose(int userForceClose)
        {
            // Only 1 gives the second label. Every other value, including negatives, falls back to
            // UserForceClose0.
            switch (userForceClose)
            {
                case 0:
                    return Properties.Resources.UserForceClose0;
                case 1:
                    return Properties.Resources.UserForceClose1;
                default:
                    return Properties.Resources.UserForceClose0;
            }
        }

        /// <summary>
        /// 组合开平标志
        /// </summary>
        /// <param name="combOffsetFlag"></param>
        /// <returns></returns>
        public static string get_CombOffsetFlag(string combOffsetFlag)
        {
            switch (combOffsetFlag)
            {
                case "0":   //开仓
                case "Open":
                    return Properties.Resources.CombOffsetFlag0;
                case "1":   //平仓
                case "Close":
                    return Properties.Resources.CombOffsetFlag1;
                // Force close shares the UserForceClose1 resource with get_UserForceClose(1), so
                // both show the same text.
                case "2":   //强平
                case "ForceClose":
                    return Properties.Resources.UserForceClose1;
                case "3":   //平今
                case "CloseToday":
                    return Properties.Resources.CombOffsetFlag3;
                case "4":   //平昨
                case "CloseYesterday":
                    return Properties.Resources.CombOffsetFlag4;
                case "5":   //强减
                case "ForceOff":
                    return Properties.Resources.CombOffsetFlag5;
                case "6":   //本地强平
                case "LocalForceClose":
                    return Properties.Resources.CombOffsetFlag6;
                default:
                    return Properties.Resources.CombOffsetFlagDefault;
            }
        }

        /// <summary>
        /// 组合投保标志
        /// </summary>
        /// <param name="hedgeFlag"></param>
        /// <returns></returns>
        public static string get_HedgeFlag(this string hedgeFlag)
        {
            // An unrecognised or null flag is shown as Arbitrage, the same as code "2", rather
            // than as an error label.
            switch (hedgeFlag)
            {
                case "Speculation":
                case "1":
                    return Properties.Resources.Speculation;
                case "Arbitrage":
                case "2":
                    return Properties.Resources.Arbitrage;
                case "Hedge":
                case "3":
                    return Properties.Resources.Hedge;
                default:
                    return Properties.Resources.Arbitrage;
            }
        }

        // 下单板（008）使用的名称，同 get_BuyOrSell / get_CombOffsetFlag / get_HedgeFlag
        public static string BuyOrSell(string buyOrSell) { return get_BuyOrSell(buyOrSell); }
        /// <summary>
        /// These one-line forwarders add no behaviour. BuyOrSell and HedgeFlag call the extension
        /// methods as plain static calls.
        /// </summary>
        public static string CombOffsetFlag(string combOffsetFlag) { return get_CombOffsetFlag(combOffsetFlag); }
        public static string HedgeFlag(string hedgeFlag) { return get_HedgeFlag(hedgeFlag); }

        /// <summary>
        /// 组装预埋单状态
        /// </summary>
        /// <returns></returns>
        public static string get_ParkedOrderStatus(string status)
        {
            // Unlike the resource-based mappers above, these labels are fixed Chinese text. An
            // unknown status gives an empty string.
            switch (status)
            {
                case "0":
                    return "未触发";
                case "1":
                    return "已触发";
                case "2":
                    return "已失效";
                case "3":
                    return "已删除";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 组装品种类型
        /// </summary>
        /// <param name="value">类型ID</param>
        /// <returns></returns>
        public static string get_ProductClass(string value)
        {
            // The numeric code and the product-class name give the same fixed label. Any other
            // value gives an empty string.
            switch (value)
            {
                case "1"://Futures
                case "Futures":
                    return "期货";
                case "2"://Options
                case "Options":
                    return "期权";
                case "3"://Combination
                case "Combination":
                    return "组合";
                case "4"://Spot
                case "Spot":
                    return "即期";
                case "5"://EFP
                case "EFP":
                    return "期转现";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 数据表到CSV文件
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="savaPath">保存路径</param>
        /// <param name="strName">文件名称</param>
        public static void ExportToSvc(DataTable dt, string savaPath, string strName)
        {
            // The file name is built from the folder and the base name, with ".csv" added. For
            // example, ("C:\\out", "pos") gives C:\out\pos.csv.
            string filePath = savaPath + "\\" + strName + ".csv";
            // The old file is deleted first because FileMode.CreateNew below throws if the file
            // already exists.
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            StringBuilder strOneLine = new StringBuilder();
            StringBuilder strTemp = new StringBuilder();

            int i = 0;
            // The file is written in GB2312 so Chinese text is stored in that code page. The other
            // overload writes UTF-8 instead.
            StreamWriter sw = new StreamWriter(new FileStream(filePath, FileMode.CreateNew), Encoding.GetEncoding("GB2312"));
            try
            {
                //标题行循环
                for (i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    strOneLine.Append(dt.Columns[i].ColumnName);
                    strOneLine.Append(",");
                }
                // This drops the trailing comma. With zero columns the Remove throws, which the
                // catch turns into an empty file.
                strOneLine.Remove(strOneLine.Length - 1, 1);

                sw.WriteLine(strOneLine);
                foreach (DataRow row in dt.Rows) //记录行循环
                {
                    // The row buffer is cleared for reuse, so each row starts empty.
                    strTemp.Remove(0, strTemp.Length);
                    //非空列循环
                    for (i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        string text = row[i].ToString();
                        // A value holding a comma is quoted, its quotes doubled, so it stays one column.
                        if (text.Contains(",")) text = "\"" + text.Replace("\"", "\"\"") + "\"";
                        strTemp.Append(text);
                        strTemp.Append(",");
                    }
                    // This drops the trailing comma so the row has one field per column.
                    strTemp.Remove(strTemp.Length - 1, 1);
                    sw.WriteLine(strTemp);
                }
            }
            catch (Exception)
            {
                // An exception while writing ends the export silently. Rows already written stay
                // in the file, and finally still closes the writer.
                return;
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// 数据表到CSV文件
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <param name="savaPath">保存路径</param>
        public static void ExportToSvc(DataTable dt, string savaPath)
        {
            // Here savaPath is the complete file path, including any extension. No ".csv" is
            // added.
            string filePath = savaPath;

            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            StringBuilder strOneLine = new StringBuilder();
            StringBuilder strTemp = new StringBuilder();

            int i = 0;
            // StreamWriter with Encoding.UTF8 writes a byte-order mark at the start of the file.
            StreamWriter sw = new StreamWriter(new FileStream(filePath, FileMode.CreateNew), Encoding.UTF8);

            try
            {
                //标题行循环
                for (i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    strOneLine.Append(dt.Columns[i].ColumnName);
                    strOneLine.Append(",");
                }
                // This drops the trailing comma. With zero columns the Remove throws, which the
                // catch turns into an empty file.
                strOneLine.Remove(strOneLine.Length - 1, 1);

                sw.WriteLine(strOneLine);
                foreach (DataRow row in dt.Rows) //记录行循环
                {
                    strTemp.Remove(0, strTemp.Length);
                    //非空列循环
                    for (i = 0; i <= dt.Columns.Count - 1; i++)
                    {
                        string text = row[i].ToString();
                        // A value holding a comma is quoted, its quotes doubled, so it stays one column.
                        if (text.Contains(",")) text = "\"" + text.Replace("\"", "\"\"") + "\"";
                        strTemp.Append(text);
                        strTemp.Append(",");
                    }
                    strTemp.Remove(strTemp.Length - 1, 1);
                    sw.WriteLine(strTemp);
                }
            }
            catch (Exception)
            {
                // An exception stops the export without notice. The finally block still closes the
                // file.
                return;
            }
            finally
            {
                sw.Close();
            }

        }

        /// <summary>
        /// 键码转换成字符串
        /// </summary>
        /// <param name="k"></param>
        /// <returns></returns>
        public static string KeyCodeToStr(Keys k)
        {
            // For example, Keys.D1 maps to '1' and gives "1", while Keys.Space maps to ' ', which
            // is whitespace, and gives "".
            char v = KeyCodeToChar(k);
            string str = v.ToString();
            // Space, Enter, Escape and Backspace all yield an empty string, so they add no visible
            // text.
            if (char.IsWhiteSpace(v) ||
                string.IsNullOrEmpty(str) ||
                v == '\r' || v == '\n' ||
                k == Keys.Escape ||
                k == Keys.Back)
            {
                return "";
            }
            else if (k == Keys.F1 || k == Keys.F2 ||
                k == Keys.F3 || k == Keys.F4 ||
                k == Keys.F5 || k == Keys.F6 ||
                k == Keys.F7 || k == Keys.F8 ||
                k == Keys.F9 || k == Keys.F10 ||
                k == Keys.F11 || k == Keys.F12)
            {
                // F1 to F12 have no character mapping, so the key's enum name such as "F5" is
                // returned instead.
                return k.ToString();
            }
            return str ?? "";
        }

        /// <summary>
        /// 按键编码转换字符
        /// </summary>
        /// <param name="k"></param>
        /// <returns></returns>
        private static char KeyCodeToChar(Keys k)
        {
            // Map type 2 asks Windows for the unshifted character of the virtual key. Letter keys
            // therefore come back as capitals, and keys with no character return 0.
            return Convert.ToChar(MapVirtualKey((uint)k, 2));
        }

        public static string GetAdjustTypeName(char adjust)
        {
            // This maps a char code to a fixed label. '0', '1' and '2' are recognised, and any
            // other char gives the "未知" label.
            switch (adjust)
            {
                case '0':
                    return "不调整";
                case '1':
                    return "全部清仓";
                case '2':
                    return "仓位调整";
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// 根据风控填充指标参数代码取得两边都有的指标参数中文名称
        /// </summary>
        public static string GetAdjustParamName(char param)
        {
            // The codes '0' to '4' each have a fixed Chinese parameter name. Anything else gives
            // the same "未知" fallback as GetAdjustTypeName.
            switch (param)
            {
                case '0':
                    return "风险度";
                case '1':
                    return "保证金";
                case '2':
                    return "净风险度";
                case '3':
                    return "净持仓价值";
                case '4':
                    return "劣后风险度";
                default:
                    return "未知";
            }
        }
    }
}
