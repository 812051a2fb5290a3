using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IxveVan;
using LanvaRa;
using LorsaTra;
using Xunit;
using PlugInManages = BralezaPlugInManages.PlugInManages;

namespace Tests.MarketData
{
    public class MarketDataTests
    {
        static string[] Rows(CusMarketDatas plate)
        {
            DataTable table = (DataTable)typeof(CusMarketDatas).GetField("dtSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plate);
            lock (table) return table.Rows.Cast<DataRow>().Select(r => r["InstrumentID"].ToString()).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        static CusMarketDatas Start(Form form, out TradeServer.TradeServer server, out CallBack callBack)
        {
            server = new TradeServer.TradeServer("TradeServer");
            callBack = new CallBack(server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "marketdata-test.log")));
            server.Login("8001", "111111");
            CusMarketDatas plate = new CusMarketDatas();
            lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.Add(plate);
            form.Controls.Add(plate);
            form.Show();
            plate.Initialize(callBack);
            return plate;
        }

        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void CurrentGroupTicksAndAnInstrumentFromAnotherPlugInShowsAsATemporaryRow()
        {
            TradeServer.TradeServer server;
            CallBack callBack;
            using (Form form = new Form())
            {
                CusMarketDatas plate = Start(form, out server, out callBack);
                for (int i = 0; i < 8; i++) server.Tick();

                // Only the first group of Config/InstrumentGroup.xml is shown; IF2701 is in the second.
                WaitFor(() => Rows(plate).Length == 3);
                Assert.Equal(new[] { "cu2702", "m2705", "rb2705" }, Rows(plate));

                callBack.SetTempInstrument("IF2701", "MarketData");
                server.Tick();
                WaitFor(() => Rows(plate).Contains("IF2701"));
                Assert.Equal(new[] { "IF2701", "cu2702", "m2705", "rb2705" }, Rows(plate));
            }
        }

        [Fact]
        public void StyleDialogConfirmedAsOpenedKeepsTheRiseFallAndChangeColours()
        {
            // Written afresh by Initialize from MarketDataConfig's defaults.
            File.Delete("Config/MarketData_assist.xml");
            TradeServer.TradeServer server;
            CallBack callBack;
            using (Form form = new Form())
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                CusMarketDatas plate = Start(form, out server, out callBack);
                timer.Tick += (s, e) =>
                {
                    FrmStyleConfig dialog = Application.OpenForms.OfType<FrmStyleConfig>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    dialog.Controls.Find("btnConfirm", true).OfType<Button>().Single().PerformClick();
                };
                timer.Start();
                typeof(CusMarketDatas).GetMethod("miStyle_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plate, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { Color.Red, Color.Green, Color.White }.Select(c => c.ToArgb()), new[] { plate.upColor, plate.loColor, plate.changeColor }.Select(c => c.ToArgb()));
            }
        }
    }
}
