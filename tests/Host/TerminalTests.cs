/*
 * Drives the trading terminal against an in-process TradeServer. Orders, cancels and quotes go
 * through CallBack, and results are read from DataMemory's dictionaries under their locks.
 * Ui.Delivered is called after each request and before DataMemory is checked. Tests that open
 * FrmTerminal note the plug-in names loaded beforehand and remove any added ones in finally. Tests
 * that touch config files save their contents first and write them back, so the shared Plugins
 * collection and the files stay as found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BralezaPlugInManages.PlugInManages;
using DevExpress.XtraGrid.Columns;
using LanvaRa;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using Tests.Plugins;
using Xunit;
using PlugInManages = BralezaPlugInManages.PlugInManages;

namespace Tests.Host
{
    [Collection("Plugins")]
    public class TerminalTests
    {
        /// <summary>
        /// Shared setup: a server named TradeServer, a CallBack made by Ui.Terminal for account
        /// 8001, and Ui.Quotes run with 4. Callers read a price right after it and trade at that
        /// price.
        /// </summary>
        static CallBack Start(out TradeServer.TradeServer server)
        {
            server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001");
            Ui.Quotes(callBack, server, 4);
            return callBack;
        }

        /// <summary>
        /// Finds the order whose OrderRef equals the number ReqNormalOrderInsert returned; Single
        /// throws when none or several match.
        /// </summary>
        static CThostFtdcOrderDetailField Order(int orderRef)
        {
            lock (DataMemory.OrderInfos) return DataMemory.OrderInfos.Values.Single(o => o.OrderField.OrderRef == orderRef.ToString());
        }

        [Fact]
        public void OrderThroughTheCallBackComesBackAsOrderAndFillInDataMemory()
        {
            TradeServer.TradeServer server;
            CallBack callBack = Start(out server);
            double ask = callBack.getPriceFromMarketData("rb2705", '1');

            // The return value is used as the order reference. Buying 2 at the ask is expected to
            // fill completely.
            int filled = callBack.ReqNormalOrderInsert("8001", "rb2705", '0', "0", 2, ask, "1", '0', 0);
            Ui.Delivered(server);

            Assert.Equal(TThostFtdcOrderStatusType.THOST_FTDC_OST_AllTraded, Order(filled).OrderField.OrderStatus);
            lock (DataMemory.TradeDetailInfos)
                Assert.Contains(DataMemory.TradeDetailInfos.Values, t => t.TradeField.OrderSysID == Order(filled).OrderField.OrderSysID && t.TradeField.Volume == 2);
            // Both lots were bought today: PositionVolume reports 2, and the offset query puts
            // both into closeToday.
            int today, open = 0, closeToday = 0, close = 0;
            Assert.Equal(2, server.PositionVolume("8001", "rb2705", '0', out today));
            callBack.AccountInvestorOffset("8001", '1', '1', "rb2705", ask, ref open, ref closeToday, ref close);
            Assert.Equal(2, closeToday);
        }

        [Fact]
        public void OnlySubscribedInstrumentsGetQuotes()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = new CallBack(server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "terminal-test.log")));
            // rb2705 and IF2701 are cleared first, so quotes left by earlier tests cannot satisfy
            // the checks.
            lock (DataMemory.MarketList)
            {
                DataMemory.MarketList.Remove("rb2705");
                DataMemory.MarketList.Remove("IF2701");
            }
            // The market-data plug-in subscribes the instruments of its groups; here IF2701 is in none.
            callBack.SubscribeMarketData("rb2705;cu2702;m2705;", 3);
            // The 3 passed above matches the three entries in the list. After four ticks, rb2705's
            // 'L' price must be 3600, while IF2701, never subscribed, stays 0.
            for (int i = 0; i < 4; i++) server.Tick();
            Ui.Delivered(server);
            Assert.Equal(3600, callBack.getPriceFromMarketData("rb2705", 'L'));
            Assert.Equal(0, callBack.getPriceFromMarketData("IF2701", 'L'));
        }

        [Fact]
        public void TerminalHandsThePositionsPlugInTheSavedConditionsSoClosingKeepsThem()
        {
            // The shipped file is kept in memory and written back in finally.
            const string file = "Config/ProfitLoss.xml";
            string shipped = File.ReadAllText(file);
            ProfitConditions saved = new ProfitConditions();
            // The tick count toward the stop is the closed session's own and starts again at 0.
            saved.IGs.Add(new ProfitCondition { UserID = "8001", InstrumentID = "rb2705", Direction = "Buy", HedgeFlag = "1", Volume = 1, LossPrice = 3500, ValidFlag = "永久有效", ContinuousLossCount = 2 });
            XmlHelper.XmlSerializeToFile(saved, file);
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            // Login must return 0 for 8001 before the terminal starts. The plug-in names present
            // now are noted, so that the ones the terminal loads can be removed afterwards.
            Assert.Equal(0, server.Login("8001", "111111"));
            List<string> loaded;
            lock (PluginManager.Plugins) loaded = PluginManager.Plugins.AllPlugins.Keys.ToList();
            try
            {
                // At close the positions plug-in writes back the conditions it holds for the accounts it knows.
                using (FrmTerminal main = new FrmTerminal(new CallBack(server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "terminal-test.log")))))
                {
                    main.Show();
                    main.Close();
                }
                // Only the 8001 condition is checked: its LossPrice of 3500 survives, while
                // ContinuousLossCount, saved as 2, comes back as 0.
                ProfitCondition kept = XmlHelper.XmlDeserializeFromFile<ProfitConditions>(file).IGs.Single(c => c.UserID == "8001");
                Assert.Equal(new[] { 3500.0, 0 }, new[] { kept.LossPrice, kept.ContinuousLossCount });
            }
            finally
            {
                File.WriteAllText(file, shipped);
                server.Dispose();
                lock (PluginManager.Plugins)
                    foreach (string name in PluginManager.Plugins.AllPlugins.Keys.Except(loaded).ToList()) PluginManager.Plugins.AllPlugins.Remove(name);
            }
        }

        [Fact]
        public void CancelThroughTheCallBackTakesAWorkingOrderOffAndAnAccountNotLoggedInIsDisconnected()
        {
            TradeServer.TradeServer server;
            CallBack callBack = Start(out server);
            double bid = callBack.getPriceFromMarketData("m2705", '0');

            // Bidding 10 below the bid keeps the order resting, so its status stays COMBlank until
            // the cancel, which goes by OrderSysID and exchange DCE.
            int working = callBack.ReqNormalOrderInsert("8001", "m2705", '0', "0", 1, bid - 10, "1", '0', 0);
            Ui.Delivered(server);
            Assert.Equal(TThostFtdcOrderStatusType.COMBlank, Order(working).OrderField.OrderStatus);
            callBack.ReqCancelOrderAction("8001", Order(working).OrderField.OrderSysID, "DCE");
            Ui.Delivered(server);
            Assert.Equal(TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled, Order(working).OrderField.OrderStatus);
            // 8002 never logged in, so its status is LinkDisConnect.
            Assert.Equal((int)LinkStatus.LinkDisConnect, callBack.GetAccountStatus("8002"));
        }

        [Fact]
        public void OpenableVolumeIsWhatTheServersMarginRuleAccepts()
        {
            TradeServer.TradeServer server;
            CallBack callBack = Start(out server);
            double ask = callBack.getPriceFromMarketData("rb2705", '1');
            int open = 0, closeToday = 0, close = 0;
            // With '0' as the offset argument, the call fills open with the volume that may be
            // opened at the ask.
            callBack.AccountInvestorOffset("8001", '1', '0', "rb2705", ask, ref open, ref closeToday, ref close);

            // One lot above that volume is refused with -1, while exactly that volume gets a
            // positive reference; if open were 5, 6 lots would fail and 5 would pass.
            Assert.Equal(-1, callBack.ReqNormalOrderInsert("8001", "rb2705", '0', "0", open + 1, ask, "1", '0', 0));
            Assert.True(callBack.ReqNormalOrderInsert("8001", "rb2705", '0', "0", open, ask, "1", '0', 0) > 0);
        }

        [Fact]
        public void GroupEditorRefusesAnEmptyNonIntegerOrRepeatedGroupIDAndStaysOpen()
        {
            // The group file's bytes are saved before the editor opens and restored in finally.
            byte[] saved = File.ReadAllBytes(FrmInstrumentGroup.GroupFile);
            try
            {
                using (FrmInstrumentGroup editor = new FrmInstrumentGroup())
                {
                    editor.Show();
                    DataGridView grid = editor.Controls.OfType<DataGridView>().Single();
                    // The new row starts with no ID, and each of the three IDs is then set in
                    // turn.
                    int row = grid.Rows.Add(null, "新组", "m2705");
                    foreach (string id in new[] { "", "x", "1" })
                    {
                        grid.Rows[row].Cells[0].Value = id;
                        // Each click must raise exactly this one message, naming row 3, and leave
                        // the editor visible; "1" is expected to repeat an ID already in the file.
                        Assert.Equal(new[] { "第 3 行：组号须为不重复的整数。" }, Ui.Messages(() => editor.Controls.OfType<Button>().Single().PerformClick()));
                        Assert.True(editor.Visible);
                    }
                }
                // No refused save may change the file.
                Assert.Equal(saved, File.ReadAllBytes(FrmInstrumentGroup.GroupFile));
            }
            finally
            {
                File.WriteAllBytes(FrmInstrumentGroup.GroupFile, saved);
            }
        }

        [Fact]
        public void CtrlHeldThroughTheTerminalsKeyFilterReversesAQuoteClick()
        {
            TradeServer.TradeServer server;
            CallBack callBack = Start(out server);
            string[] before;
            lock (PlugInManages.PluginManager.Plugins) before = PlugInManages.PluginManager.Plugins.AllPlugins.Keys.ToArray();
            FrmTerminal terminal = new FrmTerminal(callBack);
            try
            {
                terminal.Show();
                // A trade-parameter change is pushed before the plug-in controls are looked up and
                // clicked.
                DataMemory.PushData(KNApiEnumMsgType.enCFUNCPTradeParamChange, new TradeParam());
                Control market = (Control)PlugInManages.PluginManager.Plugins.AllPlugins["MarketData"].Instance.MainControl;
                Control plate = (Control)PlugInManages.PluginManager.Plugins.AllPlugins["OrderPlate"].Instance.MainControl;
                DataGridView grid = market.Controls.Find("gridControl", true).Single().Controls.OfType<DataGridView>().Single();
                // Ticks the server and pumps messages until the quote grid shows three rows, for
                // at most 100 rounds of 50 ms, about 5 seconds.
                for (int i = 0; i < 100 && grid.RowCount < 3; i++)
                {
                    server.Tick();
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // The ask column is found through the GridColumn stored in each column's Tag, not
                // by position.
                int column = grid.Columns.Cast<DataGridViewColumn>().Single(c => ((GridColumn)c.Tag).FieldName == "AskPrice1").Index;
                Func<bool> clickAskIsBuy = () =>
                {
                    System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(column, 0, false);
                    // OnMouseDown is invoked by reflection with a left press 2 pixels inside row
                    // 0's ask cell, and then the order plate's buy button is read.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
                    Application.DoEvents();
                    return ((RadioButton)plate.Controls.Find("rbBuy", true).Single()).Checked;
                };
                // 0x100 and 0x101 are WM_KEYDOWN and WM_KEYUP for the Ctrl key, fed straight to
                // the terminal's PreFilterMessage.
                Message down = Message.Create(terminal.Handle, 0x100, (IntPtr)Keys.ControlKey, IntPtr.Zero), up = Message.Create(terminal.Handle, 0x101, (IntPtr)Keys.ControlKey, IntPtr.Zero);

                // A plain ask click selects buy, with Ctrl held it does not, and after release it
                // selects buy again.
                Assert.True(clickAskIsBuy());
                terminal.PreFilterMessage(ref down);
                Assert.False(clickAskIsBuy());
                terminal.PreFilterMessage(ref up);
                Assert.True(clickAskIsBuy());
            }
            finally
            {
                // The terminal is closed and disposed even when an assert fails, and the plug-ins
                // it added are removed.
                terminal.Close();
                terminal.Dispose();
                lock (PlugInManages.PluginManager.Plugins)
                {
                    foreach (string name in PlugInManages.PluginManager.Plugins.AllPlugins.Keys.Except(before).ToList()) PlugInManages.PluginManager.Plugins.AllPlugins.Remove(name);
                }
            }
        }
    }
}
