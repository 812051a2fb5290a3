/*
 * Tests timed position-adjustment rules through three forms: CusFunds' rule window, the single add
 * dialog and the batch add dialog. All run over a CallBack joined to a fresh TradeServer. Rules
 * are set through ReqSetTimeRight and stored from the server's echo, so each check of the store
 * waits on Ui.Delivered first. Stored rules are keyed by the account followed by the four-digit
 * time, as in 80011415. The rule window is modal, so a Windows Forms timer reads and closes it
 * while the menu click that opened it is still blocked.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BralezaPlugInManages.PlugInManages;
using KN_Common.Kn_EntityClass;
using LanvaRa;
using LorsaTra.Trade;
using Xunit;
using ZalviLia;

namespace Tests.Plugins
{
    /// <summary>
    /// 004: the "Funds" plug-in's rule list and its add dialog for a timed position-adjustment rule.
    /// </summary>
    [Collection("Plugins")]
    public class TimeAdjustDialogTests
    {
        [Fact]
        public void FundsMenuListsTheStoredRulesAndADeletedRuleLeavesTheList()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001");
            // The rule's detail travels as an unmanaged pointer: one Kn_SubTimeRightDetailDefine
            // with adjustPosition '1' is marshalled into memory sized for it, sent with a count of
            // 1, and freed after the call returns.
            IntPtr detail = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Kn_SubTimeRightDetailDefine)));
            Marshal.StructureToPtr(new Kn_SubTimeRightDetailDefine { adjustPosition = '1' }, detail, false);
            // Last argument '0' adds the rule; the deletion sent from the timer uses '1' with the
            // row's TimeRightID.
            Assert.Equal(0, callBack.ReqSetTimeRight("8001", 0, "1415", "", detail, 1, '0', "0000", '0'));
            Marshal.FreeHGlobal(detail);
            Ui.Delivered(server);
            // CusFunds is registered and initialised before its menu is used, and the finally
            // block unregisters it by name.
            CusFunds funds = new CusFunds();
            lock (PluginManager.Plugins) PluginManager.Plugins.Add(funds);
            funds.Initialize(callBack);

            string listed = null;
            bool deleted = false;
            // _DtSource is private, so the open window's table is read through reflection on every
            // tick.
            FieldInfo source = typeof(FrmTimeAdjust).GetField("_DtSource", BindingFlags.Instance | BindingFlags.NonPublic);
            // The window is modal, so it is read and closed from a timer while it is open; its
            // worker applies rules every 100 ms.
            using (Timer timer = new Timer { Interval = 400 })
            {
                // ticks counts the ticks that neither first see the row nor find it deleted; after
                // ten of them, about four seconds at 400 ms, the window is closed anyway.
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    // Single throws unless exactly one FrmTimeAdjust is open.
                    FrmTimeAdjust window = Application.OpenForms.OfType<FrmTimeAdjust>().Single();
                    // SingleOrDefault is null both before the window's worker has listed the rule
                    // and after the deletion has removed it.
                    DataRow row = ((DataTable)source.GetValue(window)).Select("AccountID = '8001' AND TimeTo = '1415'").SingleOrDefault();
                    if (listed == null && row != null)
                    {
                        // On the first sighting the account name and indicator are recorded, the
                        // deletion is sent, and the tick returns so that removal is looked for on
                        // later ticks.
                        listed = string.Join("|", row["AccountName"], row["Indicator"]);
                        // What the window's 删除 sends for the row.
                        callBack.ReqSetTimeRight("8001", (int)row["TimeRightID"], "1415", "", IntPtr.Zero, 0, '0', "0000", '1');
                        return;
                    }
                    // deleted is true only when the row was seen earlier and is now gone.
                    deleted = listed != null && row == null;
                    if (deleted || ++ticks == 10)
                    {
                        timer.Stop();
                        // Closing the window ends its modal loop, which lets the menu click below
                        // return.
                        window.Close();
                    }
                };
                timer.Start();
                try
                {
                    // The plug-in menu's first item opens the rule window modally; this call
                    // blocks while the timer does the checks.
                    funds.toolStripMenuItem.DropDownItems[0].PerformClick();
                }
                finally
                {
                    lock (PluginManager.Plugins) PluginManager.Plugins.AllPlugins.Remove(funds.PlugInName);
                }
            }
            // The indicator is the text shown for a detail with adjustPosition '1' and no
            // precondition.
            Assert.Equal("模拟账户一|当【无预先条件】时，全部清仓", listed);
            Assert.True(deleted);
            // After the deletion's echo, the store no longer holds a rule under 80011415.
            Assert.False(callBack.RequestQryTimeRight().ContainsKey("80011415"));
        }

        [Fact]
        public void RuleWithoutTimeOrProductIsRefusedAndAValidRuleIsStoredWithItsConditions()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001");
            // The baseline count is what the two refusals must leave unchanged.
            int stored = callBack.RequestQryTimeRight().Count;
            using (FrmTimeAdjustAdd dialog = new FrmTimeAdjustAdd(callBack, DataMemory.InvestorInfos, callBack.RequestInstorment()))
            {
                dialog.Show();
                Button confirm = Ui.Find<Button>(dialog, "btnConfirm");
                // With an account chosen but no time, the missing time is the first thing
                // reported.
                Ui.Find<ComboBox>(dialog, "cbSubAccount").SelectedValue = "8001";
                Assert.Equal(new[] { "请设置调仓时间！" }, Ui.Messages(() => confirm.PerformClick()));

                // With a time set but no product, the product is reported next; after a delivery,
                // the count shows neither refusal stored a rule.
                Ui.Find<TextBox>(dialog, "txtTimeTo").Text = "1430";
                Assert.Equal(new[] { "请选择品种！" }, Ui.Messages(() => confirm.PerformClick()));
                Ui.Delivered(server);
                Assert.Equal(stored, callBack.RequestQryTimeRight().Count);

                CheckedListBox products = Ui.Find<CheckedListBox>(dialog, "clbProducts");
                // FindStringExact finds the index of cu in the product list so that it can be
                // checked.
                products.SetItemChecked(products.FindStringExact("cu"), true);
                // 风险度 (a percent parameter) from 50% to 80%: adjust the position down to 风险度 30%.
                Ui.Find<ComboBox>(dialog, "cbFundRiskParam").SelectedValue = 2;
                // The begin and end values are entered in percent and shown that way in the
                // indicator.
                Ui.Find<TextBox>(dialog, "txtBeginValue").Text = "50";
                Ui.Find<TextBox>(dialog, "txtEndValue").Text = "80";
                Ui.Find<ComboBox>(dialog, "cbAdjustPosition").SelectedValue = '2';
                Ui.Find<ComboBox>(dialog, "cbResultParam").SelectedValue = '0';
                Ui.Find<TextBox>(dialog, "txtParamValue").Text = "30";
                // btnAddDetail turns the condition fields into one detail and writes its indicator
                // text into rtbIndicator.
                Ui.Find<Button>(dialog, "btnAddDetail").PerformClick();
                Assert.Equal("当【风险度】大于等于 50% 且 小于等于 80% 时，仓位调整 到 【风险度】小于等于 30%", Ui.Find<RichTextBox>(dialog, "rtbIndicator").Text);

                // With time, product and detail all present, confirm passes every check and closes
                // with OK.
                confirm.PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Ui.Delivered(server);
            // The rule is stored under 8001 followed by 1430.
            KNSubTimeRightField rule = callBack.RequestQryTimeRight()["80011430"];
            Kn_SubTimeRightDetailDefine d = rule.timeRightDetail.Single();
            // The percents arrive as fractions, with 50, 80 and 30 becoming 0.5, 0.8 and 0.3,
            // beside parameter 2, adjustPosition 2 and result parameter 0; forbidEndTime is 0000.
            Assert.Equal("cu 0000 [2 0.5~0.8 2 0 0.3]", string.Format("{0} {1} [{2} {3}~{4} {5} {6} {7}]", rule.productIDs, rule.forbidEndTime,
                d.preFundRiskParamID, d.beginValue, d.endValue, d.adjustPosition, d.resultParam, d.paramValue));
        }

        [Fact]
        public void BatchAddGivesEachAccountsNewRuleItsOwnNumber()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001", "8002");
            // The batch dialog sends one rule for each checked account, built from the shared
            // time, products and detail.
            using (FrmTimeAdjustBatchAdd dialog = new FrmTimeAdjustBatchAdd(callBack, DataMemory.InvestorInfos, callBack.RequestInstorment()))
            {
                dialog.Show();
                CheckedListBox accounts = Ui.Find<CheckedListBox>(dialog, "clbSubAccount");
                // Every listed account is checked, which after the logins above means 8001 and
                // 8002.
                for (int i = 0; i < accounts.Items.Count; i++) accounts.SetItemChecked(i, true);
                Ui.Find<TextBox>(dialog, "txtTimeTo").Text = "1400";
                CheckedListBox products = Ui.Find<CheckedListBox>(dialog, "clbProducts");
                products.SetItemChecked(products.FindStringExact("cu"), true);
                // Only adjustPosition '1' is set before the detail is added, which is enough for a
                // valid rule.
                Ui.Find<ComboBox>(dialog, "cbAdjustPosition").SelectedValue = '1';
                Ui.Find<Button>(dialog, "btnAddDetail").PerformClick();
                Ui.Find<Button>(dialog, "btnConfirm").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Ui.Delivered(server);
            // Both rules share the time 1400, so their keys differ only in the account; the test
            // expects each to have its own timeRightID.
            int first = callBack.RequestQryTimeRight()["80011400"].timeRightID, second = callBack.RequestQryTimeRight()["80021400"].timeRightID;
            Assert.NotEqual(first, second);
        }
    }
}
