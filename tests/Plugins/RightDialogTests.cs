/*
 * Drives 005's right dialogs and rights grid over a CallBack joined to a fresh TradeServer. Each
 * test checks both what the forms show and what the callback's stores hold afterwards. Rights are
 * sent or seeded first, and Ui.Delivered waits until the server's queued returns have reached the
 * callback before a form reads them. A refusal is checked through the message box text Ui.Messages
 * collects, then a delivery and a look at the store show that nothing changed. An accepted entry
 * is checked through DialogResult and the stored field values.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BralezaPlugInManages.PlugInManages;
using LanvaRa;
using LorsaTra.Trade;
using Xunit;
using ZalnoVan;

namespace Tests.Plugins
{
    /// <summary>
    /// 005's right dialogs over the terminal's callback: their own checks refuse empty or out-of-range values before
    /// anything is sent, and a valid right is stored by the terminal from the server's echo, once per account.
    /// </summary>
    [Collection("Plugins")]
    public class RightDialogTests
    {
        [Fact]
        public void RightsGridFillsFromTheStoreAndFollowsTheServersEchoes()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001", "8002");
            // The right is seeded and delivered before FrmMain exists, so the grid can only get
            // this row from what the callback already holds.
            callBack.ReqSetSubTradeRight("8001", '0', "09:00-15:00", '0');
            Ui.Delivered(server);
            using (FrmMain form = new FrmMain())
            {
                // FrmMain is in PluginManager.Plugins only for the test's length; the finally
                // block removes it by name under the same lock.
                lock (PluginManager.Plugins) PluginManager.Plugins.Add(form);
                try
                {
                    form.Initialize(callBack);
                    form.Show();
                    // dtBuySell is private, so the grid's table is read through reflection; each
                    // row's cells are joined with '|' so that a whole row is compared in one
                    // string.
                    DataTable rows = (DataTable)typeof(FrmMain).GetField("dtBuySell", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    Assert.Contains("8001|模拟账户一|0|09:00-15:00", rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

                    // 8002 gains a right, and 8001's right is sent again with '1' as its last
                    // argument; the final assertion expects 8001's row to be gone, leaving only
                    // 8002's.
                    callBack.ReqSetSubTradeRight("8002", '1', "09:00-11:30", '0');
                    callBack.ReqSetSubTradeRight("8001", '0', "09:00-15:00", '1');
                    Ui.Delivered(server);
                    // The worker applies pushes every 100 ms through Invoke, which needs this thread's
                    // messages pumped.
                    for (int i = 0; i < 20 && (rows.Rows.Count != 1 || (string)rows.Rows[0][0] != "8002"); i++)
                    {
                        // Up to 20 rounds of 50 ms, about one second, ending early once the table
                        // holds exactly one row and that row is 8002's.
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // The whole table is compared, so a leftover 8001 row fails here as well as a
                    // wrong 8002 row.
                    Assert.Equal("8002|模拟账户二|1|09:00-11:30", string.Join("|", rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
                }
                finally
                {
                    lock (PluginManager.Plugins) PluginManager.Plugins.AllPlugins.Remove(form.PlugInName);
                }
            }
        }

        [Fact]
        public void BasicRightEditLoadsTheRightAndRefusesAnEndBeforeTheStart()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001");
            // Seeds a right for 8001 with '1' and 09:00-11:30; the dialog must load it as rbForbid
            // checked and an end time of 11:30.
            callBack.ReqSetSubTradeRight("8001", '1', "09:00-11:30", '0');
            Ui.Delivered(server);
            using (BuySellJurisShow dialog = new BuySellJurisShow(callBack.RequestQrySubTradeRight(), "8001", callBack, DataMemory.InvestorInfos))
            {
                dialog.Show();
                DateTimePicker begin = Ui.Find<DateTimePicker>(dialog, "dtpBegin");
                DateTimePicker end = Ui.Find<DateTimePicker>(dialog, "dtpEnd");
                Assert.True(Ui.Find<RadioButton>(dialog, "rbForbid").Checked);
                Assert.Equal("11:30", end.Value.ToString("HH:mm"));

                // 08:00 today is earlier than the 09:00 start, so confirming must show only the
                // end-before-start message.
                end.Value = DateTime.Today.AddHours(8);
                Assert.Equal(new[] { "交易结束时间必须大于开始时间！" }, Ui.Messages(() => Ui.Find<Button>(dialog, "btnConfirm").PerformClick()));
                // After the refusal the stored time is still 09:00-11:30, so nothing was sent that
                // changed the right.
                Ui.Delivered(server);
                Assert.Equal("09:00-11:30", callBack.RequestQrySubTradeRight()["8001"].tradeTime);

                // 15:00 after 09:00 with rbAllow checked is valid, and the dialog closes with OK.
                end.Value = DateTime.Today.AddHours(15);
                Ui.Find<RadioButton>(dialog, "rbAllow").Checked = true;
                Ui.Find<Button>(dialog, "btnConfirm").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // The stored right is read only after the server's returns are delivered, because the
            // store changes on the echo and not on the click.
            Ui.Delivered(server);
            KNSubTradeRightField right = callBack.RequestQrySubTradeRight()["8001"];
            // forbidOpen '0' matches the rbAllow choice, and tradeTime holds the new 09:00-15:00
            // window.
            Assert.Equal("0 09:00-15:00", right.forbidOpen + " " + right.tradeTime);
        }

        [Fact]
        public void FundRightAddRefusesMissingAccountAndBadValueThenStoresAPercentAsAFractionPerAccount()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001", "8002");
            // The count before the dialog opens is the baseline that the refused attempts must
            // leave unchanged.
            int stored = callBack.RequestQryFundRight().Count;
            using (AddsFundsJurisShow dialog = new AddsFundsJurisShow(callBack, DataMemory.InvestorInfos))
            {
                dialog.Show();
                Button confirm = Ui.Find<Button>(dialog, "btnConfirm");
                TextBox value = Ui.Find<TextBox>(dialog, "txtValue");
                // 风险度 is shown in percent.
                Ui.Find<ComboBox>(dialog, "cbFundParam").SelectedValue = 2;
                // 80 is a value that is accepted later, so the only reason for this refusal is
                // that no account is checked.
                value.Text = "80";
                Assert.Equal(new[] { "请设置分账户！" }, Ui.Messages(() => confirm.PerformClick()));

                // Checking cbSelectAll selects every listed account, here 8001 and 8002, so the
                // next refusals come from the value checks.
                Ui.Find<CheckBox>(dialog, "cbSelectAll").Checked = true;
                value.Text = "";
                // An empty text fails the numeric check before any range check.
                Assert.Equal(new[] { "参数值请设置数值类型！" }, Ui.Messages(() => confirm.PerformClick()));
                value.Text = "200000000000";
                // 200000000000 parses as a number but fails the range check, which has its own
                // message.
                Assert.Equal(new[] { "参数值过大或过小！" }, Ui.Messages(() => confirm.PerformClick()));
                Ui.Delivered(server);
                // Neither refused attempt added a fund right.
                Assert.Equal(stored, callBack.RequestQryFundRight().Count);

                value.Text = "80";
                // 80 entered in percent is stored as the fraction 0.8, once for each of the two
                // checked accounts.
                confirm.PerformClick();
            }
            // Waits until both accounts' echoes are in the store before their keys are looked up.
            Ui.Delivered(server);
            // Key: account, parameter ID, comparison ('0' <=).
            Assert.Equal(new[] { 0.8, 0.8 }, new[] { "800120", "800220" }.Select(k => callBack.RequestQryFundRight()[k].paramValue));
        }

        [Fact]
        public void VolumeRightRefusesANegativeCountAndWhileTheMainAccountIsOutTheDialogStaysOpen()
        {
            // Only 8002 logs in here, but Ui.Terminal still makes 8001 the main account.
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            // The main account 8001 failed to log in: the terminal sends no right until it is in.
            CallBack callBack = Ui.Terminal(server, "8002");
            // Sets 8002's cu volume right directly on the server with orderOpenVolume 10, because
            // the callback sends nothing while the main account is out.
            server.SetRight("volume8002cu", new KNVolumeRightField { account = "8002", product_id = "cu", orderOpenVolume = 10, action = '0' }, '0');
            Ui.Delivered(server);
            // The dialog is given the stored volume rights, the account, the product cu and the
            // instrument list.
            using (TradeCountJurisShow dialog = new TradeCountJurisShow(callBack.RequestQryVolumeRight(), "8002", callBack, "cu", DataMemory.InvestorInfos, callBack.RequestInstorment()))
            {
                dialog.Show();
                Button confirm = Ui.Find<Button>(dialog, "btnConfirm");
                Ui.Find<TextBox>(dialog, "txtCancelCount").Text = "-1";
                // A negative cancel count is refused before the connection is considered.
                Assert.Equal(new[] { "撤单笔数数值必须大于等于0！" }, Ui.Messages(() => confirm.PerformClick()));

                Ui.Find<TextBox>(dialog, "txtCancelCount").Text = "3";
                // A valid count is then refused because the main account is out; DialogResult is
                // not OK, so the dialog and its entry stay put.
                Assert.Equal(new[] { "操作失败，此账户已断开!" }, Ui.Messages(() => confirm.PerformClick()));
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

                // After 8001 logs in, the same click on the same open dialog succeeds.
                Assert.Equal(0, server.Login("8001", "111111"));
                confirm.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Ui.Delivered(server);
            KNVolumeRightField right = callBack.RequestQryVolumeRight()["8002cu"];
            // The stored right keeps the seeded 10 and gains the cancel count 3, so the edit
            // leaves fields it does not show unchanged.
            Assert.Equal(new[] { 10, 3 }, new[] { right.orderOpenVolume, right.cancelCount });
        }
    }
}
