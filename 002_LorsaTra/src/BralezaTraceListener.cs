/*
 * Writes trace output to a log file by appending each message as a timestamped block; the
 * constructor fixes the target path once, so every later Write or WriteLine call goes to that same
 * file.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace LorsaTra
{
    /// <summary>
    /// 日志跟踪监听类
    /// </summary>
    public class BralezaTraceListener : TraceListener
    {
        /// <summary>
        /// Relative fragment that the default constructor path appends directly after the startup
        /// path, followed by a date and ".log".
        /// </summary>
        string _LogDirectory = @".\Log\system";

        /// <summary>
        /// 初始化
        /// </summary>
        public BralezaTraceListener(string path = "")
        {
            if (path == "")
            {
                // The date is taken only once, at construction, so a long-running listener keeps
                // writing to the first day's file.
                _LogDirectory = Application.StartupPath + _LogDirectory + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            }
            else
            {
                _LogDirectory = path;
            }
            // File.AppendAllText creates a missing file but not missing folders, so the folder
            // must exist before the first write.
            if (!System.IO.Directory.Exists(Path.GetDirectoryName(_LogDirectory)))
            {
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(_LogDirectory));
            }
        }

        /// <summary>
        /// 往日志文件写文件
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message)
        {
            string messageString = "\r\n[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]\r\n" + message + "\r\n" + "----------------------------";
            System.IO.File.AppendAllText(_LogDirectory, messageString);
        }

        /// <summary>
        /// 往日志文件写文件
        /// </summary>
        /// <param name="message"></param>
        public override void WriteLine(string message)
        {
            // Same block as Write, so WriteLine adds no extra line break of its own.
            string messageString = "\r\n" + "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]" + "\r\n" + message + "\r\n" + "----------------------------";
            System.IO.File.AppendAllText(_LogDirectory, messageString);
        }
    }
}
