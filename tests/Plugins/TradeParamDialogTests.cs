/*
 * Exercises 001's Frm_MainConfig against Config/TradeParam.xml and DataMemory._TradeParam. A first
 * Initialize with no file writes the defaults. Cancel leaves both the file and the held object as
 * they were, and Confirm writes the file and replaces the held object. The second test pushes key
 * codes while a hotkey box has focus, after User32Callbacks.Register, and checks for duplicate
 * keys against the other boxes.
 */
using System.IO;
using System.Windows.Forms;
using LanvaRa;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Trade.KNMessage;
using PridaRio;
using User32Stub;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// 001 Frm_MainConfig: the terminal's trade-parameter dialog and its ConfigPath\PlugInName.xml.
    /// </summary>
    [Collection("Plugins")]
    public class TradeParamDialogTests
    {
        /// <summary>
        /// A relative path, so it resolves against the test run's working directory.
        /// </summary>
        const string File = "Config/TradeParam.xml";

        [Fact]
        public void DefaultsAreWrittenThenConfirmSavesAndBroadcastsWhileCancelWritesNothing()
        {
            // With the file gone, Initialize writes defaults, and DefaultOpenOrder among them
            // reads back as "1".
            if (System.IO.File.Exists(File))
                System.IO.File.Delete(File);
            CallBack callBack = Ui.Terminal(new TradeServer.TradeServer("TradeServer"));
            using (Frm_MainConfig first = new Frm_MainConfig())
            {
                first.Initialize(callBack);
            }
            Assert.Equal("1", XmlHelper.XmlDeserializeFromFile<TradeParam>(File).DefaultOpenOrder);

            // Non-default values in the file let the next forms prove that they read it.
            XmlHelper.XmlSerializeToFile(new TradeParam { DefaultOpenOrder = "5", Hook_Buy = "F2", PlaySixSound = "1" }, File);

            Frm_MainConfig cancelled = new Frm_MainConfig();
            cancelled.Initialize(callBack);
            cancelled.Show();
            Assert.Equal(5, Ui.Find<NumericUpDown>(cancelled, "nudDefaultOpenOrder").Value);
            Ui.Find<NumericUpDown>(cancelled, "nudDefaultOpenOrder").Value = 7;
            // The held object is kept so that Cancel can be shown not to replace it.
            TradeParam held = DataMemory._TradeParam;
            // Cancel after changing the value to 7 leaves the file at 5.
            Ui.Find<Button>(cancelled, "btnCancel").PerformClick();
            Assert.Equal("5", XmlHelper.XmlDeserializeFromFile<TradeParam>(File).DefaultOpenOrder);
            Assert.Same(held, DataMemory._TradeParam);

            Frm_MainConfig confirmed = new Frm_MainConfig();
            confirmed.Initialize(callBack);
            confirmed.Show();
            Assert.Equal("F2", Ui.Find<TextBox>(confirmed, "txtHook_Buy").Text);
            // The value is changed on the first tab before lblQuick swaps in the other panel; it
            // is still saved on confirm.
            Ui.Find<NumericUpDown>(confirmed, "nudDefaultOpenOrder").Value = 7;
            // The 六键下单板 tab swaps its panel in.
            Ui.Click(Ui.Find<Label>(confirmed, "lblQuick"));
            Assert.False(Ui.Find<CheckBox>(confirmed, "cbPlaySixSound").Checked);
            Ui.Find<CheckBox>(confirmed, "cbPlaySixSound").Checked = true;
            // Confirm writes every field, including the changed 7 and the F2 that was only read
            // from the file.
            Ui.Find<Button>(confirmed, "btnConfirm").PerformClick();

            TradeParam saved = XmlHelper.XmlDeserializeFromFile<TradeParam>(File);
            Assert.Equal("7", saved.DefaultOpenOrder);
            Assert.Equal("0", saved.PlaySixSound);
            Assert.Equal("F2", saved.Hook_Buy);
            // The terminal keeps a copy of what was broadcast.
            Assert.Equal("7", DataMemory._TradeParam.DefaultOpenOrder);
        }

        [Fact]
        public void PushedKeyFillsFocusedHotkeyBoxUnlessAnotherBoxHoldsIt()
        {
            User32Callbacks.Register();
            // Hook_Sell already holds F1, so pushing F1 into the buy box is a duplicate.
            XmlHelper.XmlSerializeToFile(new TradeParam { Hook_Sell = "F1" }, File);
            using (Frm_MainConfig form = new Frm_MainConfig())
            {
                form.Initialize(Ui.Terminal(new TradeServer.TradeServer("TradeServer")));
                form.Show();
                TextBox buy = Ui.Find<TextBox>(form, "txtHook_Buy");
                buy.Focus();
                Application.DoEvents();

                // KE_USEKEYSTRCODE with F1 while txtHook_Buy has focus shows only the
                // duplicate-key message and leaves the box empty.
                Assert.Equal(new[] { "快捷键重复，请检查！" }, Ui.Messages(() => form.PushData(KNApiEnumMsgType.KE_USEKEYSTRCODE, Keys.F1)));
                Assert.Equal("", buy.Text);

                // Focus is set again after the message box, and F3 is used by no box, so it fills
                // the buy box without a message.
                buy.Focus();
                Application.DoEvents();
                Assert.Empty(Ui.Messages(() => form.PushData(KNApiEnumMsgType.KE_USEKEYSTRCODE, Keys.F3)));
                Assert.Equal("F3", buy.Text);
            }
        }
    }
}
