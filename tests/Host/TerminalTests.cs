using System.IO;
using System.Linq;
using LanvaRa;
using LorsaTra;
using LorsaTra.Trade;
using Xunit;

namespace Tests.Host
{
    public class TerminalTests
    {
        static CallBack Start(out TradeServer.TradeServer server)
        {
            server = new TradeServer.TradeServer("TradeServer");
            CallBack callBack = new CallBack(server, new BralezaTraceListener(Path.Combine(Path.GetTempPath(), "terminal-test.log")));
            Assert.Equal(0, server.Login("8001", "111111"));
            for (int i = 0; i < 4; i++) server.Tick();
            return callBack;
        }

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

            int filled = callBack.ReqNormalOrderInsert("8001", "rb2705", '0', "0", 2, ask, "1", '0', 0);

            Assert.Equal(TThostFtdcOrderStatusType.THOST_FTDC_OST_AllTraded, Order(filled).OrderField.OrderStatus);
            lock (DataMemory.TradeDetailInfos)
                Assert.Contains(DataMemory.TradeDetailInfos.Values, t => t.TradeField.OrderSysID == Order(filled).OrderField.OrderSysID && t.TradeField.Volume == 2);
            int today, open = 0, closeToday = 0, close = 0;
            Assert.Equal(2, server.PositionVolume("8001", "rb2705", '0', out today));
            callBack.AccountInvestorOffset("8001", '1', '1', "rb2705", ask, ref open, ref closeToday, ref close);
            Assert.Equal(2, closeToday);
        }

        [Fact]
        public void CancelThroughTheCallBackTakesAWorkingOrderOffAndAnAccountNotLoggedInIsDisconnected()
        {
            TradeServer.TradeServer server;
            CallBack callBack = Start(out server);
            double bid = callBack.getPriceFromMarketData("m2705", '0');

            int working = callBack.ReqNormalOrderInsert("8001", "m2705", '0', "0", 1, bid - 10, "1", '0', 0);
            Assert.Equal(TThostFtdcOrderStatusType.COMBlank, Order(working).OrderField.OrderStatus);
            callBack.ReqCancelOrderAction("8001", Order(working).OrderField.OrderSysID, "DCE");
            Assert.Equal(TThostFtdcOrderStatusType.THOST_FTDC_OST_Canceled, Order(working).OrderField.OrderStatus);
            Assert.Equal((int)LinkStatus.LinkDisConnect, callBack.GetAccountStatus("8002"));
        }
    }
}
