/*
 * Posts a business request to the management server and reads the answer back as a DataTable.
 * GetParamTable turns the parameter rows into a typed table, with GetValue converting each cell.
 * The table is written as XML with its schema and posted to a URL built from the shared server
 * address and port, the escaped business number and the mode. Every failure ends with a message in
 * errorMsg and a null result; success sets errorMsg to empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace KN_Common
{
    /// <summary>
    /// 管理服务器数据交换（HTTP POST，地址取自 Kn_DataMemory._Config）
    /// 请求：POST http://地址:端口/业务号?mode=模式，正文为参数表（DataTable XML，含架构，每行一组参数）
    /// 应答：200 正文为结果表（DataTable XML，含架构）；其他状态正文为错误信息
    /// </summary>
    public static class Kn_DataExApi
    {
        /// <summary>
        /// 同步执行单条业务
        /// </summary>
        /// <param name="business">业务号</param>
        /// <param name="values">参数值</param>
        /// <param name="mode">模式（0查询，1执行）</param>
        /// <param name="errorMsg">错误信息，成功为空</param>
        public static DataTable PostHttpMessage(string business, Dictionary<string, string> values, int mode, ref string errorMsg)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            // A null dictionary still yields one row, and null types make every column a string
            // column.
            rows.Add(values ?? new Dictionary<string, string>());
            return PostHttpMessage(business, null, rows, mode, ref errorMsg);
        }

        /// <summary>
        /// 同步执行业务，每行参数执行一次
        /// </summary>
        public static DataTable PostHttpMessage(string business, Dictionary<string, Type> paramTypes, List<Dictionary<string, string>> rows, int mode, ref string errorMsg)
        {
            try
            {
                DataTable param = GetParamTable(paramTypes, rows);
                byte[] body;
                using (MemoryStream ms = new MemoryStream())
                {
                    param.WriteXml(ms, XmlWriteMode.WriteSchema);
                    body = ms.ToArray();
                }

                // Escaping the business number keeps characters such as spaces or slashes from
                // changing the URL's path.
                string url = "http://" + Kn_DataMemory._Config.ServerAddress + ":" + Kn_DataMemory._Config.ServerPort + "/"
                    + Uri.EscapeDataString(business) + "?mode=" + mode;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=utf-8";
                // A null proxy sends the request directly, bypassing any system proxy setting.
                request.Proxy = null;
                // The length must be set before the request stream is opened, which is why the
                // body is serialized first.
                request.ContentLength = body.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    DataTable result = new DataTable();
                    result.ReadXml(stream);
                    errorMsg = string.Empty;
                    return result;
                }
            }
            catch (WebException ex)
            {
                // An error status still carries the server's text in its body, read as UTF-8; an
                // empty body falls back to the exception message. A failure with no response at
                // all, such as a refused connection, uses the message directly.
                if (ex.Response != null)
                {
                    using (StreamReader reader = new StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                    {
                        errorMsg = reader.ReadToEnd();
                    }
                    if (errorMsg == string.Empty) errorMsg = ex.Message;
                    ex.Response.Close();
                }
                else
                {
                    errorMsg = ex.Message;
                }
            }
            catch (Exception ex)
            {
                // Other errors, including a value that GetValue cannot convert, also land here and
                // give a null result.
                errorMsg = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// 参数表：列为参数名（按类型），行为每组参数值；空串的非字符类型值为 DBNull
        /// </summary>
        private static DataTable GetParamTable(Dictionary<string, Type> paramTypes, List<Dictionary<string, string>> rows)
        {
            DataTable param = new DataTable("Params");
            if (paramTypes != null)
            {
                foreach (KeyValuePair<string, Type> pair in paramTypes)
                {
                    param.Columns.Add(pair.Key, pair.Value ?? typeof(string));
                }
            }
            foreach (Dictionary<string, string> row in rows)
            {
                if (row == null) continue;
                // Any row key not declared in paramTypes becomes a string column, so rows may
                // carry different key sets. Keys missing from a row stay DBNull.
                foreach (string key in row.Keys)
                {
                    if (!param.Columns.Contains(key))
                    {
                        param.Columns.Add(key, typeof(string));
                    }
                }
            }
            foreach (Dictionary<string, string> row in rows)
            {
                DataRow dr = param.NewRow();
                // A null row still adds an all-DBNull row, so the table's row count always equals
                // the list's count.
                if (row != null)
                {
                    foreach (KeyValuePair<string, string> pair in row)
                    {
                        dr[pair.Key] = GetValue(pair.Value, param.Columns[pair.Key].DataType);
                    }
                }
                param.Rows.Add(dr);
            }
            return param;
        }

        private static object GetValue(string value, Type type)
        {
            if (value == null) return DBNull.Value;
            if (type == typeof(string)) return value;
            // Blank text becomes DBNull in typed columns but is kept as-is in string columns.
            if (value.Trim() == string.Empty) return DBNull.Value;
            // "1" and "true" in any case are true and anything else is false, so "yes" gives false
            // rather than an error.
            if (type == typeof(bool)) return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
            // Conversion uses the invariant culture, so "1.5" means one and a half on every
            // machine; text that cannot convert throws.
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
