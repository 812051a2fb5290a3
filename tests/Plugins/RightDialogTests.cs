using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using Xunit;
using ZalnoVan;

namespace Tests.Plugins
{
    /// <summary>
    /// 005's right dialogs: their own checks refuse empty or out-of-range values before anything
    /// is sent, and a valid right goes to the server once per account.
    /// </summary>
    [Collection("Plugins")]
    public class RightDialogTests
    {
        [Fact]
        public void RightsGridFillsFromTheStoreAndFollowsPushedRecords()
        {
            FakeCallBack callBack = new FakeCallBack();
            callBack.TradeRights.Add("8001", new KNSubTradeRightField { account = "8001", forbidOpen = '0', tradeTime = "09:00-15:00", action = '0' });
            using (FrmMain form = new FrmMain())
            {
                form.Initialize(callBack);
                foreach (CThostFtdcInvestorField investor in Ui.Investors().Values)
                    form.PushData(KNApiEnumMsgType.KN_CAPILA_LOGOIN_FRIST, investor);
                form.Show();
                DataTable rows = (DataTable)typeof(FrmMain).GetField("dtBuySell", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal("8001|模拟账户一|0|09:00-15:00", string.Join("|", rows.Rows[0].ItemArray));

                form.PushData(KNApiEnumMsgType.KN_RECEIVE_QRYSUBTRADERIGHT, new KNSubTradeRightField { account = "8002", forbidOpen = '1', tradeTime = "09:00-11:30", action = '0' });
                form.PushData(KNApiEnumMsgType.KN_RECEIVE_QRYSUBTRADERIGHT, new KNSubTradeRightField { account = "8001", forbidOpen = '0', tradeTime = "09:00-15:00", action = '1' });
                // The worker applies pushes every 100 ms through Invoke, which needs this thread's
                // messages pumped.
                for (int i = 0; i < 20 && (rows.Rows.Count != 1 || (string)rows.Rows[0][0] != "8002"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal("8002|模拟账户二|1|09:00-11:30", string.Join("|", rows.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
            }
        }

        [Fact]
        public void BasicRightEditLoadsTheRightAndRefusesAnEndBeforeTheStart()
        {
            FakeCallBack callBack = new FakeCallBack();
            Dictionary<string, KNSubTradeRightField> rights = new Dictionary<string, KNSubTradeRightField>
            {
                { "8001", new KNSubTradeRightField { account = "8001", forbidOpen = '1', tradeTime = "09:00-11:30" } }
            };
            using (BuySellJurisShow dialog = new BuySellJurisShow(rights, "8001", callBack, Ui.Investors()))
            {
                dialog.Show();
                DateTimePicker begin = Ui.Find<DateTimePicker>(dialog, "dtpBegin");
                DateTimePicker end = Ui.Find<DateTimePicker>(dialog, "dtpEnd");
                Assert.True(Ui.Find<RadioButton>(dialog, "rbForbid").Checked);
                Assert.Equal("11:30", end.Value.ToString("HH:mm"));

                end.Value = DateTime.Today.AddHours(8);
                Assert.Equal(new[] { "交易结束时间必须大于开始时间！" }, Ui.Messages(() => Ui.Find<Button>(dialog, "btnConfirm").PerformClick()));
                Assert.Empty(callBack.Requests);

                end.Value = DateTime.Today.AddHours(15);
                Ui.Find<RadioButton>(dialog, "rbAllow").Checked = true;
                Ui.Find<Button>(dialog, "btnConfirm").PerformClick();
                Assert.Equal(new[] { "8001 0 09:00-15:00 0" }, callBack.Requests);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void FundRightAddRefusesMissingAccountAndBadValueThenSendsAPercentAsAFractionPerAccount()
        {
            FakeCallBack callBack = new FakeCallBack();
            using (AddsFundsJurisShow dialog = new AddsFundsJurisShow(callBack, Ui.Investors()))
            {
                dialog.Show();
                Button confirm = Ui.Find<Button>(dialog, "btnConfirm");
                TextBox value = Ui.Find<TextBox>(dialog, "txtValue");
                value.Text = "80";
                Assert.Equal(new[] { "请设置分账户！" }, Ui.Messages(() => confirm.PerformClick()));

                Ui.Find<CheckBox>(dialog, "cbSelectAll").Checked = true;
                value.Text = "";
                Assert.Equal(new[] { "参数值请设置数值类型！" }, Ui.Messages(() => confirm.PerformClick()));
                value.Text = "200000000000";
                Assert.Equal(new[] { "参数值过大或过小！" }, Ui.Messages(() => confirm.PerformClick()));
                Assert.Empty(callBack.Requests);

                value.Text = "80";
                confirm.PerformClick();
                Assert.Equal(new[] { "8001 1 0 0.8 0 0 0", "8002 1 0 0.8 0 0 0" }, callBack.Requests);
            }
        }

        [Fact]
        public void VolumeRightRefusesANegativeCountAndAFailedSendKeepsTheDialogOpen()
        {
            FakeCallBack callBack = new FakeCallBack { Result = -100 };
            Dictionary<string, KNVolumeRightField> rights = new Dictionary<string, KNVolumeRightField>
            {
                { "8001cu", new KNVolumeRightField { account = "8001", product_id = "cu", orderOpenVolume = 10 } }
            };
            using (TradeCountJurisShow dialog = new TradeCountJurisShow(rights, "8001", callBack, "cu", Ui.Investors(), Ui.Instruments()))
            {
                dialog.Show();
                Button confirm = Ui.Find<Button>(dialog, "btnConfirm");
                Ui.Find<TextBox>(dialog, "txtCancelCount").Text = "-1";
                Assert.Equal(new[] { "撤单笔数数值必须大于等于0！" }, Ui.Messages(() => confirm.PerformClick()));
                Assert.Empty(callBack.Requests);

                Ui.Find<TextBox>(dialog, "txtCancelCount").Text = "3";
                Assert.Equal(new[] { "操作失败，此账户已断开!" }, Ui.Messages(() => confirm.PerformClick()));
                Assert.Equal(new[] { "8001 cu 10 3 0 0 0 0" }, callBack.Requests);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            }
        }
    }
}
