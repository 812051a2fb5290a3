// Stand-in for the KN management server: a loopback HTTP server that runs the business ids ("Kn_<Entity>.<Action>") over SQLite tables of its own.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace KnServer
{
    /// <summary>
    /// 管理服务器：POST /业务号?mode=模式，正文为参数表（DataTable XML），每行参数执行一次业务 SQL；
    /// 业务 SQL 取自表 KnBusiness(BusinessID, SqlText)。
    /// 应答 200 为结果表（DataTable XML，含架构），出错为 500 与错误信息。
    /// </summary>
    public class Kn_Server
    {
        private readonly string _DbPath;
        private readonly HttpListener _Listener = new HttpListener();
        private readonly object _DbLock = new object();
        private SqliteConnection _Connection;
        private Thread _Thread;

        /// <param name="dbPath">数据库文件，不存在时按 KnServer.sql 建立</param>
        /// <param name="address">监听地址（本机）</param>
        /// <param name="port">端口</param>
        public Kn_Server(string dbPath, string address, int port)
        {
            _DbPath = dbPath;
            _Listener.Prefixes.Add("http://" + address + ":" + port + "/");
        }

        public void Start()
        {
            bool create = !File.Exists(_DbPath);
            _Connection = new SqliteConnection("Data Source=" + _DbPath);
            _Connection.Open();
            Execute("PRAGMA foreign_keys = ON");
            if (create)
            {
                string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "KnServer.sql"), Encoding.UTF8);
                using (SqliteTransaction tran = _Connection.BeginTransaction())
                {
                    foreach (string statement in SplitScript(script))
                    {
                        using (SqliteCommand cmd = new SqliteCommand(statement, _Connection, tran))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
            }
            _Listener.Start();
            _Thread = new Thread(Listen);
            _Thread.IsBackground = true;
            _Thread.Start();
        }

        public void Stop()
        {
            _Listener.Close();
            lock (_DbLock)
            {
                _Connection.Close();
            }
        }

        private void Execute(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, _Connection))
            {
                cmd.ExecuteNonQuery();
            }
        }

        //按行尾分号拆分脚本（字符串内不含行尾分号）
        private static IEnumerable<string> SplitScript(string script)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in script.Split('\n'))
            {
                string text = line.TrimEnd('\r');
                if (text.TrimStart().StartsWith("--")) continue;
                sb.AppendLine(text);
                if (text.TrimEnd().EndsWith(";"))
                {
                    yield return sb.ToString();
                    sb.Clear();
                }
            }
            if (sb.ToString().Trim() != string.Empty) yield return sb.ToString();
        }

        private void Listen()
        {
            while (_Listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _Listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                string business = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
                DataTable param = new DataTable();
                param.ReadXml(context.Request.InputStream);

                string errorMsg = string.Empty;
                DataTable result = Run(business, param, ref errorMsg);
                byte[] body;
                if (result != null)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        result.WriteXml(ms, XmlWriteMode.WriteSchema);
                        body = ms.ToArray();
                    }
                    context.Response.StatusCode = 200;
                    context.Response.ContentType = "text/xml; charset=utf-8";
                }
                else
                {
                    body = Encoding.UTF8.GetBytes(errorMsg);
                    context.Response.StatusCode = 500;
                    context.Response.ContentType = "text/plain; charset=utf-8";
                }
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
                byte[] body = Encoding.UTF8.GetBytes(ex.Message);
                context.Response.StatusCode = 500;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            finally
            {
                context.Response.Close();
            }
        }

        /// <summary>
        /// 执行业务：每行参数执行一次，整批一个事务，返回最后一次的结果
        /// </summary>
        private DataTable Run(string business, DataTable param, ref string errorMsg)
        {
            lock (_DbLock)
            {
                string sql;
                using (SqliteCommand cmd = new SqliteCommand("SELECT SqlText FROM KnBusiness WHERE BusinessID = @BusinessID", _Connection))
                {
                    cmd.Parameters.AddWithValue("@BusinessID", business);
                    sql = cmd.ExecuteScalar() as string;
                }
                if (sql == null)
                {
                    errorMsg = "业务号不存在：" + business;
                    return null;
                }

                DataTable result = new DataTable("Result");
                using (SqliteTransaction tran = _Connection.BeginTransaction())
                {
                    try
                    {
                        foreach (DataRow row in param.Rows)
                        {
                            using (SqliteCommand cmd = new SqliteCommand(sql, _Connection, tran))
                            {
                                foreach (Match m in Regex.Matches(sql, @"@(\w+)"))
                                {
                                    string name = m.Groups[1].Value;
                                    if (cmd.Parameters.Contains("@" + name)) continue;
                                    object value = param.Columns.Contains(name) ? row[name] : DBNull.Value;
                                    cmd.Parameters.AddWithValue("@" + name, value);
                                }
                                using (SqliteDataReader reader = cmd.ExecuteReader())
                                {
                                    result = ReadResult(reader);
                                }
                            }
                        }
                        tran.Commit();
                    }
                    catch (Exception ex)
                    {
                        tran.Rollback();
                        errorMsg = business + "：" + ex.Message;
                        return null;
                    }
                }
                return result;
            }
        }

        private static DataTable ReadResult(SqliteDataReader reader)
        {
            DataTable dt = new DataTable("Result");
            for (int i = 0; i < reader.FieldCount; i++)
            {
                Type type = reader.GetFieldType(i);
                if (type != typeof(long) && type != typeof(double)) type = typeof(string);
                dt.Columns.Add(reader.GetName(i), type);
            }
            while (reader.Read())
            {
                DataRow dr = dt.NewRow();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    dr[i] = reader.IsDBNull(i) ? DBNull.Value : Convert.ChangeType(reader.GetValue(i), dt.Columns[i].DataType, System.Globalization.CultureInfo.InvariantCulture);
                }
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
