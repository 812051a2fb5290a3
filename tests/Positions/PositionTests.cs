/*
 * Runs CusPosition inside a plain shown form with a CallBack over a fresh TradeServer, where
 * accounts 8001 and 8002 log in and the four instruments are subscribed and ticked four times.
 * Orders are placed directly on the server, and the plate learns of them through the callback.
 * Tests wait through WaitFor, which pumps messages, for the plate's private table or grid to show
 * the expected values. Menu handlers are called by reflection, and modal confirmations are
 * answered by a timer in Confirming. Terminal rewrites Config/ProfitLoss.xml with its original
 * text on disposal, and most tests delete Config/Position.xml so the plate starts from its default
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrariRia;
using LanvaRa;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Trade.KNMessage;
using BralezaIPlugIn;
using DevExpress.XtraGrid.Views.Grid;
using Tests.Plugins;
using Xunit;
using PlugInManages = BralezaPlugInManages.PlugInManages;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Positions
{
    /// <summary>
    /// The positions plate as the terminal joins it: the trading stand-in's events reach it through LanvaRa.CallBack
    /// and DataMemory, and its orders go back to the stand-in through the same callback.
    /// </summary>
    [Collection("Plugins")]
    public class PositionTests
    {
        /// <summary>
        /// PlateConfig holds the plate's columns, read at Initialize; Conditions holds its
        /// stop-loss and take-profit conditions.
        /// </summary>
        const string PlateConfig = "Config/Position.xml", Conditions = "Config/ProfitLoss.xml";

        /// <summary>
        /// One plate over its own server, set up in this order: login, register, show, initialise,
        /// quotes. Dispose undoes the registration, form and server and restores the conditions
        /// file.
        /// </summary>
        class Terminal : IDisposable
        {
            public readonly TradeServer.TradeServer Server = new TradeServer.TradeServer("TradeServer");
            public readonly CusPosition Plate = new CusPosition();
            readonly Form form = new Form();
            /// <summary>
            /// The conditions file's text at construction, written back in Dispose because Load
            /// overwrites the file.
            /// </summary>
            readonly string shipped = File.ReadAllText(Conditions);

            public Terminal()
            {
                CallBack callBack = new CallBack(Server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "positions-test.log")));
                Server.Login("8001", "111111");
                Server.Login("8002", "111111");
                // Registered with PluginManager before Initialize and removed by PlugInName in
                // Dispose.
                lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.Add(Plate);
                form.Controls.Add(Plate);
                form.Show();
                Plate.Initialize(callBack);
                // All four instruments are subscribed and four ticks are replayed and delivered
                // before the constructor returns.
                Ui.Quotes(callBack, Server, 4);
            }

            /// <summary>The grid's row of a position, once its values are as expected.</summary>
            public DataRow Row(string account, string instrument, Func<DataRow, bool> ready)
            {
                // dtSource is the plate's private table; the search runs under a lock on it, and
                // the returned row is null if WaitFor gives up after about five seconds.
                DataTable table = (DataTable)typeof(CusPosition).GetField("dtSource", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Plate);
                DataRow row = null;
                WaitFor(() =>
                {
                    lock (table) row = table.Rows.Cast<DataRow>().FirstOrDefault(r => r["AccountID"].ToString() == account && r["InstrumentID"].ToString() == instrument && ready(r));
                    return row != null;
                });
                return row;
            }

            /// <summary>Focuses the grid row of a position, as a click on it does.</summary>
            public void Focus(string account, string instrument)
            {
                // gridView is private; the first row handle whose account and instrument match
                // becomes the focused one, and First throws if none match.
                GridView view = (GridView)typeof(CusPosition).GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Plate);
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => view.GetRowCellValue(h, "AccountID").ToString() == account && view.GetRowCellValue(h, "InstrumentID").ToString() == instrument);
            }

            /// <summary>Has the plate read these stop-loss and take-profit conditions from its file, as at the terminal's start.</summary>
            public void Load(params ProfitCondition[] conditions)
            {
                // The conditions are written to the file, then the ProfitLossconfig push makes the
                // plate read it again, as it does at start.
                ProfitConditions file = new ProfitConditions();
                file.IGs.AddRange(conditions);
                XmlHelper.XmlSerializeToFile(file, Conditions);
                Plate.PushData(KNApiEnumMsgType.KNApiEnumMsgType_ProfitLossconfig_Push, null);
            }

            /// <summary>The stop-loss and take-profit conditions the plate holds.</summary>
            public List<ProfitCondition> Held()
            {
                // ProfitLossconfig is private; its IGs list is read at the moment of the call.
                return ((ProfitConditions)typeof(CusPosition).GetField("ProfitLossconfig", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Plate)).IGs;
            }

            public void Invoke(string handler)
            {
                // Calls a private event handler by name with a null sender and empty event
                // arguments, in place of a menu click.
                typeof(CusPosition).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Plate, new object[] { null, EventArgs.Empty });
            }

            public void Dispose()
            {
                // Unregisters before the form and server are disposed, then restores the
                // conditions file to its text from construction.
                lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.AllPlugins.Remove(Plate.PlugInName);
                form.Dispose();
                Server.Dispose();
                File.WriteAllText(Conditions, shipped);
            }
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls at most 100 times, 50 ms apart, about five seconds, pumping messages each
            // time; it returns without failing, so callers assert afterwards.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>Runs the action while answering every confirmation (message box or MsgWindow) with Yes/OK.</summary>
        static void Confirming(Action action)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open modal forms first, because answering one closes it
                    // and changes Application.OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // A form with an OK button gets it clicked; a message box without one is
                        // closed with Yes.
                        Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.OK);
                        if (ok != null) ok.PerformClick();
                        else if (f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                action();
                // One last pump after the action lets a pending tick or close finish before the
                // timer is disposed.
                Application.DoEvents();
            }
        }

        [Fact]
        public void PushedPositionShowsWithConstantAndFormulaColumns()
        {
            // A first start writes the default columns; the two added ones are read at the next start.
            File.Delete(PlateConfig);
            CusPosition first = new CusPosition();
            first.Initialize(new CallBack(new TradeServer.TradeServer("TradeServer"), new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "positions-test.log"))));
            PlugInConfig config = first.PlugInConfig;
            // ColumnType "1" with a ConstField gives the Coef column the fixed value 2 for account
            // 8001.
            Column coef = new Column { Name = "Coef", DisplayName = "系数", ColumnType = "1", DataType = "Double", IsShow = "True" };
            coef.ColumnValue.ConstFields.Add(new ConstField { AccountName = "8001", FieldValue = "2" });
            config.SubGridView.Columns.Add(coef);
            Column weighted = new Column { Name = "Weighted", DisplayName = "加权持仓", ColumnType = "2", DataType = "Double", IsShow = "True" };
            // ColumnType "2" computes from other columns: for 3 lots the value is 3 * 2 + 1 = 7,
            // which the row must show.
            weighted.ColumnValue.ComputeField = "[TotalVolume]*[Coef]+1";
            config.SubGridView.Columns.Add(weighted);
            XmlHelper.XmlSerializeToFile(config, PlateConfig);
            try
            {
                using (Terminal t = new Terminal())
                {
                    // The server returns a positive number when it accepts the order, here a 3-lot
                    // rb2705 buy for 8001.
                    Assert.True(t.Server.OrderInsert("8001", "rb2705", '0', "0", 3, 0, "1", '1') > 0);
                    // The ready test makes the wait last until the row shows all 3 lots, not just
                    // until the row exists.
                    DataRow row = t.Row("8001", "rb2705", r => Convert.ToInt32(r["TotalVolume"]) == 3);
                    Assert.Equal("模拟账户一", row["AccountName"]);
                    Assert.Equal(2.0, Convert.ToDouble(row["Coef"]));
                    Assert.Equal(7.0, Convert.ToDouble(row["Weighted"]));
                }
            }
            finally
            {
                // The edited config is deleted even when the test fails, so later plates start
                // from the defaults.
                File.Delete(PlateConfig);
            }
        }

        [Fact]
        public void StopsCloseTheirLotsWhenReplayedQuotesCrossThemAndTheTakeProfitStays()
        {
            File.Delete(PlateConfig);
            using (Terminal t = new Terminal())
            {
                Assert.True(t.Server.OrderInsert("8001", "rb2705", '0', "0", 3, 0, "1", '1') > 0);
                t.Row("8001", "rb2705", r => Convert.ToInt32(r["TotalVolume"]) == 3);
                // On the 3-lot long: two stops of one lot at 3599 and 3598, and a take-profit of
                // one lot at 3650.
                t.Load(new ProfitCondition { UserID = "8001", InstrumentID = "rb2705", Direction = "Buy", HedgeFlag = "1", Volume = 1, LossPrice = 3599, ValidFlag = "今日有效" },
                       new ProfitCondition { UserID = "8001", InstrumentID = "rb2705", Direction = "Buy", HedgeFlag = "1", Volume = 1, LossPrice = 3598, ValidFlag = "今日有效" },
                       new ProfitCondition { UserID = "8001", InstrumentID = "rb2705", Direction = "Buy", HedgeFlag = "1", Volume = 1, ProfitPrice = 3650, ValidFlag = "今日有效" });

                // rb2705 ticks 3601, 3602, ... 3599, 3598: each stop sells its lot at the bid when the last price reaches it.
                int today;
                // Ticks one at a time with a delivery after each, until the long falls to 1 lot or
                // 60 ticks have passed.
                for (int i = 0; i < 60 && t.Server.PositionVolume("8001", "rb2705", '0', out today) > 1; i++)
                {
                    t.Server.Tick();
                    Ui.Delivered(t.Server);
                }
                Ui.Delivered(t.Server);
                // Each stop took one lot, so 3 - 2 = 1 lot is left.
                Assert.Equal(1, t.Server.PositionVolume("8001", "rb2705", '0', out today));
                ProfitCondition left = t.Held().Single();
                // The triggered stops are gone from the held list; the take-profit remains with
                // 3650, one lot and IsTrigger false.
                Assert.Equal(new object[] { 3650.0, 1, false }, new object[] { left.ProfitPrice, left.Volume, left.IsTrigger });
            }
        }

        [Fact]
        public void SavingOneAccountsConditionsKeepsAnotherAccountsOnTheSameInstrument()
        {
            File.Delete(PlateConfig);
            using (Terminal t = new Terminal())
            {
                // Each account buys one rb2705 lot, and each then gets a stop at 3500.
                t.Server.OrderInsert("8001", "rb2705", '0', "0", 1, 0, "1", '1');
                t.Server.OrderInsert("8002", "rb2705", '0', "0", 1, 0, "1", '1');
                t.Row("8001", "rb2705", r => Convert.ToInt32(r["TotalVolume"]) == 1);
                t.Load(new ProfitCondition { UserID = "8001", InstrumentID = "rb2705", Direction = "Buy", HedgeFlag = "1", Volume = 1, LossPrice = 3500, ValidFlag = "今日有效" },
                       new ProfitCondition { UserID = "8002", InstrumentID = "rb2705", Direction = "Buy", HedgeFlag = "1", Volume = 1, LossPrice = 3500, ValidFlag = "今日有效" });

                // 止损止盈 on 8001's row, then 保存 in the dialog.
                t.Focus("8001", "rb2705");
                // The handler below opens SetProfitLoss modally; the timer waits until it is
                // visible, stops itself, and confirms it without changes.
                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form set = Application.OpenForms.OfType<SetProfitLoss>().FirstOrDefault(f => f.Visible);
                        if (set == null) return;
                        timer.Stop();
                        ((Button)set.Controls.Find("btn_Confirm", true).Single()).PerformClick();
                    };
                    timer.Start();
                    t.Invoke("miLossProfit_Click");
                }
                // Saving from 8001's row must not drop 8002's condition on the same instrument;
                // sorting makes the check independent of list order.
                Assert.Equal(new[] { "8001", "8002" }, t.Held().Select(c => c.UserID).OrderBy(a => a));
            }
        }

        [Fact]
        public void AnotherPositionsChangeLeavesTheOpenStopDialogsConditionsAsTheyWere()
        {
            File.Delete(PlateConfig);
            using (Terminal t = new Terminal())
            {
                t.Server.OrderInsert("8001", "rb2705", '0', "0", 3, 0, "1", '1');
                t.Server.OrderInsert("8002", "m2705", '0', "0", 3, 0, "1", '1');
                t.Row("8001", "rb2705", r => Convert.ToInt32(r["TotalVolume"]) == 3);
                // The row object is kept so that its RowState shows when the plate has taken it
                // out of the table.
                DataRow other = t.Row("8002", "m2705", r => Convert.ToInt32(r["TotalVolume"]) == 3);
                t.Load(new ProfitCondition { UserID = "8001", InstrumentID = "rb2705", Direction = "Buy", HedgeFlag = "1", Volume = 3, LossPrice = 3500, ValidFlag = "今日有效" });

                // 止损止盈 on 8001's rb2705; while it is open 8002 closes its m2705 position; then 保存.
                t.Focus("8001", "rb2705");
                // ticksSinceClosed stays -1 until the dialog is first seen; shownRows stays -1
                // unless the dialog is read.
                int ticksSinceClosed = -1, shownRows = -1;
                using (Timer timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        Form set = Application.OpenForms.OfType<SetProfitLoss>().FirstOrDefault(f => f.Visible);
                        if (set == null) return;
                        // On the first visible tick only, 8002 sells to close all 3 m2705 lots;
                        // setting the counter to 0 keeps this from repeating.
                        if (ticksSinceClosed < 0)
                        {
                            ticksSinceClosed = 0;
                            t.Server.OrderInsert("8002", "m2705", '1', "1", 3, 0, "1", '1');
                        }
                        // The flat position's row leaves the grid; the dialog has heard of it some ticks later.
                        else if (other.RowState == DataRowState.Detached && ++ticksSinceClosed == 10)
                        {
                            // Reached only on the tenth tick after the closed row was detached,
                            // since the counter is incremented only once the row is detached.
                            timer.Stop();
                            // gridView1 is private; its RowCount is the number of condition rows
                            // the open dialog shows.
                            shownRows = ((GridView)typeof(SetProfitLoss).GetField("gridView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(set)).RowCount;
                            ((Button)set.Controls.Find("btn_Confirm", true).Single()).PerformClick();
                            // If confirming does not close the dialog, it is cancelled so that the
                            // modal call returns and the assertions run.
                            if (set.DialogResult == DialogResult.None) set.DialogResult = DialogResult.Cancel;
                        }
                    };
                    timer.Start();
                    t.Invoke("miLossProfit_Click");
                }
                // The dialog still shows 8001's single condition after the other position left.
                Assert.Equal(1, shownRows);
                // The held conditions keep 8001's rb2705 entry unchanged at 3 lots and 3500.
                Assert.Equal(new[] { "8001 rb2705 3 3500" }, t.Held().Select(c => string.Join(" ", c.UserID, c.InstrumentID, c.Volume, c.LossPrice)));
            }
        }

        [Fact]
        public void AWorkingCloseOrderHoldsItsLotsBackFromTheClosableVolume()
        {
            File.Delete(PlateConfig);
            using (Terminal t = new Terminal())
            {
                // A 3-lot m2705 long for 8001; the sell at 3100 below reserves 2 of those lots
                // while it waits.
                t.Server.OrderInsert("8001", "m2705", '0', "0", 3, 0, "1", '1');
                // A sell to close 2 of the 3 lots above the market waits: 1 lot is left to close.
                Assert.True(t.Server.OrderInsert("8001", "m2705", '1', "1", 2, 3100, "1", '0') > 0);
                // The same close again is refused with -1, because only 1 lot is unreserved, fewer
                // than the 2 it asks for.
                Assert.Equal(-1, t.Server.OrderInsert("8001", "m2705", '1', "1", 2, 3100, "1", '0'));
                // After four more ticks, CloseNum must show 3 - 2 = 1.
                for (int i = 0; i < 4; i++) t.Server.Tick();
                Assert.NotNull(t.Row("8001", "m2705", r => Convert.ToInt32(r["CloseNum"]) == 1));
            }
        }

        [Fact]
        public void CloseAllCancelsWorkingOrdersThenClearsEveryAccount()
        {
            File.Delete(PlateConfig);
            using (Terminal t = new Terminal())
            {
                t.Server.OrderInsert("8001", "rb2705", '0', "0", 2, 0, "1", '1');
                t.Server.OrderInsert("8002", "m2705", '1', "0", 1, 0, "1", '1');
                // A cu2702 buy at 70000 with last argument '0' stays working, and it is the one
                // order WorkingOrders reports for 8001.
                t.Server.OrderInsert("8001", "cu2702", '0', "0", 1, 70000, "1", '0');
                t.Row("8002", "m2705", r => Convert.ToInt32(r["TotalVolume"]) == 1);
                Assert.Single(t.Server.WorkingOrders("8001"));

                // The close-all handler runs with every confirmation answered.
                Confirming(() => t.Invoke("miCloseAll_Click"));
                int today;
                // Waits until both positions are flat, then checks each side and that 8001's
                // working order has been cancelled.
                WaitFor(() => t.Server.PositionVolume("8001", "rb2705", '0', out today) + t.Server.PositionVolume("8002", "m2705", '1', out today) == 0);
                Assert.Equal(0, t.Server.PositionVolume("8001", "rb2705", '0', out today));
                Assert.Equal(0, t.Server.PositionVolume("8002", "m2705", '1', out today));
                Assert.Empty(t.Server.WorkingOrders("8001"));
            }
        }

        [Fact]
        public void CloseAllWithMoreRowsThanThePanelShowsEmptiesTheGridWithoutAFault()
        {
            File.Delete(PlateConfig);
            // Exceptions on the UI thread are collected through Application.ThreadException and
            // checked at the end; the handler is removed in finally.
            List<Exception> faults = new List<Exception>();
            ThreadExceptionEventHandler fault = (s, e) => faults.Add(e.Exception);
            Application.ThreadException += fault;
            try
            {
                using (Terminal t = new Terminal())
                {
                    // Four rows show; the focused last one keeps the panel scrolled down.
                    t.Plate.Parent.ClientSize = new System.Drawing.Size(400, 200);
                    // One lot each way on four instruments gives 8 rows, with handles 0 to 7, so 7
                    // is the last one.
                    foreach (string instrument in new[] { "rb2705", "m2705", "cu2702", "IF2701" })
                        foreach (char direction in new[] { '0', '1' }) t.Server.OrderInsert("8001", instrument, direction, "0", 1, 0, "1", '1');
                    GridView view = (GridView)typeof(CusPosition).GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(t.Plate);
                    WaitFor(() => view.RowCount == 8);
                    view.FocusedRowHandle = 7;

                    // The rows are closed while the grid is scrolled to its last row.
                    Confirming(() => t.Invoke("miCloseAll_Click"));
                    WaitFor(() => view.RowCount == 0);
                    Application.DoEvents();
                    // Single requires exactly one DataGridView inside the grid control, and its
                    // row count must also have reached 0.
                    Assert.Equal(0, view.GridControl.Controls.OfType<DataGridView>().Single().RowCount);
                    // No exception reached the thread handler while the rows were removed.
                    Assert.Empty(faults);
                }
            }
            finally
            {
                Application.ThreadException -= fault;
            }
        }

        [Fact]
        public void ExportWritesTheShownPositions()
        {
            File.Delete(PlateConfig);
            string file = Path.Combine(Path.GetTempPath(), "positions-export.csv");
            using (Terminal t = new Terminal())
            {
                t.Server.OrderInsert("8002", "m2705", '0', "0", 4, 0, "1", '1');
                t.Row("8002", "m2705", r => Convert.ToInt32(r["TotalVolume"]) == 4);
                // Confirming answers any box the export shows, so the call returns.
                Confirming(() => t.Plate.MTSaveDataTo(file));
                string[] lines = File.ReadAllLines(file);
                // The first line is the header, and one of its fields must be 合约.
                Assert.Contains("合约", lines[0].Split(','));
                // A data line for 8002's 4-lot long m2705 includes the account name and the
                // product m.
                Assert.Contains(lines, l => l.Contains("8002,模拟账户二,m,m2705,买,4"));
            }
            File.Delete(file);
        }

        /// <summary>The order plate as the callback finds it: records what the positions plate hands it.</summary>
        class RecordingOrderPlate : IOrderPlate
        {
            /// <summary>
            /// Each call to either recorded overload adds one comma-joined line, in call order.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// The fixed name is what the test uses to remove this recorder from PluginManager.
            /// </summary>
            public string PlugInName { get { return "OrderPlateRecorder"; } }
            public string Description { get { return ""; } }
            public object MainControl { get { return null; } }
            public void Initialize(ICallBackBase callback) { }
            public void UnInitialize() { }
            public List<KNApiEnumMsgType> Subscription() { return new List<KNApiEnumMsgType>(); }
            public void PushData(KNApiEnumMsgType MsgID, object obj) { }
            public void SetOrderPlate(string instrument, char direction, char sourceDirection, char priceFlag, char source) { }
            /// <summary>
            /// Records instrument, hedge flag, offset, direction, volume and source as they were
            /// passed.
            /// </summary>
            public void SetOrderPlate(string instrument, string combHedgeFlag, char offsetFlag, char direction, int volum, char source) { Calls.Add(string.Join(",", instrument, combHedgeFlag, offsetFlag, direction, volum, source)); }
            public void SetOrderFocus(string focusType) { }
            public void ReqNormalOrderInsertToOrderPlate(string instrument, char direction, char priceFlag, string offsetFlag) { }
            public void ReqNormalOrderInsertToOrderPlate(string instrument, char direction) { Calls.Add(string.Join(",", "insert", instrument, direction)); }
        }

        [Fact]
        public void ClickFillsTheOrderPlateToCloseAndDoubleClickClosesThroughIt()
        {
            File.Delete(PlateConfig);
            RecordingOrderPlate orderPlate = new RecordingOrderPlate();
            // Registered before the Terminal is built, so it is already in PluginManager when the
            // positions plate hands calls on.
            lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.Add(orderPlate);
            try
            {
                using (Terminal t = new Terminal())
                {
                    // 8002 sells 2 cu2702 lots, which makes a short position.
                    t.Server.OrderInsert("8002", "cu2702", '1', "0", 2, 0, "1", '1');
                    t.Row("8002", "cu2702", r => Convert.ToInt32(r["TotalVolume"]) == 2);
                    t.Focus("8002", "cu2702");
                    // gridView_RowClick is private; it is called on row handle 0 with a left
                    // button, first with 1 click and then with 2.
                    MethodInfo rowClick = typeof(CusPosition).GetMethod("gridView_RowClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    // The single click should record only the fill, and the double click only the
                    // insert.
                    foreach (int clicks in new[] { 1, 2 })
                        rowClick.Invoke(t.Plate, new object[] { null, new RowClickEventArgs(new MouseEventArgs(MouseButtons.Left, clicks, 0, 0, 0), 0) });
                    // A short of 2 lots: buy ('0') to close ('1') 2 lots, speculation ("1").
                    Assert.Equal(new[] { "cu2702,1,1,0,2,1", "insert,cu2702,0" }, orderPlate.Calls);
                }
            }
            finally
            {
                lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.AllPlugins.Remove(orderPlate.PlugInName);
            }
        }

        [Fact]
        public void ReverseTurnsTheFocusedLongIntoAShortOfTheSameVolume()
        {
            File.Delete(PlateConfig);
            using (Terminal t = new Terminal())
            {
                t.Server.OrderInsert("8001", "m2705", '0', "0", 2, 0, "1", '1');
                t.Row("8001", "m2705", r => Convert.ToInt32(r["TotalVolume"]) == 2);
                t.Focus("8001", "m2705");
                // miBackHand_Click reverses the focused 8001 m2705 long, with confirmations
                // answered.
                Confirming(() => t.Invoke("miBackHand_Click"));
                int today;
                // Waits for a 2-lot short, then checks that the long is flat and the short holds
                // the same 2 lots.
                WaitFor(() => t.Server.PositionVolume("8001", "m2705", '1', out today) == 2);
                Assert.Equal(0, t.Server.PositionVolume("8001", "m2705", '0', out today));
                Assert.Equal(2, t.Server.PositionVolume("8001", "m2705", '1', out today));
            }
        }
    }
}
