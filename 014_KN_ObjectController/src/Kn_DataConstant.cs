/*
 * Holds process-wide metadata fetched from the management server: a field-name table and
 * per-operator grid style records. Kn_FieldNameMap fetches the whole field list once, under a
 * lock, and caches it. Kn_OperStyleMap calls the server on every get or save, converting style
 * objects to and from the delimited text the server stores. Server errors are written to stderr
 * and become empty or default results rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.Utils;
using KN_Common;

namespace KN_ObjectController
{
    /// <summary>
    /// 全局元数据：字段名映射与操作员列表样式，均取自管理服务器
    /// </summary>
    public static class Kn_DataConstant
    {
        //字段名映射
        public static Kn_FieldNameMap _FieldNameMap = new Kn_FieldNameMap();
        //操作员样式
        public static Kn_OperStyleMap _OperStyle = new Kn_OperStyleMap();
    }

    /// <summary>
    /// 字段名映射（业务 Kn_FieldName.Select：FieldName, FieldCaption, FieldType），首次使用时载入
    /// </summary>
    public class Kn_FieldNameMap
    {
        /// <summary>
        /// Stays null until a fetch succeeds; Load sets it only after a good fetch.
        /// </summary>
        private Dictionary<string, Kn_Field> _Fields = null;
        private readonly object _Lock = new object();

        /// <summary>
        /// 字段；未知字段为 null
        /// </summary>
        public Kn_Field GetField(string fieldName)
        {
            Dictionary<string, Kn_Field> fields = Load();
            Kn_Field field;
            // A null name stops here, before TryGetValue, which would throw ArgumentNullException
            // on a null key.
            if (fieldName != null && fields.TryGetValue(fieldName, out field))
            {
                return field;
            }
            return null;
        }

        /// <summary>
        /// 字段类型；未知字段为 string
        /// </summary>
        public Type GetFieldType(string fieldName)
        {
            Kn_Field field = GetField(fieldName);
            return field == null ? typeof(string) : field.FieldDataType;
        }

        private Dictionary<string, Kn_Field> Load()
        {
            // Every caller passes through this lock. The first call pays for the server round
            // trip, and concurrent first callers wait for it instead of fetching twice.
            lock (_Lock)
            {
                if (_Fields != null) return _Fields;
                string errorMsg = string.Empty;
                DataTable dt = Kn_DataExApi.PostHttpMessage("Kn_FieldName.Select", null, (int)SqlExModule.SELECT, ref errorMsg);
                // A failed fetch returns a throwaway empty map without setting _Fields, so the
                // next call tries the server again.
                if (errorMsg != string.Empty || dt == null)
                {
                    Console.Error.WriteLine("Kn_FieldName.Select: " + errorMsg);
                    return new Dictionary<string, Kn_Field>();
                }
                Dictionary<string, Kn_Field> fields = new Dictionary<string, Kn_Field>();
                foreach (DataRow dr in dt.Rows)
                {
                    // FieldType keeps only its first character, and an empty type becomes '0'; for
                    // example, "N1" gives 'N'. With duplicate FieldName rows, the later row wins.
                    string type = dr["FieldType"].ToString();
                    fields[dr["FieldName"].ToString()] = new Kn_Field()
                    {
                        FieldName = dr["FieldName"].ToString(),
                        FieldCaption = dr["FieldCaption"].ToString(),
                        FieldType = type == string.Empty ? '0' : type[0]
                    };
                }
                _Fields = fields;
                return _Fields;
            }
        }
    }

    /// <summary>
    /// 操作员列表样式（业务 Kn_OperStyle.Select/Save/EditAll：OperID, TableName, HeadStyle, ListStyle）
    /// HeadStyle 为14段样式串（同 Kn_HeadStyle.Init），ListStyle 为 "列序|宽|显示(-1隐藏,0显示)|对齐|显示顺序;" 串
    /// </summary>
    public class Kn_OperStyleMap
    {
        //操作员通用样式的表名
        private const string AllTable = "BRALEZAADMIN";

        /// <summary>
        /// 取操作员某窗体的样式（每次新对象）；未保存过时取操作员通用表头样式与空列表样式
        /// </summary>
        public Kn_OperStyle GetStyle(string operID, string tableName)
        {
            // Callers get this object, holding only the two IDs and the Kn_OperStyle defaults, on
            // error or when no row matches.
            Kn_OperStyle style = new Kn_OperStyle() { OperID = operID, TableName = tableName };
            string errorMsg = string.Empty;
            // Every row for the operator is fetched, and the table name is matched on the client.
            DataTable dt = Kn_DataExApi.PostHttpMessage("Kn_OperStyle.Select", new Dictionary<string, string>() { { "OperID", operID } }, (int)SqlExModule.SELECT, ref errorMsg);
            if (errorMsg != string.Empty || dt == null)
            {
                Console.Error.WriteLine("Kn_OperStyle.Select: " + errorMsg);
                return style;
            }
            // A row for the exact table wins; otherwise the operator's BRALEZAADMIN row is used.
            // For example, asking for "Kn_X" when only a BRALEZAADMIN row is stored takes that
            // row's header style.
            DataRow row = dt.Rows.Cast<DataRow>().FirstOrDefault(i => i["TableName"].ToString() == tableName)
                ?? dt.Rows.Cast<DataRow>().FirstOrDefault(i => i["TableName"].ToString() == AllTable);
            if (row == null) return style;
            // An empty HeadStyle leaves the defaults as they are instead of passing "" to Init.
            if (row["HeadStyle"].ToString() != string.Empty)
            {
                style.HeadStyle.Init(row["HeadStyle"].ToString());
            }
            // ListStyle is read only from an exact table match, so a fallback row leaves the list
            // style at its default.
            if (row["TableName"].ToString() == tableName)
            {
                style.ListStyle = GetListStyles(row["ListStyle"].ToString());
            }
            return style;
        }

        /// <summary>
        /// 保存操作员某窗体的样式
        /// </summary>
        public void SetStyle(Kn_OperStyle style)
        {
            string errorMsg = string.Empty;
            // Nothing is returned, and failures go only to stderr, so callers cannot tell that a
            // save failed.
            Kn_DataExApi.PostHttpMessage("Kn_OperStyle.Save", GetValues(style), (int)SqlExModule.EXECUTION, ref errorMsg);
            if (errorMsg != string.Empty) Console.Error.WriteLine("Kn_OperStyle.Save: " + errorMsg);
        }

        /// <summary>
        /// 表头样式用于操作员的全部窗体
        /// </summary>
        public void EditAllStyle(Kn_OperStyle style)
        {
            // The style is saved for its own table first, then the same values are posted to
            // Kn_OperStyle.EditAll. EditAll is sent even if the save reported an error.
            SetStyle(style);
            string errorMsg = string.Empty;
            Kn_DataExApi.PostHttpMessage("Kn_OperStyle.EditAll", GetValues(style), (int)SqlExModule.EXECUTION, ref errorMsg);
            if (errorMsg != string.Empty) Console.Error.WriteLine("Kn_OperStyle.EditAll: " + errorMsg);
        }

        private static Dictionary<string, string> GetValues(Kn_OperStyle style)
        {
            return new Dictionary<string, string>()
            {
                { "OperID", style.OperID },
                { "TableName", style.TableName },
                { "HeadStyle", GetHeadStyle(style.HeadStyle) },
                { "ListStyle", GetListStyle(style.ListStyle) }
            };
        }

        private static string GetHeadStyle(Kn_HeadStyle head)
        {
            // One alignment code, taken from ContentStyle, fills both the title slot and the
            // content slot, so the saved title alignment always equals the content's.
            string align = GetAlignCode(head.ContentStyle).ToString();
            // Writes fourteen ';'-separated fields in a fixed order: title font, size, align,
            // colour and back colour; content font, size, align, colour and back colour; then the
            // odd, even and grid colours; then ShowGrid. Colours are signed ARGB integers, so
            // opaque white is -1.
            return string.Join(";", new string[]
            {
                head.TitleFont, head.TitleSize.ToString(), align, head.TitleColor.ToArgb().ToString(), head.TitleBackColor.ToArgb().ToString(),
                head.ContentFont, head.ContentSize.ToString(), align, head.ContentFontColor.ToArgb().ToString(), head.ContentBackColor.ToArgb().ToString(),
                head.OddColor.ToArgb().ToString(), head.EvenColor.ToArgb().ToString(), head.GridColor.ToArgb().ToString(), head.ShowGrid.ToString()
            });
        }

        private static string GetListStyle(Kn_ListStyles list)
        {
            // Each column becomes "index|width|shown|align|order;", with shown written as 0 and
            // hidden as -1. For example, column 2, width 80, visible, centred, display order 3
            // gives "2|80|0|1|3;".
            return string.Concat(list.StyleLists.Select(i => i.ColIndex + "|" + i.ColWidth + "|" + (i.ColShow ? 0 : -1) + "|" + GetAlignCode(i.ColTextAlign) + "|" + i.ColShowIndex + ";"));
        }

        private static Kn_ListStyles GetListStyles(string text)
        {
            Kn_ListStyles list = new Kn_ListStyles();
            // Empty segments, such as the one after a trailing ';', are dropped. Each segment
            // needs five '|' parts with integers in parts 0, 1 and 4; otherwise indexing or
            // Convert.ToInt32 throws, and GetStyle does not catch it.
            foreach (string item in text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] s = item.Split('|');
                // Any value other than "-1" in part 2 counts as shown.
                list.StyleLists.Add(new Kn_ListStyle()
                {
                    ColIndex = Convert.ToInt32(s[0]),
                    ColWidth = Convert.ToInt32(s[1]),
                    ColShow = s[2] != "-1",
                    ColTextAlign = GetAlign(s[3]),
                    ColShowIndex = Convert.ToInt32(s[4])
                });
            }
            return list;
        }

        //0 Default，1 Center，2 Far，3 Near
        private static int GetAlignCode(HorzAlignment align)
        {
            // The codes match GetAlign below, so an alignment survives the round trip through the
            // saved text.
            switch (align)
            {
                case HorzAlignment.Center:
                    return 1;
                case HorzAlignment.Far:
                    return 2;
                case HorzAlignment.Near:
                    return 3;
                default:
                    return 0;
            }
        }

        private static HorzAlignment GetAlign(string code)
        {
            // Unknown or missing codes fall back to Default instead of throwing.
            switch (code)
            {
                case "1":
                    return HorzAlignment.Center;
                case "2":
                    return HorzAlignment.Far;
                case "3":
                    return HorzAlignment.Near;
                default:
                    return HorzAlignment.Default;
            }
        }
    }
}
