/*
 * End-to-end UI tests of the CusMarketDatas plate fed by an in-process TradeServer through
 * CallBack. Each fact shows the plate on a form and ticks the server to push quotes. It then pumps
 * the message loop until the plate's private table holds the expected rows. Mouse input is raised
 * by reflection on Control's protected handlers, and a timer answers modal popups while the
 * opening call blocks. Some facts delete files under Config first so that those files are written
 * afresh, and remove them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using IxveVan;
using LanvaRa;
using LorsaTra;
using LorsaTra.Module.Grid;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using PlugInManages = BralezaPlugInManages.PlugInManages;

namespace Tests.MarketData
{
    public class MarketDataTests
    {
        /// <summary>
        /// Reads the plate's private source table under a lock on that table. It returns the
        /// instrument IDs sorted ordinally so checks don't depend on arrival order. Ordinal order
        /// puts "IF2701" before "cu2702".
        /// </summary>
        static string[] Rows(CusMarketDatas plate)
        {
            DataTable table = (DataTable)typeof(CusMarketDatas).GetField("dtSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plate);
            lock (table) return table.Rows.Cast<DataRow>().Select(r => r["InstrumentID"].ToString()).OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// This overload logs in and adds the plate to the plug-in list before Initialize. It hands
        /// back the server and callback so a fact can tick and steer them. The list is locked for
        /// the add, as the cleanup at the end does.
        /// </summary>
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

        /// <summary>
        /// Pumps messages and sleeps 50 ms up to 100 times, about 5 s in all, then returns whether
        /// or not done holds. The caller's assert reports a miss.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>A market-data plate started on a new trading server, in a shown form, once its three rows are in.</summary>
        static CusMarketDatas Start(Form form)
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CusMarketDatas plate = new CusMarketDatas();
            form.Controls.Add(plate);
            form.Show();
            plate.Initialize(new CallBack(server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "marketdata-test.log"))));
            // Eight ticks push quotes, then the wait runs until the plate holds three rows.
            for (int i = 0; i < 8; i++) server.Tick();
            WaitFor(() => Rows(plate).Length == 3);
            return plate;
        }

        static GridView View(CusMarketDatas plate)
        {
            return (GridView)((GridControl)typeof(CusMarketDatas).GetField("gridControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plate)).MainView;
        }

        static DataGridView Panel(GridView view)
        {
            // The header panel is the one DataGridView inside the grid control. Single throws if
            // there is none or more than one.
            return view.GridControl.Controls.OfType<DataGridView>().Single();
        }

        static Rectangle Header(DataGridView panel, string caption)
        {
            // Row index -1 gives the header cell's rectangle for the column with that caption.
            return panel.GetCellDisplayRectangle(panel.Columns.Cast<DataGridViewColumn>().Single(c => c.HeaderText == caption).Index, -1, false);
        }

        /// <summary>Raises a mouse event of a control as a left press, move, release or click there does.</summary>
        static void Mouse(Control control, string name, int x, int y)
        {
            typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        static void Drag(Control control, int fromX, int toX, int y)
        {
            Mouse(control, "OnMouseDown", fromX, y);
            // Two moves, to the midpoint and then to the target, come between the press and the
            // release. DoEvents then runs whatever the release posted.
            Mouse(control, "OnMouseMove", (fromX + toX) / 2, y);
            Mouse(control, "OnMouseMove", toX, y);
            Mouse(control, "OnMouseUp", toX, y);
            Application.DoEvents();
        }

        static string[] Shown(GridView view)
        {
            // Row handles 0 to RowCount-1 follow the view's filtered order, so only rows that pass
            // the filter are listed.
            return Enumerable.Range(0, view.RowCount).Select(h => view.GetRowCellValue(h, "InstrumentID").ToString()).ToArray();
        }

        /// <summary>Runs open while a timer takes each step in turn on the top modal window.</summary>
        static void Answering(Action open, params Action<Form>[] steps)
        {
            // Each tick hands the last modal form in OpenForms to the next step, one step per
            // tick. The timer starts before open because open does not return until its modal
            // windows close.
            Queue<Action<Form>> left = new Queue<Action<Form>>(steps);
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (top != null && left.Count > 0) left.Dequeue()(top);
                };
                timer.Start();
                open();
            }
        }

        /// <summary>Presses the item of the popup's checked list that shows the text.</summary>
        static void Press(Form popup, string text)
        {
            CheckedListBoxControl list = popup.Controls.OfType<CheckedListBoxControl>().Single();
            // Mouse-down lands 5 px in from the item's left edge, at its vertical middle.
            Rectangle item = list.GetItemRectangle(Enumerable.Range(0, list.Items.Count).First(i => list.Items[i].ToString() == text));
            Mouse(list, "OnMouseDown", item.X + 5, item.Y + item.Height / 2);
        }

        [Fact]
        public void HeaderFilterListAndCustomFilterLeaveTheChosenRowsAndShowAllBringsThemBack()
        {
            // As the terminal's start does: the grid's own texts (the list's "(全部)") come from 002's localizer.
            DevExpressLocalizerHelper.SetSimpleChinese();
            using (Form form = new Form())
            {
                CusMarketDatas plate = Start(form);
                GridView view = View(plate);
                DataGridView panel = Panel(view);
                Rectangle header = Header(panel, "合约");
                // Clicks 12 px in from the right edge of the 合约 header, at mid height, to open its
                // filter popup.
                Action openFilter = () => Mouse(panel, "OnMouseClick", header.Right - 12, header.Top + header.Height / 2);

                // "(全部)" clears the values; rb2705 alone is ticked again.
                Answering(openFilter, popup => { Press(popup, "(全部)"); Press(popup, "rb2705"); popup.AcceptButton.PerformClick(); });
                Assert.Equal(new[] { "rb2705" }, Shown(view));

                // The plate's "(自定义)" entry (item 1, after "(全部)") opens the custom dialog.
                Answering(openFilter, popup => popup.BeginInvoke(new Action(() => Press(popup, "(自定义)"))), dialog =>
                {
                    ComboBox[] boxes = dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<ComboBox>().ToArray();
                    // The first combo takes the operator and the second its value. Like with "cu%"
                    // leaves only cu2702.
                    boxes[0].SelectedItem = "Like";
                    boxes[1].Text = "cu%";
                    dialog.AcceptButton.PerformClick();
                });
                Assert.Equal(new[] { "cu2702" }, Shown(view));

                // The private show-all handler is invoked directly. A RowCount back at 3 shows
                // that both filters were cleared.
                typeof(CusMarketDatas).GetMethod("miThisAllData_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(plate, new object[] { null, EventArgs.Empty });
                Assert.Equal(3, view.RowCount);
            }
        }

        [Fact]
        public void DraggedColumnWidthAndPlaceComeBackAtTheNextStart()
        {
            // The path is relative to the working directory. Deleting it first makes the first
            // start begin from defaults, and the finally block removes what the test saved.
            const string config = "Config/MarketData.xml";
            File.Delete(config);
            try
            {
                int width;
                using (Form form = new Form())
                {
                    CusMarketDatas plate = Start(form);
                    GridView view = View(plate);
                    DataGridView panel = Panel(view);
                    // The expected width is the start width plus the 40 px drag below, which runs
                    // from 2 px inside the right edge to 38 px past it.
                    width = view.Columns["LastPrice"].Width + 40;
                    Rectangle price = Header(panel, "最新价");
                    Drag(panel, price.Right - 2, price.Right + 38, price.Top + 5);
                    price = Header(panel, "最新价");
                    // The header is re-read after the resize. The column is then dragged from its
                    // middle to 10 px inside the 合约 header, which the later check expects to put
                    // it first.
                    Drag(panel, price.Left + price.Width / 2, Header(panel, "合约").Left + 10, price.Top + 5);
                    plate.UnInitialize();
                }
                using (Form form = new Form())
                {
                    // The second start, on a new form, must bring back the width and first place
                    // set above.
                    GridView view = View(Start(form));
                    Assert.Equal(width, view.Columns["LastPrice"].Width);
                    Assert.Equal(0, view.Columns["LastPrice"].VisibleIndex);
                }
            }
            finally
            {
                File.Delete(config);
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

                // IF2701 is requested as a temporary instrument for the MarketData plug-in. One
                // more tick brings its quote, and it joins the group's three rows.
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
                // Colours are compared as ARGB, so named and unnamed colours of the same value
                // count as equal.
                Assert.Equal(new[] { Color.Red, Color.Green, Color.White }.Select(c => c.ToArgb()), new[] { plate.upColor, plate.loColor, plate.changeColor }.Select(c => c.ToArgb()));
            }
        }

        [Fact]
        public void StyleForAllGridsRestylesTheMarketGridAndIsSaved()
        {
            const string config = "Config/MarketData.xml";
            TradeServer.TradeServer server;
            CallBack callBack;
            try
            {
                using (Form form = new Form())
                {
                    CusMarketDatas plate = Start(form, out server, out callBack);
                    // What 样式设置 hands on with 应用到所有表格 ticked.
                    callBack.AllGridStyle = XmlHelper.XmlDeserializeFromFile<PlugInConfig>("DefaultStyle/Dark.xml");
                    // Setting AllGridStyle restyles the view at once and writes the config. The
                    // header back colour in the view and in the saved file carry the same ARGB
                    // value.
                    Assert.Equal(-14671840, View(plate).Appearance.HeaderPanel.BackColor.ToArgb());
                    Assert.Equal("-14671840", XmlHelper.XmlDeserializeFromFile<PlugInConfig>(config).SubGridView.HeaderStyle.BackColor);
                }
            }
            finally
            {
                // Drops the MarketData entry that Start added to the shared plug-in list, along
                // with the config this test saved.
                lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.AllPlugins.Remove("MarketData");
                File.Delete(config);
            }
        }
    }
}
