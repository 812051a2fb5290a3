/*
 * Starts the terminal. It sets up logging, creates the trade server, logs in each account from the
 * Accounts setting and reads the main account's monitor rights. It then runs the main window;
 * market data starts when the window is first shown, and the server is disposed after the window
 * closes.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using LorsaTra;

namespace LanvaRa
{
    static class Program
    {
        /// <summary>
        /// 终端入口：启动交易服务器，登录配置中的账户，再打开主窗体（主窗体创建并加载插件），显示后开始推送行情。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            User32Stub.User32Callbacks.Register();
            DevExpressLocalizerHelper.SetSimpleChinese();//表格等控件的文字用简体中文
            // There is one log file per day, named by the start date.
            BralezaTraceListener log = new BralezaTraceListener(Path.Combine(Application.StartupPath, "Log", "system" + DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
            Trace.Listeners.Add(log);

            TradeServer.TradeServer server = new TradeServer.TradeServer(Path.Combine(Application.StartupPath, "TradeServer"));
            CallBack callBack = new CallBack(server, log);
            // Accounts has the form "id/password;id/password"; a missing setting gives no logins.
            string[] accounts = (ConfigurationManager.AppSettings["Accounts"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string account in accounts)
            {
                string[] pair = account.Split('/');
                // The first account listed becomes the main account. A failed login is only
                // logged, and the loop goes on.
                if (DataMemory.MainAccountInfos.MainAccount == null)
                {
                    DataMemory.MainAccountInfos.MainAccount = pair[0];
                    DataMemory.MainAccountInfos.MainPassword = pair[1];
                    DataMemory.MainAccountInfos.LoginProduct = int.Parse(ConfigurationManager.AppSettings["LoginProduct"] ?? "0");
                }
                if (server.Login(pair[0], pair[1]) != 0) log.WriteLine("登录失败: " + pair[0]);
            }
            // 监控权限：服务器给的位掩码，每一位（RightTypeCode 的值，1 为权限设置）记入 OperJS
            int right = server.MonitorRight(DataMemory.MainAccountInfos.MainAccount);
            // This covers eight bits, 1 to 128. For example, a right of 5 sets OperJS[1] and
            // OperJS[4] true and the other six false.
            for (int bit = 1; bit <= 128; bit <<= 1)
            {
                DataMemory.OperJS[bit] = (right & bit) == bit;
            }

            FrmTerminal main = new FrmTerminal(callBack);
            // TickMilliseconds defaults to 500.
            main.Shown += (s, e) => server.StartMarket(int.Parse(ConfigurationManager.AppSettings["TickMilliseconds"] ?? "500"));
            main.FormClosed += (s, e) => server.Dispose();
            Application.Run(main);
        }
    }
}
