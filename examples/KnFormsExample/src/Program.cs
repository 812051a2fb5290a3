/*
 * Sets the shared session (language, server address, operator and org) before any form runs,
 * starts a local Kn_Server backed by KnServer.db beside the executable, then runs FrmMain. The
 * try/finally stops the server however the message loop exits, including by exception.
 */
using System;
using System.IO;
using System.Windows.Forms;
using KN_Common;
using KnServer;

namespace KnFormsExample
{
    /// <summary>
    /// KN 窗体库示例：设置会话，启动管理服务器替身（本机），打开库中的窗体
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Kn_DataMemory._Config.Language = KN_Language.Chinese;
            Kn_DataMemory._Config.ServerAddress = "127.0.0.1";
            Kn_DataMemory._Config.WebCaption = "金牛资产管理系统";
            Kn_DataMemory._Config.WebAddress = "http://127.0.0.1/";
            Kn_DataMemory._Config.DBVersion = "1.0";
            Kn_DataMemory._OperID = "admin";
            Kn_DataMemory._OrgID = "1";

            //管理服务器替身与请求队列（队列在第一次入队时启动）
            Kn_Server server = new Kn_Server(Path.Combine(Application.StartupPath, "KnServer.db"), Kn_DataMemory._Config.ServerAddress, Kn_DataMemory._Config.ServerPort);
            // Started before FrmMain so that the form's first query on Load finds the server
            // running.
            server.Start();
            try
            {
                Application.Run(new FrmMain());
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
