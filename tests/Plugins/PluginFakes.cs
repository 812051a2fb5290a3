using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using KN_Common.Kn_EntityClass;
using LanvaRa;
using LorsaTra;
using LorsaTra.Module.Login;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// The plug-in tests show real forms; they run one at a time.
    /// </summary>
    [CollectionDefinition("Plugins", DisableParallelization = true)]
    public class PluginsCollection
    {
    }

    static class Ui
    {
        /// <summary>
        /// A control of the form (or of a panel docked in it) found by its designer name.
        /// </summary>
        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Raises the control's Click event, as a mouse click on a label does.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the action and closes every message box it shows, returning their texts.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texts.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        f.Close();
                    }
                };
                timer.Start();
                action();
                Application.DoEvents();
            }
            return texts;
        }

        /// <summary>
        /// Waits, answering the windows' invokes meanwhile, until the trading stand-in has delivered every return it has
        /// queued: it delivers in order, so the echo of a right that changes nothing comes after them.
        /// </summary>
        public static void Delivered(TradeServer.TradeServer server)
        {
            object marker = new object();
            bool seen = false;
            Action<object> echo = r => seen |= r == marker;
            server.RtnRight += echo;
            server.SetRight("", marker, '1');
            for (int i = 0; i < 500 && !seen; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            server.RtnRight -= echo;
        }

        /// <summary>
        /// Subscribes every instrument, as the market-data plug-in does with its groups at start, replays the ticks and
        /// waits for their delivery.
        /// </summary>
        public static void Quotes(CallBack callBack, TradeServer.TradeServer server, int ticks)
        {
            callBack.SubscribeMarketData("rb2705;cu2702;m2705;IF2701;", 4);
            for (int i = 0; i < ticks; i++) server.Tick();
            Delivered(server);
        }

        public static Dictionary<string, CThostFtdcInvestorField> Investors()
        {
            return new Dictionary<string, CThostFtdcInvestorField>
            {
                { "8001", new CThostFtdcInvestorField { InvestorID = "8001", InvestorName = "模拟账户一" } },
                { "8002", new CThostFtdcInvestorField { InvestorID = "8002", InvestorName = "模拟账户二" } }
            };
        }

        public static Dictionary<string, CThostFtdcInstrumentField> Instruments()
        {
            return new Dictionary<string, CThostFtdcInstrumentField>
            {
                { "cu2601", new CThostFtdcInstrumentField { InstrumentID = "cu2601", ProductID = "cu", ExchangeID = "SHFE", ProductClass = (TThostFtdcProductClassType)'1' } },
                { "rb2601", new CThostFtdcInstrumentField { InstrumentID = "rb2601", ProductID = "rb", ExchangeID = "SHFE", ProductClass = (TThostFtdcProductClassType)'1' } }
            };
        }

        /// <summary>
        /// One fund risk parameter (ID 1, shown in percent) usable for fund and range rules.
        /// </summary>
        public static Dictionary<string, KNFundRiskParamField> RiskParams()
        {
            return new Dictionary<string, KNFundRiskParamField>
            {
                { "1", new KNFundRiskParamField { fundRiskParamID = 1, fundRiskParamName = "风险度", canForFund = '1', canForRange = '1', displayPercent = '1', description = "权益占用比例" } }
            };
        }
    }

    /// <summary>
    /// The host's callback as the plug-ins see it: requests are recorded as text, the result of
    /// each set request is Result.
    /// </summary>
    class FakeCallBack : ITradeConfigBack, IModuleRightCallBack, IFundsCallBack
    {
        public readonly List<string> Requests = new List<string>();
        public readonly List<object> Broadcasts = new List<object>();
        public int Result = 0;

        public void RequestSubscriptionData(KNApiEnumMsgType msgID, IPlugIn plugin) { }
        public void RequestSubscriptionData(KNApiEnumMsgType msgID, object data, string plugInName) { Broadcasts.Add(msgID); Broadcasts.Add(data); Broadcasts.Add(plugInName); }
        public int GetAccountStatus(string account) { return 0; }
        public void KNLogsWrite(LogEnum type, DateTime time, string account, string text) { }
        public DateTime GetExchangeTime() { return DateTime.Now; }
        public MainAccountInfo GetMainAccountInfos() { return new MainAccountInfo { MainAccount = "main" }; }

        public Dictionary<int, bool> RequestMonitorRight() { return new Dictionary<int, bool> { { 1, true } }; }
        public Dictionary<string, CThostFtdcInstrumentField> RequestInstorment() { return Ui.Instruments(); }
        public Dictionary<string, KNFundRightField> RequestKnFundRightFields() { return new Dictionary<string, KNFundRightField>(); }
        public Dictionary<string, KNVolumeRightField> RequestKnVolumeRightFields() { return new Dictionary<string, KNVolumeRightField>(); }
        public Dictionary<string, KNSubProductField> RequestKnSubProductFields() { return new Dictionary<string, KNSubProductField>(); }
        public readonly Dictionary<string, KNSubTradeRightField> TradeRights = new Dictionary<string, KNSubTradeRightField>();
        public Dictionary<string, KNSubTradeRightField> RequestKnSubTradeRightFields() { return new Dictionary<string, KNSubTradeRightField>(TradeRights); }
        public Dictionary<string, KNSubRangeValueRightField> RequestKnSubRangeValueRights() { return new Dictionary<string, KNSubRangeValueRightField>(); }
        public Dictionary<string, KNFundRiskParamField> RequestQryFundRiskParam() { return Ui.RiskParams(); }
        public Dictionary<string, KNSubTradeRightField> RequestQrySubTradeRight() { return new Dictionary<string, KNSubTradeRightField>(); }
        public Dictionary<string, KNFundRightField> RequestQryFundRight() { return new Dictionary<string, KNFundRightField>(); }
        public Dictionary<string, KNVolumeRightField> RequestQryVolumeRight() { return new Dictionary<string, KNVolumeRightField>(); }
        public Dictionary<string, KNSubProductField> RequestQryProductRight() { return new Dictionary<string, KNSubProductField>(); }
        public Dictionary<string, KNSubRangeValueRightField> RequestQryRangeValueRight() { return new Dictionary<string, KNSubRangeValueRightField>(); }
        public readonly Dictionary<string, KNSubTimeRightField> TimeRights = new Dictionary<string, KNSubTimeRightField>();
        public Dictionary<string, KNSubTimeRightField> RequestQryTimeRight() { return new Dictionary<string, KNSubTimeRightField>(TimeRights); }

        int Record(string request) { Requests.Add(request); return Result; }
        public int ReqSetSubTradeRight(string account, char forbidOpen, string tradeTime, char action) { return Record(string.Join(" ", account, forbidOpen, tradeTime, action)); }
        public int ReqSetFundRight(string account, int fundRiskParamID, char lessOrMore, double paramValue, char forbidOpen, char adjustPosition, char action) { return Record(string.Join(" ", account, fundRiskParamID, lessOrMore, paramValue, forbidOpen, adjustPosition, action)); }
        public int ReqSetVolumeRight(string account, string productID, int orderOpenVolume, int cancelCount, int positionNetVolume, int positionTotalVolume, int onceOpenVolume, char action) { return Record(string.Join(" ", account, productID, orderOpenVolume, cancelCount, positionNetVolume, positionTotalVolume, onceOpenVolume, action)); }
        public int ReqSetSubProductRight(string account, string productID, char instrumentType, char action) { return Record(string.Join(" ", account, productID, instrumentType, action)); }
        public int ReqSetRangeValueRight(string account, int fundRiskParamID, double beginValue, double endValue, char resultParam, double value, char action) { return Record(string.Join(" ", account, fundRiskParamID, beginValue, endValue, resultParam, value, action)); }

        /// <summary>
        /// The details are read back from the pointer as the host's callback reads them.
        /// </summary>
        public int ReqSetTimeRight(string account, int timeRightID, string timeTo, string products, IntPtr details, int detailCount, char forbid, string forbidEndTime, char action)
        {
            int size = Marshal.SizeOf(typeof(Kn_SubTimeRightDetailDefine));
            string text = string.Join(" ", account, timeRightID, timeTo, products, forbid, forbidEndTime, action);
            for (int i = 0; i < detailCount; i++)
            {
                Kn_SubTimeRightDetailDefine d = (Kn_SubTimeRightDetailDefine)Marshal.PtrToStructure(new IntPtr(details.ToInt64() + i * size), typeof(Kn_SubTimeRightDetailDefine));
                text += string.Format(" [{0} {1}~{2} {3} {4} {5}]", d.preFundRiskParamID, d.beginValue, d.endValue, d.adjustPosition, d.resultParam, d.paramValue);
            }
            return Record(text);
        }
    }
}
