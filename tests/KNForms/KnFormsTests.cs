/*
 * Drives the sub-account timed-rule forms, the column style form and the column header dialog
 * through their controls. Each test checks what the forms stored by querying the server back
 * through Kn_DataExApi. Controls are found by name with Ui.Find. Private grids and the batch
 * form's Load handler are reached by reflection. Every wait pumps messages with
 * Application.DoEvents while polling its condition for up to 10 seconds. Tests that send requests
 * through the queue end with Drain before their form is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using KN_Common;
using KN_FormModel;
using KN_ObjectController;
using Tests.Plugins;
using Xunit;

namespace Tests.KNForms
{
    /// <summary>
    /// 010's forms against the management server stand-in (tests/KN's fixture).
    /// </summary>
    [Collection("KnServer")]
    public class KnFormsTests
    {
        [Fact]
        public void TimedRuleForOneSubAccountIsStoredWithItsConditions()
        {
            using (Kn_SubTimeRightForm form = new Kn_SubTimeRightForm("Kn_SubTimeRight", "insert", "", Query("Kn_SubTimeRight.Select", null), new List<string>()))
            {
                Open(form);
                Ui.Find<ComboBox>(form, "cb_SubAccount").SelectedValue = "S003";
                // 13:00 to 13:30 is stored as ArrivalTime 1300 and ForbidEndTime 1330, the values
                // WaitForDetails matches below.
                SetWindow(form, 13, 0, 13, 30);
                // 风险度 from 50 to 80: adjust until 风险度 is at most 30%; from 81 to 100: close all.
                AddCondition(form, 1, "50", "80", "2", "30");
                AddCondition(form, 1, "81", "100", "1", "");
                Assert.Equal(new[] { "当【风险度】大于等于【50】，且小于等于【80】时，按比例调仓，直到【风险度】小于等于【30%】", "当【风险度】大于等于【81】，且小于等于【100】时，全部平仓" },
                    Ui.Find<RichTextBox>(form, "txt_Show").Lines);

                // The click does not wait for the save to finish, so the details are polled until
                // both condition rows are present.
                Ui.Find<Button>(form, "btn_OK").PerformClick();
                DataTable details = WaitForDetails("S003", "1300", "1330", 2);
                // The 30 typed for the first condition is stored as ParamValue 0.3. The second
                // condition's empty value is stored as 0. ResultParam is 0 in both rows.
                Assert.Equal(new[] { "1 50 80 2 0 0.3", "1 81 100 1 0 0" }, details.Rows.Cast<DataRow>()
                    .Select(r => string.Join(" ", r["PreFundRiskParamID"], r["BeginValue"], r["EndValue"], r["AdjustPosition"], r["ResultParam"], r["ParamValue"])).ToArray());
                Drain();
            }
        }

        [Fact]
        public void BatchAddStoresTheRuleForEveryCheckedSubAccount()
        {
            using (Kn_SubTimeRightFormSome form = new Kn_SubTimeRightFormSome("Kn_SubTimeRight", "someInsert", "", Query("Kn_SubTimeRight.Select", null), new List<string>()))
            {
                // The batch form is never shown. Its Load is run directly, and buttons are clicked
                // with Press rather than PerformClick.
                LoadBatchForm(form);
                Ui.Find<ComboBox>(form, "cb_FundAccount").SelectedValue = "F001";
                GridView subAccounts = Grid(form, "gv_SubAccount");
                // The sub-account grid fills only after F001 is picked, so the test waits for its
                // two rows before checking both.
                WaitFor(() => subAccounts.RowCount == 2);
                subAccounts.SetRowCellValue(0, "CheckMarkSelection", true);
                subAccounts.SetRowCellValue(1, "CheckMarkSelection", true);
                SetWindow(form, 9, 0, 9, 15);
                AddCondition(form, 2, "1000", "5000", "1", "");

                Press(form, "btn_OK");
                // One click stores a separate rule for each checked sub-account. Each is found by
                // the 0900 to 0915 window set above.
                foreach (string subAccount in new[] { "S001", "S002" })
                {
                    DataTable details = WaitForDetails(subAccount, "0900", "0915", 1);
                    Assert.Equal("2 1000 5000 1", string.Join(" ", details.Rows[0]["PreFundRiskParamID"], details.Rows[0]["BeginValue"], details.Rows[0]["EndValue"], details.Rows[0]["AdjustPosition"]));
                }
                Drain();
            }
        }

        [Fact]
        public void BatchFormOpensWithEveryProductAndSubAccountListed()
        {
            using (Kn_SubTimeRightFormSome form = new Kn_SubTimeRightFormSome("Kn_SubTimeRight", "someInsert", "", Query("Kn_SubTimeRight.Select", null), new List<string>()))
            {
                LoadBatchForm(form);
                // the blank exchange and fund account choices list every product and sub-account
                Drain();
                Assert.Equal(6, Grid(form, "gv_ProductAll").RowCount);
                Assert.Equal(3, Grid(form, "gv_SubAccount").RowCount);
                Assert.Equal("无条件：", Ui.Find<Label>(form, "lblTipMsg").Text);
            }
        }

        [Fact]
        public void EmptyOrOutOfRangeValueAndStartAfterEndAreRefused()
        {
            using (Kn_SubTimeRightForm form = new Kn_SubTimeRightForm("Kn_SubTimeRight", "insert", "", Query("Kn_SubTimeRight.Select", null), new List<string>()))
            {
                Open(form);
                Ui.Find<ComboBox>(form, "cb_SubAccount").SelectedValue = "S002";
                // An empty end value and one beyond the allowed range each give exactly one
                // message. Neither adds a line to txt_Show, as the next assertion checks.
                Assert.Equal(new[] { "结束值必须是数字!" }, Ui.Messages(() => AddCondition(form, 1, "50", "", "1", "")));
                Assert.Equal(new[] { "数值超出范围(-100000000000 至 100000000000)!" }, Ui.Messages(() => AddCondition(form, 1, "50", "200000000000", "1", "")));
                Assert.Equal("", Ui.Find<RichTextBox>(form, "txt_Show").Text);

                // 15:00 to 14:00 puts the start after the end, which OK must refuse.
                SetWindow(form, 15, 0, 14, 0);
                Assert.Equal(new[] { "开始时间不能大于结束时间!" }, Ui.Messages(() => Ui.Find<Button>(form, "btn_OK").PerformClick()));
                Assert.True(form.Enabled);
                Drain();
            }
        }

        [Fact]
        public void ColumnStylePresetIsSavedForTheOperator()
        {
            // The style is saved under this operator ID, and both reads below look it up by the
            // same ID.
            Kn_DataMemory._OperID = "styletest";
            using (Kn_ColumnStyle form = new Kn_ColumnStyle())
            {
                form.ShowForm("", "");
                // preset 4: grey and light orange rows, no grid lines
                Ui.Find<ComboBox>(form, "cbStyle").SelectedIndex = 3;
                Assert.Equal(new[] { "保存成功!" }, Ui.Messages(() => Ui.Find<Button>(form, "btnSave").PerformClick()));
                Drain();
            }
            Kn_HeadStyle saved = Kn_DataConstant._OperStyle.GetStyle("styletest", "BRALEZAADMIN").HeadStyle;
            Assert.Equal(new[] { -986896, -8000 }, new[] { saved.OddColor.ToArgb(), saved.EvenColor.ToArgb() });
            Assert.False(saved.ShowGrid);

            // Opened again, the form edits the stored style: saving it untouched keeps it.
            using (Kn_ColumnStyle form = new Kn_ColumnStyle())
            {
                form.ShowForm("", "");
                Assert.Equal(new[] { "保存成功!" }, Ui.Messages(() => Ui.Find<Button>(form, "btnSave").PerformClick()));
                Drain();
            }
            // Read again after a save with no edits, to show that the reopened form loaded the
            // stored preset rather than its default.
            saved = Kn_DataConstant._OperStyle.GetStyle("styletest", "BRALEZAADMIN").HeadStyle;
            Assert.Equal(new[] { -986896, -8000 }, new[] { saved.OddColor.ToArgb(), saved.EvenColor.ToArgb() });
        }

        [Fact]
        public void ColumnHeaderDialogOnATableWithoutColumnsMovesAndConfirms()
        {
            // An empty table, style list and form definition give the dialog no columns. Moving up
            // and showing all must not fail, and OK must still set DialogResult.OK.
            using (Kn_ColumnHeader form = new Kn_ColumnHeader(new DataTable(), new Kn_ListStyles(), new Kn_DataFormDefine()))
            {
                form.Show();
                Ui.Find<Button>(form, "btMoveUp").PerformClick();
                Ui.Find<Button>(form, "btShowAll").PerformClick();
                Ui.Find<Button>(form, "btOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void EditingARuleWhoseProductIsNoLongerListedKeepsItsConditions()
        {
            // S001's rule from 09:30 to 09:45 on cu and zz (a product the server no longer lists), with one condition.
            Execute("Kn_SubTimeRight.InsertRight", new Dictionary<string, string> { { "SubAccount", "S001" }, { "ArrivalTime", "0930" }, { "ProductIDs", "cu;zz" }, { "ForbidOpen", "1" }, { "ForbidEndTime", "0945" } });
            Execute("Kn_SubTimeRight.InsertRightDetail", new Dictionary<string, string> { { "PreFundRiskParamID", "1" }, { "BeginValue", "50" }, { "EndValue", "80" }, { "AdjustPosition", "1" }, { "ResultParam", "0" }, { "ParamValue", "0" } });
            DataTable rights = Query("Kn_SubTimeRight.Select", null);
            DataRow rule = rights.Rows.Cast<DataRow>().Single(r => r["SubAccount"].ToString() == "S001" && r["ArrivalTime"].ToString() == "0930");
            using (Kn_SubTimeRightForm form = new Kn_SubTimeRightForm("Kn_SubTimeRight", "update", "Kn_SubTimeRight.InsertRight", rights, rule, new List<string>()))
            {
                Open(form);
                RichTextBox shown = Ui.Find<RichTextBox>(form, "txt_Show");
                // The conditions arrive after the form opens, so OK is pressed only once txt_Show
                // lists them.
                WaitFor(() => shown.Text != "");
                Ui.Find<Button>(form, "btn_OK").PerformClick();
                // The form is done once the old rule is deleted and the new one and its condition are stored.
                WaitFor(() => form.DialogResult == DialogResult.OK);
                // The same 0930 to 0945 window finds the rewritten rule. Exactly one detail row
                // shows the condition carried over once.
                DataTable details = WaitForDetails("S001", "0930", "0945", 1);
                Assert.Equal("1 50 80 1", string.Join(" ", details.Rows[0]["PreFundRiskParamID"], details.Rows[0]["BeginValue"], details.Rows[0]["EndValue"], details.Rows[0]["AdjustPosition"]));
                Drain();
            }
        }

        /// <summary>
        /// The language is set before Show, so the form builds its texts and messages in Chinese,
        /// which the assertions compare against.
        /// </summary>
        private static void Open(Form form)
        {
            Kn_DataMemory._Config.Language = KN_Language.Chinese;
            form.Show();
            // Show returns before the condition list is filled, so callers can pick a condition
            // only after this wait.
            WaitForConditions(form);
        }

        /// <summary>
        /// Runs Load on the form's handle; oem\config.ico is not beside the test host, and the form keeps its own
        /// icon. Then the condition and fund account lists are bound.
        /// </summary>
        private static void LoadBatchForm(Kn_SubTimeRightFormSome form)
        {
            // Reading Handle creates the form's window handle before Load runs, as Show would have
            // done.
            IntPtr handle = form.Handle;
            typeof(Kn_SubTimeRightFormSome).GetMethod("Kn_SubTimeRightFormSome_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
            WaitForConditions(form);
            // The list's first entry is the blank choice, so more than one item means the fund
            // accounts have arrived.
            WaitFor(() => Ui.Find<ComboBox>(form, "cb_FundAccount").Items.Count > 1);
        }

        private static GridView Grid(Form form, string name)
        {
            // GetField returns null for a wrong name, and the call then fails with an exception
            // rather than returning null.
            return (GridView)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void WaitForConditions(Form form)
        {
            ComboBox condition = Ui.Find<ComboBox>(form, "cb_FundRiskParamID");
            WaitFor(() => condition.Items.Count > 1);
        }

        private static void SetWindow(Form form, int fromHour, int fromMinute, int toHour, int toMinute)
        {
            // The pickers treat a step from minute 40-59 to 0-20 as a wrap to the next hour (and back), so each
            // value is reached through minute 30, whatever the time of day the form started with.
            foreach (var picker in new[] { Tuple.Create("dataTimeArrive", fromHour, fromMinute), Tuple.Create("dataTimeOpen", toHour, toMinute) })
            {
                // For example, if the form starts at 10:50 and the target is 09:15, the picker
                // first goes to 09:30 and then to 09:15. Moving from 30 to 15 crosses no wrap
                // boundary, so the hour stays 9.
                Ui.Find<DateTimePicker>(form, picker.Item1).Value = DateTime.Today.AddHours(picker.Item2).AddMinutes(30);
                Ui.Find<DateTimePicker>(form, picker.Item1).Value = DateTime.Today.AddHours(picker.Item2).AddMinutes(picker.Item3);
            }
        }

        private static void AddCondition(Form form, int fundRiskParamID, string begin, string end, string adjust, string paramValue)
        {
            Ui.Find<ComboBox>(form, "cb_FundRiskParamID").SelectedValue = fundRiskParamID;
            Ui.Find<ComboBox>(form, "cb_AdjustPosition").SelectedValue = adjust;
            Ui.Find<TextBox>(form, "txt_BeginValue").Text = begin;
            Ui.Find<TextBox>(form, "txt_EndValue").Text = end;
            Ui.Find<TextBox>(form, "txt_ParamValue").Text = paramValue;
            // Every field is set before the click, because the Add handler reads and checks them
            // all at once.
            Press(form, "btn_Add");
        }

        /// <summary>
        /// Raises the button's Click (PerformClick needs a shown form).
        /// </summary>
        private static void Press(Form form, string button)
        {
            // OnClick is protected on Control, so it is found by reflection and invoked on the
            // button located by name.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Find<Button>(form, button), new object[] { EventArgs.Empty });
        }

        private static void Execute(string business, Dictionary<string, string> values)
        {
            string errorMsg = string.Empty;
            Kn_DataExApi.PostHttpMessage(business, values, 1, ref errorMsg);
            // Any error text the server call returns through errorMsg fails the test immediately.
            Assert.Equal("", errorMsg);
        }

        private static DataTable Query(string business, Dictionary<string, string> values)
        {
            string errorMsg = string.Empty;
            DataTable dt = Kn_DataExApi.PostHttpMessage(business, values, 0, ref errorMsg);
            Assert.Equal("", errorMsg);
            return dt;
        }

        /// <summary>
        /// The details of the account's rule for the window, once the queue has stored them.
        /// </summary>
        private static DataTable WaitForDetails(string subAccount, string arrivalTime, string forbidEndTime, int count)
        {
            DataTable details = null;
            WaitFor(() =>
            {
                // A rule is matched by sub-account and both ends of its window. Until it exists
                // the wait goes on. Once it does, its TimeRightID selects the details, which must
                // reach exactly count rows.
                DataRow right = Query("Kn_SubTimeRight.Select", null).Rows.Cast<DataRow>().FirstOrDefault(r => r["SubAccount"].ToString() == subAccount
                    && r["ArrivalTime"].ToString() == arrivalTime && r["ForbidEndTime"].ToString() == forbidEndTime);
                if (right == null) return false;
                details = Query("Kn_SubTimeRight.SelectDetail", new Dictionary<string, string> { { "TimeRightID", right["TimeRightID"].ToString() } });
                return details.Rows.Count == count;
            });
            return details;
        }

        /// <summary>
        /// Only records that a reply arrived. Done is volatile, so WaitFor's loop rereads it on
        /// every pass.
        /// </summary>
        private class Sentinel : Kn_IDataSync
        {
            public volatile bool Done;
            public void ReceiveData(string errorMsg, object data, SqlExModule module, int requestID) { Done = true; }
            public bool IsDestroyed() { return false; }
        }

        /// <summary>
        /// Lets the queue deliver every reply still owed to the open form (its receivers Invoke on this
        /// thread), so that no later test finds the queue's one worker waiting on a closed form.
        /// </summary>
        private static void Drain()
        {
            Sentinel sentinel = new Sentinel();
            // The query's result is ignored; only its arrival matters. Since the queue has one
            // worker, that reply comes after every request queued before it.
            KN_ActionQueue.Kn_QueueCore.EnqueueSingle("Kn_SubTimeRight.SelectExchange", null, null, sentinel, SqlExModule.SELECT);
            WaitFor(() => sentinel.Done);
        }

        private static void WaitFor(Func<bool> condition)
        {
            // The condition is tested before any pumping, so a wait that is already satisfied
            // returns at once. A wait that is never satisfied fails through Assert after about 10
            // seconds.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "not reached within 10 s");
                // DoEvents runs pending messages on this thread, including the forms' events and
                // queued Invoke calls, and these are what change the awaited condition.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
