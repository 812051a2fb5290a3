/*
 * Checks DataMemory's routing with a FrmMain registered in the shared plug-in list. That is why
 * the class joins the Plugins collection, and why it removes the plug-in and its extra stored
 * investor in finally.
 */
using System.Collections;
using System.Reflection;
using BralezaPlugInManages.PlugInManages;
using LanvaRa;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using Xunit;
using ZalnoVan;

namespace Tests.Host
{
    /// <summary>
    /// DataMemory routes through the plug-in manager: a push reaches a registered plug-in only for the messages its
    /// Subscription() lists, under DataMemory's own message names; a replay request sends the stored records.
    /// </summary>
    [Collection("Plugins")]
    public class DataMemoryTests
    {
        [Fact]
        public void PushReachesOnlySubscribedPlugInAndReplaySendsTheStore()
        {
            using (FrmMain rights = new FrmMain())
            {
                // The rights plug-in buffers every message its switch does not handle, while it has a window.
                System.IntPtr handle = rights.Handle;
                // The private buffer is read by reflection, so the test can count what reached the
                // plug-in without being handled.
                ICollection buffer = (ICollection)typeof(FrmMain).GetField("_BufferData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rights);
                // Plugins is locked around every change to it, here and in the clean-up.
                lock (PluginManager.Plugins)
                {
                    PluginManager.Plugins.Add(rights);
                }
                try
                {
                    DataMemory.PushData(KNApiEnumMsgType.InvestorInfo_Res, new CThostFtdcInvestorField { InvestorID = "8001", InvestorName = "模拟账户一" });
                    Assert.Equal("模拟账户一", rights.Investors["8001"].InvestorName);

                    // Neither of these two pushes leaves anything in the buffer. The trade-rights
                    // push that follows leaves exactly one entry.
                    DataMemory.PushData(KNApiEnumMsgType.QryMarket_Res, new sMarketField());
                    DataMemory.PushData(KNApiEnumMsgType.UserLogInfo_Res, new CThostFtdcRspUserLoginField { UserID = "8001" });
                    Assert.Empty(buffer);
                    DataMemory.PushData(KNApiEnumMsgType.KNTradeRight_Res, new KNSubTradeRightField { account = "8001", forbidOpen = '0', tradeTime = "09:00-15:00", action = '0' });
                    Assert.Single(buffer);

                    // 8002 is put into the store directly, not pushed, so only the replay request
                    // can bring it to the plug-in.
                    lock (DataMemory.InvestorInfos)
                    {
                        DataMemory.InvestorInfos["8002"] = new CThostFtdcInvestorField { InvestorID = "8002", InvestorName = "模拟账户二" };
                    }
                    DataMemory.RequestSubscriptionData(KNApiEnumMsgType.KN_CAPILA_LOGOIN_FRIST, rights);
                    Assert.Equal("模拟账户二", rights.Investors["8002"].InvestorName);
                }
                finally
                {
                    // Removal goes by PlugInName through AllPlugins, and 8002 leaves the shared
                    // store, so later tests in the collection find both as before.
                    lock (PluginManager.Plugins)
                    {
                        PluginManager.Plugins.AllPlugins.Remove(rights.PlugInName);
                    }
                    lock (DataMemory.InvestorInfos)
                    {
                        DataMemory.InvestorInfos.Remove("8002");
                    }
                }
            }
        }
    }
}
