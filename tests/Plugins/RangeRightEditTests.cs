using System.Windows.Forms;
using LanvaRa;
using Xunit;
using ZalnoVan;

namespace Tests.Plugins
{
    /// <summary>
    /// 005 RangeValueShow (edit) against the host: the rule the server echoes is found under the key the grid row gives.
    /// </summary>
    [Collection("Plugins")]
    public class RangeRightEditTests
    {
        [Fact]
        public void RangeRightEditLoadsTheRuleTheHostStoredFromTheServersEcho()
        {
            TradeServer.TradeServer server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = Ui.Terminal(server, "8001");
            Assert.Equal(0, callBack.ReqSetRangeValueRight("8001", 0, 0, 0, '0', 0.7, '0'));
            Ui.Delivered(server);

            // FrmMain opens the edit with the row's account, "begin~end" and parameter ID.
            using (RangeValueShow form = new RangeValueShow(callBack.RequestQryRangeValueRight(), "8001", "0~0", 0, callBack, DataMemory.InvestorInfos))
            {
                form.Show();
                Assert.Equal("70.000", Ui.Find<TextBox>(form, "txtRiskValue").Text);
            }
        }
    }
}
