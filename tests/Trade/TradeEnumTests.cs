using LorsaTra.Trade;
using Xunit;

namespace Tests.Trade
{
    public class TradeEnumTests
    {
        /// <summary>
        /// The position plug-in switches on HedgeFlag.ToString() ("Speculation"/"Arbitrage"/"Hedge") and hands
        /// Direction.ToString() to get_BuyOrSell ("Buy"/"Sell"); the CTP-style aliases carry the same values and must
        /// still print the short names. An order status without a name prints its number ("100").
        /// </summary>
        [Fact]
        public void AliasedValuesPrintTheNamesTheCallersCompare()
        {
            Assert.Equal("Speculation", TThostFtdcHedgeFlagType.Speculation.ToString());
            Assert.Equal("Arbitrage", TThostFtdcHedgeFlagType.THOST_FTDC_HF_Arbitrage.ToString());
            Assert.Equal("Hedge", TThostFtdcHedgeFlagType.THOST_FTDC_HF_Hedge.ToString());
            Assert.Equal("Buy", TThostFtdcDirectionType.THOST_FTDC_D_Buy.ToString());
            Assert.Equal("Sell", TThostFtdcDirectionType.THOST_FTDC_D_Sell.ToString());
            Assert.Equal("100", ((TThostFtdcOrderStatusType)100).ToString());
        }
    }
}
