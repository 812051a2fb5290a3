using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanvaRa;
using LorsaTra;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// The plug-in tests show real forms; they run one at a time.
    /// </summary>
    [CollectionDefinition("Plugins", DisableParallelization = true)]
    public class PluginsCollection
    {
    }

    static class Ui
    {
        /// <summary>
        /// A control of the form (or of a panel docked in it) found by its designer name.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises the control's Click event, as a mouse click on a label does.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action and closes every message box it shows, returning their texts.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return texts;
        }

        /// <summary>
        /// Waits, answering the windows' invokes meanwhile, until the trading stand-in has delivered every return it has
        /// queued: it delivers in order, so the echo of a right that changes nothing comes after them.
        /// </summary>
        public static void Delivered(TradeServer.TradeServer server)
        {
            object marker = new object();
            bool seen = false;
            Action<object> echo = r => seen |= r == marker;
            server.RtnRight += echo;
            server.SetRight("", marker, '1');
            for (int i = 0; i < 500 && !seen; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            server.RtnRight -= echo;
        }

        /// <summary>
        /// Subscribes every instrument, as the market-data plug-in does with its groups at start, replays the ticks and
        /// waits for their delivery.
        /// </summary>
        public static void Quotes(CallBack callBack, TradeServer.TradeServer server, int ticks)
        {
            callBack.SubscribeMarketData("rb2705;cu2702;m2705;IF2701;", 4);
            for (int i = 0; i < ticks; i++) server.Tick();
            Delivered(server);
        }

        /// <summary>
        /// The terminal's callback over the trading stand-in, as the terminal's start joins them: the main account is 8001
        /// and the given accounts log in.
        /// </summary>
        public static CallBack Terminal(TradeServer.TradeServer server, params string[] accounts)
        {
            CallBack callBack = new CallBack(server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "terminal-test.log")));
            DataMemory.MainAccountInfos.MainAccount = "8001";
            foreach (string account in accounts) Assert.Equal(0, server.Login(account, "111111"));
            return callBack;
        }
    }
}
