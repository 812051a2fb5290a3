/*
 * Drives the Cus_InstrumentPlate order plate end to end. The constructor logs account 8001 into a
 * TradeServer and replays quotes. It then registers the plate with the shared plug-in manager,
 * docks it on a shown form, and pushes default settings and the tab-select message. Tests set
 * controls found by name, raise clicks, answer the windows that open, and check the server's
 * positions or the texts shown. The plug-in registry, DataMemory and the relative Config and
 * PluginConfig files are shared, so the class runs in the non-parallel Plugins collection and
 * Dispose undoes each of them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using LanvaRa;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using LorsaTra.Window;
using MeldaNex;
using Tests.Plugins;
using Xunit;
using PlugInManages = BralezaPlugInManages.PlugInManages;

namespace Tests.OrderPlate
{
    /// <summary>
    /// 008's order plate as the terminal joins it: the real callback over the trading stand-in, the plate
    /// registered under its name, docked in a dock panel handed to it with Cus_TabSelect.
    /// </summary>
    [Collection("Plugins")]
    public class OrderPlateTests : IDisposable
    {
        const string TradeParamFile = "Config/TradeParam.xml";
        const string ParkedOrdersFile = "PluginConfig/ParkedOrders.xml";
        /// <summary>
        /// Snapshot taken when the instance is built, so Dispose can write the file back after a
        /// test changes settings. When no file existed, nothing is restored.
        /// </summary>
        readonly byte[] tradeParamSaved = File.Exists(TradeParamFile) ? File.ReadAllBytes(TradeParamFile) : null;
        readonly TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
        readonly CallBack callBack;
        readonly Form form = new Form { Width = 800, Height = 500 };
        readonly DockPanel dock = new DockPanel { Dock = DockStyle.Left, Width = 352 };
        readonly Cus_InstrumentPlate plate = new Cus_InstrumentPlate();

        public OrderPlateTests()
        {
            callBack = new CallBack(server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "orderplate-test.log")));
            // Login returns 0 on success. Every position the tests read belongs to 8001.
            Assert.Equal(0, server.Login("8001", "111111"));
            // Four ticks are delivered before the plate is initialized, so getPriceFromMarketData
            // and the limit labels already have quotes.
            Ui.Quotes(callBack, server, 4);
            lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.Add(plate);
            dock.Controls.Add(plate);
            form.Controls.Add(dock);
            // The plate gets its callback before any data is pushed. Cus_TabSelect is addressed by
            // PlugInName, matching the registration above, and carries the dock panel.
            plate.Initialize(callBack);
            plate.PushData(KNApiEnumMsgType.Cus_Settinginfochange, new TradeParam());
            DataMemory.PushDataToPlugin(KNApiEnumMsgType.Cus_TabSelect, dock, plate.PlugInName);
            // Showing the form and pumping messages creates the handles that Focus, ContainsFocus
            // and MouseClick need.
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.AllPlugins.Remove(plate.PlugInName);
            // This is the entry ParkConditionalBuyAndTick may have added.
            lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.AllPlugins.Remove("ParkedOrder");
            if (File.Exists(ParkedOrdersFile)) File.Delete(ParkedOrdersFile);
            form.Dispose();
            server.Dispose();
            if (tradeParamSaved != null) File.WriteAllBytes(TradeParamFile, tradeParamSaved);
        }

        T Find<T>(string name) where T : Control
        {
            // Searches all nested children. Single throws when the name matches no control or
            // several.
            return (T)plate.Controls.Find(name, true).Single();
        }

        T Field<T>(string name)
        {
            // Reads a private instance field by reflection. A wrong name gives a null FieldInfo,
            // so GetValue throws.
            return (T)typeof(Cus_InstrumentPlate).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(plate);
        }

        int Held(char direction)
        {
            int today;
            // Returns the total volume held by 8001 in rb2705 on the given side; the today part is
            // ignored. The tests pass '0' for the buy side.
            return server.PositionVolume("8001", "rb2705", direction, out today);
        }

        static void WaitFor(Func<bool> done)
        {
            // At most 60 rounds of 50 ms, about 3 s, pumping messages so UI-thread callbacks run.
            // On timeout it returns quietly and the caller's assertion reports the failure.
            for (int i = 0; i < 60 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs the action; when a window of type T opens meanwhile, hands it to answer (which closes it).
        /// </summary>
        static void Answer<T>(Action action, Action<T> answer) where T : Form
        {
            // A WinForms timer ticks on the UI thread, including inside the modal loop of a dialog
            // that the action opens. That is how the dialog is answered while the action is still
            // blocked.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only a visible window counts. The timer stops before answer runs, so the
                    // same window is not handed on twice.
                    T window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (window != null)
                    {
                        timer.Stop();
                        answer(window);
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
        }

        static void Press(Form window, string button)
        {
            window.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        void SelectSix(string instrument)
        {
            Find<TextBox>("txtInstrument").Text = instrument;
        }

        [Fact]
        public void LimitThenMarketOrderFromTheSixKeysAskOnceUntilDontAskAgain()
        {
            SelectSix("rb2705");
            // Price type "0" with the ask as price is a buy limit that fills at once, which is why
            // Held reads 1 afterwards.
            Find<ComboBox>("cbPriceType").SelectedValue = "0";
            Find<NumericUpDown>("nudPrice").Value = (decimal)callBack.getPriceFromMarketData("rb2705", '1');
            string confirm = null;
            Answer<MsgWindow>(() => Ui.Click(Find<Panel>("panel12")), w =>
            {
                confirm = w.Controls.OfType<TextBox>().Single().Text;
                // Ticking the window's only check box before confirming is what sets
                // BeforeOpenOrderAffirm to "1" in the plate's settings.
                w.Controls.OfType<CheckBox>().Single().Checked = true;
                Press(w, "确定");
            });
            Assert.StartsWith("账号:8001，合约:rb2705，买卖:买，开平:开仓，投保:投机，数量:1", confirm);
            Assert.Equal(1, Held('0'));
            Assert.Equal("1", Field<TradeParam>("tradeParam").BeforeOpenOrderAffirm);

            // Don't ask again: the market order goes without a window.
            Find<ComboBox>("cbPriceType").SelectedValue = "3";
            // No Answer wraps this click. Held going from 1 to 2 shows the market order went out.
            Ui.Click(Find<Panel>("panel12"));
            Assert.Equal(2, Held('0'));
        }

        [Fact]
        public void SixKeysCancelThePendingOrderAndClearThePosition()
        {
            SelectSix("rb2705");
            double bid = callBack.getPriceFromMarketData("rb2705", '0');
            callBack.ReqMarketOrderInsert("8001", "rb2705", '0', "0", 2, "1");
            // The limit sits 20 below the bid, so it stays working. Its OrderRef is the number
            // this call returns.
            int working = callBack.ReqNormalOrderInsert("8001", "rb2705", '0', "0", 1, bid - 20, "1", '0', 0);
            // Waits until both orders' returns have been delivered, so OrderInfos holds the
            // working order.
            Ui.Delivered(server);
            CThostFtdcOrderDetailField order;
            lock (DataMemory.OrderInfos) order = DataMemory.OrderInfos.Values.Single(o => o.OrderField.OrderRef == working.ToString());
            // Pushed as a query result, the order becomes the one the cancel key acts on.
            plate.PushData(KNApiEnumMsgType.Cus_OrderQueryInfo, order);

            // The cancel key asks for confirmation first. The second Delivered waits for the
            // canceled status to come back.
            Answer<CCancelOrderConfirm>(() => Ui.Click(Find<Panel>("panel14")), w => Press(w, "撤单"));
            Ui.Delivered(server);
            lock (DataMemory.OrderInfos) order = DataMemory.OrderInfos.Values.Single(o => o.OrderField.OrderRef == working.ToString());
            Assert.Equal(TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled, order.OrderField.OrderStatus);

            string[] lines = null;
            // panel15 lists the closing orders for review. Confirming sends them, leaving 0 held.
            Answer<UIWindow>(() => Ui.Click(Find<Panel>("panel15")), w =>
            {
                lines = w.Controls.OfType<ListBox>().Single().Items.Cast<string>().ToArray();
                Press(w, "确定");
            });
            Assert.Equal(new[] { "账号：8001，合约：rb2705，买卖：卖，开平：平今，投保：投机，数量：2，价格：市价" }, lines);
            Assert.Equal(0, Held('0'));
        }

        [Fact]
        public void PushedHotkeyInQuickModeOrdersTheDefaultVolume()
        {
            User32Stub.User32Callbacks.Register();
            // The hotkey settings arrive as a settings change. F1 buys open, and the quick label
            // must show it.
            TradeParam hooks = new TradeParam { Hook_BuyOpen = "F1", OpenOrderTip = "0", PlaySixSound = "1" };
            plate.PushData(KNApiEnumMsgType.Cus_Settinginfochange, hooks);
            SelectSix("rb2705");
            Find<CheckBox>("cbQuickClick").Checked = true;
            // With quick mode on and its check box focused, a key-up orders the default volume,
            // here one lot.
            Find<CheckBox>("cbQuickClick").Focus();
            Application.DoEvents();

            DataMemory.PushData(KNApiEnumMsgType.enCFUNCPKeyUp, Keys.F1);
            // The key-up arrives through DataMemory and the fill is asynchronous, so the test
            // polls for the position.
            WaitFor(() => Held('0') == 1);
            Assert.Equal(1, Held('0'));
            Assert.Equal("F1", Find<Label>("lblBuyOpenQuick").Text);
        }

        [Fact]
        public void MarketClickAndPositionClickFillBothPlates()
        {
            double ask = callBack.getPriceFromMarketData("cu2702", '1');
            // A market-data click at the ask: both plates take cu2702, and the G40 price becomes
            // that ask.
            callBack.SetOrderPlate("cu2702", '0', '0', '1', '0');
            Assert.Equal("cu2702", Find<TextBox>("txtInstrument").Text);
            Assert.Equal("cu2702", Find<TextBox>("txtGInstrument").Text);
            Assert.Equal((decimal)ask, Find<NumericUpDown>("nudGPrice").Value);
            // Kept for the comparison at the end.
            string upperLimit = Find<Label>("lblUpperLimitPrice").Text;

            callBack.ReqMarketOrderInsert("8001", "rb2705", '0', "0", 3, "1");
            // A position click on the 3 lots just bought switches the G40 plate to close-today
            // with volume 3.
            callBack.SetOrderPlate("rb2705", "1", '1', '1', 0, '1');
            Assert.True(Find<RadioButton>("rbCloseToday").Checked);
            Assert.Equal(3, Find<NumericUpDown>("nudGVolum").Value);
            callBack.SetOrderPlateFocus("4");
            Assert.True(Find<NumericUpDown>("nudVolum").ContainsFocus);

            // With the G40 layout showing, the six-price plate still takes the clicked instrument's quote.
            Ui.Click(Find<Label>("lblG"));
            // In between, the plates showed rb2705. An unchanged label therefore means the hidden
            // six-price plate took cu2702's quote again.
            callBack.SetOrderPlate("cu2702", '0', '0', '1', '0');
            Assert.Equal(upperLimit, Find<Label>("lblUpperLimitPrice").Text);
        }

        /// <summary>
        /// A left click as the message loop hands it on: the press (through the message filters) moves the
        /// focus before the release raises Click.
        /// </summary>
        static void MouseClick(Control control)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // lParam packs y into the high word and x into the low word. For a 100 x 20 control,
            // (10 << 16) | 50 aims at the centre.
            IntPtr middle = (IntPtr)((control.Height / 2 << 16) | control.Width / 2);
            // 0x201 and 0x202 are WM_LBUTTONDOWN and WM_LBUTTONUP. The press carries wParam 1,
            // MK_LBUTTON.
            foreach (Message m in new[] { Message.Create(control.Handle, 0x201, (IntPtr)1, middle), Message.Create(control.Handle, 0x202, IntPtr.Zero, middle) })
            {
                Message message = m;
                // A message a registered filter consumes never reaches WndProc, as in the real
                // message loop.
                if (!Application.FilterMessage(ref message)) wndProc.Invoke(control, new object[] { message });
            }
        }

        [Fact]
        public void PickerListsAClickedProductsInstrumentsAndEnterPicksOne()
        {
            User32Stub.User32Callbacks.Register();
            TextBox box = Find<TextBox>("txtInstrument");
            box.Focus();
            // Clicking the focused box opens the instrument picker, exposed as plate.orderPlate.
            Ui.Click(box);
            // Down in the box moves the focus to the picker's first product, and the picker stays.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Down) });
            Assert.True(plate.orderPlate.ContainsFocus);
            // Focus returns to the box, so the product click's press must move it as a real click
            // would.
            box.Focus();
            Button product = plate.orderPlate.Controls.Find("pnlProductContent", true).Single().Controls.OfType<Button>().Single(b => (string)b.Tag == "cu");
            MouseClick(product);
            // Enter picks the product's first listed instrument. cu2702 is the only cu contract
            // subscribed, and picking closes the picker.
            plate.orderPlate.KeyDown_Wb(Keys.Enter);
            Assert.Equal("cu2702", box.Text);
            Assert.Null(plate.orderPlate);
        }

        [Fact]
        public void ClickedSellStaysChecked()
        {
            Ui.Click(Find<Label>("lblG"));
            // Needs the G40 layout, which holds the direction buttons. After a real click, sell
            // must stay checked.
            MouseClick(Find<RadioButton>("rbSell"));
            Assert.True(Find<RadioButton>("rbSell").Checked);
            Assert.False(Find<RadioButton>("rbBuy").Checked);
        }

        [Fact]
        public void ParkedOrderFromTheG40PlateIsSaved()
        {
            // Same file as ParkedOrdersFile. It is deleted before and in finally, so the one saved
            // order is this test's.
            string file = "PluginConfig/ParkedOrders.xml";
            if (File.Exists(file)) File.Delete(file);
            Ui.Click(Find<Label>("lblG"));
            Find<TextBox>("txtGInstrument").Text = "m2705";
            try
            {
                Answer<ParkedOrderInsert>(() => Find<Button>("btnPO").PerformClick(), w => w.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick());
                ParkedOrder saved = XmlHelper.XmlDeserializeFromFile<ParkedOrders>(file).poList.Single();
                // The direction, offset and volume were left as the plate set them. DCE comes with
                // the instrument.
                Assert.Equal("m2705|DCE|8001|0|0|1", string.Join("|", saved.PO_Instrument, saved.PO_Exchange, saved.PO_UserID, saved.PO_Direction, saved.PO_OffSet, saved.PO_Volume));
            }
            finally
            {
                if (File.Exists(file)) File.Delete(file);
            }
        }

        /// <summary>
        /// With the parked-order plug-in registered and initialized as the terminal does, 预埋单 on the G40 plate parks a
        /// conditional limit buy of m2705 at 2760 moved 250 ticks (so it fills when sent), triggered by the last price
        /// (逐笔行情) compared with 2760; then the server sends 8 quotes (two of m2705). Returns the order as saved once
        /// the position is there, or after 3 s without one.
        /// </summary>
        ParkedOrder ParkConditionalBuyAndTick(int comparType)
        {
            Cus_ParkedOrder parked = new Cus_ParkedOrder();
            // Registered and initialized like the terminal's plug-ins, so the parked-order plug-in
            // receives the quotes.
            lock (PlugInManages.PluginManager.Plugins) PlugInManages.PluginManager.Plugins.Add(parked);
            parked.Initialize(callBack);
            if (File.Exists(ParkedOrdersFile)) File.Delete(ParkedOrdersFile);
            Ui.Click(Find<Label>("lblG"));
            Find<TextBox>("txtGInstrument").Text = "m2705";
            callBack.SubscribeMarketData("m2705", 1);
            Answer<ParkedOrderInsert>(() => Find<Button>("btnPO").PerformClick(), w =>
            {
                // The window's controls are private fields. A wrong name throws inside the timer
                // tick.
                Func<string, object> field = name => typeof(ParkedOrderInsert).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w);
                ((NumericUpDown)field("nudPrice")).Value = 2760;
                ((NumericUpDown)field("nudOverPoint")).Value = 250;
                ((ComboBox)field("cbCType")).SelectedIndex = 1;
                ((ComboBox)field("cbCPriceType")).SelectedIndex = 1;
                ((ComboBox)field("cbComparType")).SelectedIndex = comparType;
                ((NumericUpDown)field("nudCPrice")).Value = 2760;
                Press(w, "确定");
            });
            for (int i = 0; i < 8; i++) server.Tick();
            // The plug-in saves the order as triggered before it sends it.
            WaitFor(() => HeldM2705() > 0);
            // Single requires exactly one saved order, whether or not it triggered.
            return XmlHelper.XmlDeserializeFromFile<ParkedOrders>(ParkedOrdersFile).poList.Single();
        }

        int HeldM2705()
        {
            int today;
            return server.PositionVolume("8001", "m2705", '0', out today);
        }

        [Fact]
        public void ConditionalParkedOrderThatTheQuotesMeetIsSentOnceAndSavedAsTriggered()
        {
            // Comparison index 2 is met by the quotes: one lot is held, and the saved order
            // records its trigger time.
            ParkedOrder saved = ParkConditionalBuyAndTick(2);
            Assert.Equal(1, HeldM2705());
            Assert.Equal("已触发", FuncHelper.get_ParkedOrderStatus(saved.PO_Status.ToString()));
            Assert.NotNull(saved.PO_TriggerTime);
        }

        [Fact]
        public void ConditionalParkedOrderThatTheQuotesDontMeetStaysUntriggered()
        {
            // Index 0 is never met, so WaitFor runs its full 3 s and nothing is bought.
            ParkedOrder saved = ParkConditionalBuyAndTick(0);
            Assert.Equal("未触发", FuncHelper.get_ParkedOrderStatus(saved.PO_Status.ToString()));
            Assert.Equal(0, HeldM2705());
        }

        [Fact]
        public void ZeroVolumeAndADisconnectedAccountAreRefused()
        {
            SelectSix("rb2705");
            Find<NumericUpDown>("nudVolum").Value = 0;
            // A zero volume is refused with exactly one message box.
            Assert.Equal(new[] { "委托数量为零，委托失败！" }, Ui.Messages(() => Ui.Click(Find<Panel>("panel12"))));

            Find<NumericUpDown>("nudVolum").Value = 1;
            server.Dispose();
            TradeServer.TradeServer offline = new TradeServer.TradeServer("TradeServer");
            // A new TradeServer with no login simulates a lost connection. Re-initializing moves
            // the plate onto its callback.
            plate.Initialize(new CallBack(offline, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "orderplate-test.log"))));
            Assert.Equal(new[] { "委托失败，可能是网络问题或其他原因，请检查！" }, Ui.Messages(() => Ui.Click(Find<Panel>("panel12"))));
            Assert.Equal(0, Held('0'));
        }

        [Fact]
        public void LockKeepsThePlateDockedPopOutAndBackAndLayoutSwitch()
        {
            // btnLock_Click flips the Tag and loads its image from the program's folder (here the test host's).
            Button popup = Find<Button>("btnPopup");
            // Tag "1" means locked, so Popup leaves the plate in the dock.
            Find<Button>("btnLock").Tag = "1";
            popup.PerformClick();
            Assert.Same(dock, plate.Parent);

            Find<Button>("btnLock").Tag = "0";
            popup.PerformClick();
            // Unlocked, Popup moves the plate into a top-most floating form. The close label docks
            // it back into the same panel.
            Assert.NotSame(dock, plate.Parent);
            Assert.True(plate.FindForm().TopMost);
            Ui.Click(Find<Label>("lblClosePatle"));
            Assert.Same(dock, plate.Parent);

            Ui.Click(Find<Label>("lblG"));
            // lblG and lblSix switch between the G40 panel pnlPlate and the six-key panel
            // pnlPlate1, showing only one at a time.
            Assert.True(Find<Panel>("pnlPlate").Visible && !Find<Panel>("pnlPlate1").Visible);
            Ui.Click(Find<Label>("lblSix"));
            Assert.True(Find<Panel>("pnlPlate1").Visible && !Find<Panel>("pnlPlate").Visible);
        }
    }
}
