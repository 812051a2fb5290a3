using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KN_Common.Kn_EntityClass;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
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
        public void FundsMenuListsTheStoredRulesAndAPushedDeleteRemovesTheRow()
        {
            KNSubTimeRightField rule = new KNSubTimeRightField
            {
                timeRightID = 3, subAccount = "8001", arrivalTime = "1430", productIDs = "", forbidOpen = '0', forbidEndTime = "0000", action = '0',
                timeRightDetailCount = 1, timeRightDetail = new[] { new Kn_SubTimeRightDetailDefine { preFundRiskParamID = 0, adjustPosition = '1' } }
            };
            FakeCallBack callBack = new FakeCallBack();
            callBack.TimeRights.Add("80011430", rule);
            CusFunds funds = new CusFunds();
            funds.Initialize(callBack);
            funds.PushData(KNApiEnumMsgType.InvestorInfo_Res, Ui.Investors()["8001"]);

            string listed = null;
            int afterDelete = -1;
            FieldInfo source = typeof(FrmTimeAdjust).GetField("_DtSource", BindingFlags.Instance | BindingFlags.NonPublic);
            // The window is modal, so it is read and closed from a timer while it is open; its
            // worker applies rules every 100 ms.
            using (Timer timer = new Timer { Interval = 400 })
            {
                timer.Tick += (s, e) =>
                {
                    FrmTimeAdjust window = Application.OpenForms.OfType<FrmTimeAdjust>().Single();
                    DataTable rows = (DataTable)source.GetValue(window);
                    if (listed == null)
                    {
                        listed = string.Join("|", rows.Rows[0]["AccountName"], rows.Rows[0]["TimeTo"], rows.Rows[0]["Indicator"]);
                        rule.action = '1';
                        funds.PushData(KNApiEnumMsgType.KNTimeRight_Res, rule);
                        return;
                    }
                    afterDelete = rows.Rows.Count;
                    timer.Stop();
                    window.Close();
                };
                timer.Start();
                funds.toolStripMenuItem.DropDownItems[0].PerformClick();
            }
            Assert.Equal("模拟账户一|1430|当【无预先条件】时，全部清仓", listed);
            Assert.Equal(0, afterDelete);
        }

        [Fact]
        public void RuleWithoutTimeOrProductIsRefusedAndAValidRuleSendsItsConditions()
        {
            FakeCallBack callBack = new FakeCallBack();
            using (FrmTimeAdjustAdd dialog = new FrmTimeAdjustAdd(callBack, Ui.Investors(), Ui.Instruments()))
            {
                dialog.Show();
                Button confirm = Ui.Find<Button>(dialog, "btnConfirm");
                Ui.Find<ComboBox>(dialog, "cbSubAccount").SelectedValue = "8001";
                Assert.Equal(new[] { "请设置调仓时间！" }, Ui.Messages(() => confirm.PerformClick()));

                Ui.Find<TextBox>(dialog, "txtTimeTo").Text = "1430";
                Assert.Equal(new[] { "请选择品种！" }, Ui.Messages(() => confirm.PerformClick()));
                Assert.Empty(callBack.Requests);

                CheckedListBox products = Ui.Find<CheckedListBox>(dialog, "clbProducts");
                products.SetItemChecked(products.FindStringExact("cu"), true);
                // 风险度 (a percent parameter) from 50% to 80%: adjust the position down to 风险度 30%.
                Ui.Find<ComboBox>(dialog, "cbFundRiskParam").SelectedValue = 1;
                Ui.Find<TextBox>(dialog, "txtBeginValue").Text = "50";
                Ui.Find<TextBox>(dialog, "txtEndValue").Text = "80";
                Ui.Find<ComboBox>(dialog, "cbAdjustPosition").SelectedValue = '2';
                Ui.Find<ComboBox>(dialog, "cbResultParam").SelectedValue = '0';
                Ui.Find<TextBox>(dialog, "txtParamValue").Text = "30";
                Ui.Find<Button>(dialog, "btnAddDetail").PerformClick();
                Assert.Equal("当【风险度】大于等于 50% 且 小于等于 80% 时，仓位调整 到 【风险度】小于等于 30%", Ui.Find<RichTextBox>(dialog, "rtbIndicator").Text);

                confirm.PerformClick();
                Assert.Equal(new[] { "8001 0 1430 cu 0 0000 0 [1 0.5~0.8 2 0 0.3]" }, callBack.Requests);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }
    }
}
