/*
 * Polls a database on a System.Threading.Timer and hands each round to a caller-supplied delegate.
 * On each tick where IsRun is true, it builds a command from SqlText, commandType, commandTimeout
 * and DBParameters on the helper chosen through DataAccess. With IsOutput set, it runs the query
 * and passes the resulting DataTable to the delegate. Otherwise it calls the delegate with an
 * empty string and runs any SQL text it returns as a non-query. A failed tick records its time,
 * and ticks are then skipped for 30 minutes.
 */
using System;
using System.Collections;
using System.Data;
using DevNet.DBAccess.DataBase;
using DevNet.DBAccess.SQLiteDBAccess;
using System.Collections.Generic;
using System.Threading;
using System.Data.Common;
using System.IO;
using System.Text;

namespace LorsaTra.DBAccess
{
    /// <summary>
    /// 定时读取数据库，触发上层某个过程
    /// </summary>
    public class DBRun : IDisposable
    {
        /// <summary>
        /// 执行中
        /// </summary>
        public bool IsRun { get; set; }

        /// <summary>
        /// 数据库连接信息
        /// </summary>
        public KeyValuePair<string, string> ConnectionDescription
        {
            get { return _ConnectionDescription; }
            // Key is passed as the connection string and Value as the provider name, matching the
            // order DataAccess expects.
            set { _ConnectionDescription = value; _DbCore = new DataAccess(value.Key, value.Value).Factory(); }
        }
        private KeyValuePair<string, string> _ConnectionDescription;

        /// <summary>
        /// 读取间隔时间
        /// </summary>
        public int Interval
        {
            get { return _Interval; }
            // A due time of 0 runs the callback at once and then every value milliseconds; per
            // Timer.Change, a value of 0 or Timeout.Infinite (-1) gives a single tick with no
            // repeat.
            set { _Interval = value; _timer.Change(0, value); }
        }
        private int _Interval;

        /// <summary>
        /// 上层回调函数
        /// </summary>
        public object FuncDelegate;

        /// <summary>
        /// 数据库是否需要回应
        /// </summary>
        public bool IsOutput { get; set; }

        /// <summary>
        /// Copied onto each tick's command, so StoredProcedure makes SqlText a procedure name
        /// rather than statement text.
        /// </summary>
        public CommandType commandType { get; set; }

        /// <summary>
        /// Copied onto each tick's command as is; it stays 0 unless set, which ADO.NET commands
        /// treat as no time limit.
        /// </summary>
        public int commandTimeout { get; set; }

        /// <summary>
        /// 数据库读取语句
        /// </summary>
        public string SqlText { get; set; }

        /// <summary>
        /// 参数集合 
        /// </summary>
        public Hashtable DBParameters { get; set; }

        /// <summary>
        /// Callbacks run on thread-pool threads, so a tick that takes longer than Interval can
        /// overlap the next one.
        /// </summary>
        private Timer _timer;
        private DBAccessBase _DbCore;
        /// <summary>
        /// Times of failed ticks; only the newest entry is read, to pause polling after a failure,
        /// and the list is emptied when the pause ends.
        /// </summary>
        private List<DateTime> _LogErrorDateTime;

        /// <summary>
        /// Leaves the timer stopped and no helper created; a failure here goes both to standard
        /// error and to Log.txt through LogWrite.
        /// </summary>
        public DBRun()
        {
            try
            {

                DBParameters = new Hashtable();//参数集合

                // The caller sets ConnectionDescription and Interval afterwards: the first opens
                // the provider and the second starts the timer.
                _timer = new Timer(_timer_Elapsed, null, Timeout.Infinite, Timeout.Infinite);

                _LogErrorDateTime = new List<DateTime>();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("[initialise Exception] " + ex.Message);
                LogWrite("[initialise Exception] " + ex.Message);
            }
        }
        /// <summary>
        /// Builds the helper and starts the timer at once: due time 0, then every interval
        /// milliseconds. The first tick does nothing, because IsRun is still false. A failure here
        /// is written only to standard error, not to Log.txt.
        /// </summary>
        public DBRun(int interval, string key, string value)
        {
            try
            {
                DBParameters = new Hashtable();//参数集合

                // DataAccess's constructor already runs Factory once; this second call returns a
                // separate helper, and that is the one DBRun keeps.
                _DbCore = new DataAccess(key, value).Factory();

                _timer = new Timer(_timer_Elapsed, null, 0, interval);

                _LogErrorDateTime = new List<DateTime>();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("[initialise Exception] " + ex.Message);
            }
        }

        #region 定时数据读取

        /// <summary>
        /// Timer callback; its argument is the null state given when the timer was created.
        /// </summary>
        private void _timer_Elapsed(object sender)
        {
            // While IsRun is false every tick returns at once, so the timer keeps firing idle
            // until the caller switches it on.
            if (this.IsRun)
            {
                lock (_LogErrorDateTime)
                {
                    if (_LogErrorDateTime.Count > 0)
                    {
                        // Back-off after a failure: with the newest error at time t, ticks before
                        // t + 1800 s (30 minutes) return here; the first tick after that clears
                        // the list and runs normally.
                        if ((DateTime.Now - _LogErrorDateTime[_LogErrorDateTime.Count - 1]).TotalSeconds < 1800) return;
                        else _LogErrorDateTime.Clear();
                    }
                }
                try
                {
                    Delegate dele = null;

                    // FuncDelegate is typed as object; anything that is not a Delegate leaves dele
                    // null, and the command below is then built but never run.
                    if (FuncDelegate != null && FuncDelegate is Delegate)
                    {
                        dele = FuncDelegate as Delegate;
                    }

                    DbCommand cmd = _DbCore.CreateCommand();
                    cmd.CommandTimeout = commandTimeout;
                    cmd.CommandType = this.commandType;
                    cmd.CommandText = this.SqlText;

                    // Every Hashtable entry becomes a named parameter, its key turned into text
                    // with ToString; Hashtable enumeration order is unspecified.
                    foreach (DictionaryEntry de in DBParameters)
                    {
                        _DbCore.AddCmdParamWithValue(cmd, de.Key.ToString(), de.Value);
                    }

                    if (dele != null)
                    {
                        if (IsOutput)
                        {
                            DataTable dt = new DataTable();

                            dt = _DbCore.ExecuteDataTable(cmd);

                            // The DataTable is the delegate's single argument; a delegate whose
                            // signature cannot take it makes DynamicInvoke throw into the catch
                            // below, which starts the pause.
                            object obj = dele.DynamicInvoke(dt);//传到上层处理
                            Console.WriteLine("Read DB " + obj);
                        }
                        else
                        {
                            // With IsOutput off the delegate supplies the SQL to write: it gets an
                            // empty string, an empty reply skips the write, and a null reply
                            // throws at ToString and lands in the catch below.
                            object obj = dele.DynamicInvoke("");//传到上层处理
                            if (!string.IsNullOrEmpty(obj.ToString()))
                            {
                                // The same command object is reused, so the DBParameters values,
                                // CommandType and timeout set above still apply to the returned
                                // statement.
                                cmd.CommandText = obj.ToString();
                                DbConnection wcnn = _DbCore.DbConnection;
                                // Opens the helper's connection only when it is not already open;
                                // if ExecuteNonQuery throws, the Close below is skipped and the
                                // connection is left open for a later tick.
                                if (wcnn.State != ConnectionState.Open)
                                    wcnn.Open();

                                int altered = cmd.ExecuteNonQuery();
                                wcnn.Close();
                                Console.WriteLine("Write DB " + altered.ToString());
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Recording the time here is what starts the 30-minute pause checked at the
                    // top of the next tick.
                    _LogErrorDateTime.Add(DateTime.Now);
                    Console.Error.WriteLine("[Run Exception] " + ex.ToString() + "\r\n connection state " + _DbCore.DbConnection.State.ToString());
                }
            }
        }
        #endregion

        /// <summary>
        /// Relative path, resolved against the process's current directory. The field refers to an
        /// interned string literal, so every DBRun locks the same object and appends from different
        /// instances do not interleave.
        /// </summary>
        private object filepath = @".\Log.txt";
        /// <summary>
        /// Appends a timestamped block, closed by a dashed line and a blank line, to Log.txt using
        /// Encoding.Default; a failed write is only echoed to standard error.
        /// </summary>
        private void LogWrite(string text)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("[DBError] {0}\r\n", DateTime.Now.ToString());
                sb.AppendFormat("          {0}\r\n", text);
                sb.AppendFormat("---------------------------------------\r\n");
                sb.AppendFormat("\r\n");


                lock (filepath)
                {
                    File.AppendAllText(filepath.ToString(), sb.ToString(), Encoding.Default);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// Disposing the timer stops further ticks but does not wait for a tick already running;
        /// the helper and its connection are not touched here.
        /// </summary>
        public void Dispose()
        {
            this._timer.Dispose();
        }
    }


}
