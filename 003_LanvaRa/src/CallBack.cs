/*
 * Connects plugins to the trade server. The constructor subscribes to every server event: each
 * handler writes the record into a DataMemory dictionary under a lock on that dictionary and then
 * pushes it to subscribers, while right records are stored or removed according to their action
 * char. Query methods return copies taken under the same lock. Order, cancel and right requests go
 * to the server, and order-plate calls go to the first plugin that implements IOrderPlate. Code
 * elsewhere that reads or writes these dictionaries has to lock the same dictionary object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using BralezaIPlugIn;
using BralezaIPlugIn.IFactory;
using LorsaTra;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Module.Login;
using LorsaTra.Trade;
using LorsaTra.Trade.KNMessage;
using KN_Common.Kn_EntityClass;
using PlugInManages = BralezaPlugInManages.PlugInManages;

namespace LanvaRa
{
    /// <summary>
    /// 回调对象：每个插件在 Initialize 时得到的同一个对象。取数返回 DataMemory 的副本，订阅交给 DataMemory，
    /// 下单、撤单、权限请求交给交易服务器；服务器的每个事件先存入 DataMemory 再推送给插件。
    /// </summary>
    public class CallBack : ITradeConfigBack, IModuleRightCallBack, IMarketDatasBack, IPositionCallBack, IOrderPlateBack, IFundsCallBack
    {
        readonly TradeServer.TradeServer server;
        readonly TraceListener log;
        /// <summary>
        /// Allocated on the first getOneMarketData call and reused afterwards; each call overwrites
        /// it, so a pointer handed out earlier shows whichever quote was copied last.
        /// </summary>
        IntPtr marketSnapshot = IntPtr.Zero;

        /// <summary>主窗体打开合约组编辑窗时调用。</summary>
        public Action OpenInstrumentGroup;

        public CallBack(TradeServer.TradeServer server, TraceListener log)
        {
            this.server = server;
            this.log = log;
            // Login records are keyed by UserID.
            server.RtnLogin += f => Store(DataMemory.LoginInfo, f.UserID, f, KNApiEnumMsgType.UserLogInfo_Res);
            // Besides storing the investor, this marks the investor's account state true under the
            // AccountState lock.
            server.RtnInvestor += f => { Store(DataMemory.InvestorInfos, f.InvestorID, f, KNApiEnumMsgType.InvestorInfo_Res); lock (DataMemory.AccountState) DataMemory.AccountState[f.InvestorID] = true; };
            server.RtnAccount += f => Store(DataMemory.FundInfos, f.TradingAccountField.AccountID, f, KNApiEnumMsgType.TradingAccount_Res);
            server.RtnInstrument += f => Store(DataMemory.InstrumentsList, f.InstrumentID, f, KNApiEnumMsgType.QryInstrument_Res);
            server.RtnQuote += f => Store(DataMemory.MarketList, f.marketField.InstrumentID, f, KNApiEnumMsgType.QryMarket_Res);
            // Orders are keyed by OrderSysID and pushed as ParkedOrder_Res messages.
            server.RtnOrder += f => Store(DataMemory.OrderInfos, f.OrderField.OrderSysID, f, KNApiEnumMsgType.ParkedOrder_Res);
            server.RtnTrade += f => Store(DataMemory.TradeDetailInfos, f.TradeField.TradeID, f, KNApiEnumMsgType.InvestorTrade_Res);
            // Positions use a key supplied by the server, not one built here.
            server.RtnPosition += (key, f) => Store(DataMemory.PositionInfos, key, f, KNApiEnumMsgType.InvestorPosition_Res);
            server.RtnRight += StoreRight;
            // Keyed by the parameter ID as a decimal string, so ID 12 is stored under "12".
            server.RtnFundRiskParam += f => Store(DataMemory.KnFundRiskParamFields, f.fundRiskParamID.ToString(), f, KNApiEnumMsgType.KN_RECEVICE_QRY_FUNDRISKPARAM);
        }

        /// <summary>
        /// The record is pushed after the lock is released, so the dictionary is not held locked
        /// while subscribers run.
        /// </summary>
        static void Store<T>(Dictionary<string, T> store, string key, T record, KNApiEnumMsgType msgID)
        {
            lock (store)
            {
                store[key] = record;
            }
            DataMemory.PushData(msgID, record);
        }

        /// <summary>
        /// Dispatches on the record's runtime type; each key is built from the same fields as the
        /// matching ReqSet* request, without its prefix, and records of any other type are ignored.
        /// </summary>
        void StoreRight(object record)
        {
            if (record is KNSubTradeRightField)
            {
                KNSubTradeRightField f = (KNSubTradeRightField)record;
                StoreOrRemove(DataMemory.KnSubTradeRightFields, f.account, f, f.action, KNApiEnumMsgType.KNTradeRight_Res);
            }
            else if (record is KNFundRightField)
            {
                KNFundRightField f = (KNFundRightField)record;
                StoreOrRemove(DataMemory.KnFundRightFields, f.account + f.fundRiskParamID + f.lessOrMore, f, f.action, KNApiEnumMsgType.KNFundRight_Res);
            }
            else if (record is KNVolumeRightField)
            {
                KNVolumeRightField f = (KNVolumeRightField)record;
                StoreOrRemove(DataMemory.KnVolumeRightFields, f.account + f.product_id, f, f.action, KNApiEnumMsgType.KNVolumeRight_Res);
            }
            else if (record is KNSubProductField)
            {
                KNSubProductField f = (KNSubProductField)record;
                StoreOrRemove(DataMemory.KnSubProductFields, f.account + f.product_id, f, f.action, KNApiEnumMsgType.KNSubProduct_Res);
            }
            else if (record is KNSubRangeValueRightField)
            {
                KNSubRangeValueRightField f = (KNSubRangeValueRightField)record;
                StoreOrRemove(DataMemory.KnSubRangeValueRights, f.account + f.begin_value + "~" + f.end_value + f.fundRiskParamID, f, f.action, KNApiEnumMsgType.KNRangeValueRight_Res);
            }
            else if (record is KNSubTimeRightField)
            {
                KNSubTimeRightField f = (KNSubTimeRightField)record;
                StoreOrRemove(DataMemory.KnSubTimeRightFields, f.subAccount + f.arrivalTime, f, f.action, KNApiEnumMsgType.KNTimeRight_Res);
            }
        }

        /// <summary>
        /// Action '0' inserts or replaces; any other value removes the key, and removing an absent
        /// key does nothing. The record is then forwarded with the string "null" as the plugin
        /// name, even when it was removed.
        /// </summary>
        static void StoreOrRemove<T>(Dictionary<string, T> store, string key, T record, char action, KNApiEnumMsgType msgID)
        {
            lock (store)
            {
                if (action == '0') store[key] = record; else store.Remove(key);
            }
            DataMemory.RequestSubscriptionData(msgID, record, "null");
        }

        /// <summary>
        /// A shallow copy made under the lock: struct values are copied, so callers can't change
        /// what is stored, but arrays inside them, such as timeRightDetail, are still shared.
        /// </summary>
        static Dictionary<K, T> Copy<K, T>(Dictionary<K, T> store)
        {
            lock (store)
            {
                return new Dictionary<K, T>(store);
            }
        }

        /// <summary>
        /// Finds the first loaded plugin that implements IOrderPlate, in the plugin dictionary's
        /// enumeration order, under the Plugins lock; it yields null when there is none.
        /// </summary>
        static IOrderPlate OrderPlate
        {
            get
            {
                lock (PlugInManages.PluginManager.Plugins)
                {
                    return PlugInManages.PluginManager.Plugins.AllPlugins.Values.Select(p => p.Instance).OfType<IOrderPlate>().FirstOrDefault();
                }
            }
        }

        #region ICallBackBase

        public void RequestSubscriptionData(KNApiEnumMsgType msgID, IPlugIn plugin)
        {
            DataMemory.RequestSubscriptionData(msgID, plugin);
        }

        public void RequestSubscriptionData(KNApiEnumMsgType msgID, object data, string plugInName)
        {
            DataMemory.RequestSubscriptionData(msgID, data, plugInName);
        }

        public int GetAccountStatus(string account)
        {
            // Returns 0 for a logged-in account and −100 otherwise.
            return server.IsLoggedIn(account) ? 0 : (int)LinkStatus.LinkDisConnect;
        }

        public void KNLogsWrite(LogEnum type, DateTime time, string account, string text)
        {
            // 清仓线程与行情线程会同时写：锁住监听器，一次只有一个线程追加日志文件。
            lock (log) log.WriteLine(type + " " + time.ToString("yyyy-MM-dd HH:mm:ss") + " " + account + " " + text);
        }

        public DateTime GetExchangeTime()
        {
            lock (DataMemory.ExchangeTimeValue)
            {
                // Subtracts the first stored offset from local time; with a 5-second offset,
                // 10:00:05 local gives 10:00:00, and with no offset stored local time is returned
                // as is.
                return DataMemory.ExchangeTimeValue.Count == 0 ? DateTime.Now : DateTime.Now - DataMemory.ExchangeTimeValue.Values.First();
            }
        }

        public MainAccountInfo GetMainAccountInfos()
        {
            return DataMemory.MainAccountInfos;
        }

        #endregion

        #region ITrader / IMarket

        public int ReqNormalOrderInsert(string account, string instrumentID, char direction, string offsetFlag, int volume, double price, string hedgeFlag, char priceType, int reserved)
        {
            return server.OrderInsert(account, instrumentID, direction, offsetFlag, volume, price, hedgeFlag, priceType);
        }

        public int ReqNormalOrderInsert(string account, string instrumentID, char direction, TradingAction offsetFlag, int volume, double price, string hedgeFlag, char priceType, int reserved)
        {
            // The enum's char value becomes the offset string: Close gives "1" and CloseToday
            // gives "3".
            return server.OrderInsert(account, instrumentID, direction, ((char)offsetFlag).ToString(), volume, price, hedgeFlag, priceType);
        }

        public int ReqMarketOrderInsert(string account, string instrumentID, char direction, string offsetFlag, int volume, string hedgeFlag)
        {
            // A market order is sent as price 0 with price type '1', the same pair BackHand uses
            // for its market case.
            return server.OrderInsert(account, instrumentID, direction, offsetFlag, volume, 0, hedgeFlag, '1');
        }

        public int ReqCancelOrderAction(string account, string orderSysID, string exchangeID)
        {
            // The server identifies the order to cancel by account and OrderSysID.
            return server.CancelOrder(account, orderSysID);
        }

        public int ClearPosition(string account, int a, int b, int c)
        {
            return server.ClearPosition(account);
        }

        /// <summary>
        /// Missing fund or instrument records leave default structs, so the per-lot margin is 0 and
        /// openVolume is 0. The close volumes come from the opposite side: buying ('0') closes sell
        /// positions ('1'). With 5 lots held and 2 of them today, closeTodayVolume is 2 and
        /// closeVolume is 3.
        /// </summary>
        public void AccountInvestorOffset(string account, char hedgeFlag, char direction, string instrumentID, double price, ref int openVolume, ref int closeTodayVolume, ref int closeVolume)
        {
            CThostFtdcTradingAccountDetailFundField fund;
            CThostFtdcInstrumentField instrument;
            lock (DataMemory.FundInfos) DataMemory.FundInfos.TryGetValue(account, out fund);
            lock (DataMemory.InstrumentsList) DataMemory.InstrumentsList.TryGetValue(instrumentID, out instrument);
            // Example: 3500 × 10 × 0.08 = 2800 per lot; with 10000 available the next line gives
            // (int)3.57 = 3.
            double perLot = price * instrument.VolumeMultiple * (direction == '0' ? instrument.LongMarginRatio : instrument.ShortMarginRatio);
            openVolume = perLot > 0 ? (int)(fund.TradingAccountField.Available / perLot) : 0;
            int today;
            int held = server.PositionVolume(account, instrumentID, direction == '0' ? '1' : '0', out today);
            closeTodayVolume = today;
            closeVolume = held - today;
        }

        public bool PriceIsRight(string instrumentID, double price)
        {
            sMarketField quote;
            lock (DataMemory.MarketList)
            {
                // With no quote for the instrument, any price is accepted.
                if (!DataMemory.MarketList.TryGetValue(instrumentID, out quote)) return true;
            }
            // Both limits are inclusive, so a price exactly at the upper or lower limit passes.
            return price <= quote.marketField.UpperLimitPrice && price >= quote.marketField.LowerLimitPrice;
        }

        /// <summary>最新行情快照，写入一块非托管内存（每次覆盖），插件用 Marshal.PtrToStructure 读取；无行情返回 IntPtr.Zero。</summary>
        public IntPtr getOneMarketData(string instrumentID)
        {
            sMarketField quote;
            lock (DataMemory.MarketList)
            {
                if (!DataMemory.MarketList.TryGetValue(instrumentID, out quote)) return IntPtr.Zero;
                if (marketSnapshot == IntPtr.Zero) marketSnapshot = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(sMarketField)));
                // false because sMarketField's strings are inline fixed buffers, so the previous
                // contents hold nothing that needs releasing.
                Marshal.StructureToPtr(quote, marketSnapshot, false);
                return marketSnapshot;
            }
        }

        /// <summary>'0' 买价, '1' 卖价, 'L' 最新价, 'W' 跌停价, 'U' 涨停价。</summary>
        public double getPriceFromMarketData(string instrumentID, char type)
        {
            sMarketField quote;
            lock (DataMemory.MarketList)
            {
                // Returns 0 when no quote is stored; callers can't tell this apart from a real
                // zero price.
                if (!DataMemory.MarketList.TryGetValue(instrumentID, out quote)) return 0;
            }
            switch (type)
            {
                case '0': return quote.marketField.BidPrice1;
                case '1': return quote.marketField.AskPrice1;
                case 'W': return quote.marketField.LowerLimitPrice;
                case 'U': return quote.marketField.UpperLimitPrice;
                // Any other type char, including 'L', returns the last price.
                default: return quote.marketField.LastPrice;
            }
        }

        public void GetPosition(string account, string instrumentID, string direction, ref int volume, ref char combHedgeFlag)
        {
            int today;
            // Direction "1" asks for the sell side and any other string for the buy side; volume
            // is the total, and the today part is dropped.
            volume = server.PositionVolume(account, instrumentID, direction == "1" ? '1' : '0', out today);
            // Always reported as '1', which TThostFtdcHedgeFlagType names Speculation.
            combHedgeFlag = '1';
        }

        #endregion

        #region 行情、持仓、下单板

        /// <summary>instrumentIDs 以分号分隔；服务器只推送各插件订阅过的合约的行情。</summary>
        public void SubscribeMarketData(string instrumentIDs, int count)
        {
            // Empty pieces are dropped, so "A;;B;" subscribes to A and B only.
            server.SubscribeMarketData(instrumentIDs.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
        }

        public void OpenInstrumentGroupForm()
        {
            if (OpenInstrumentGroup != null) OpenInstrumentGroup();
        }

        public void SetOrderPlate(string instrumentID, char direction, char sourceDirection, char priceFlag, char source)
        {
            IOrderPlate plate = OrderPlate;
            // With no order-plate plugin loaded, these calls do nothing.
            if (plate != null) plate.SetOrderPlate(instrumentID, direction, sourceDirection, priceFlag, source);
        }

        public void SetOrderPlate(string instrumentID, string combHedgeFlag, char offsetFlag, char direction, int volume, char source)
        {
            IOrderPlate plate = OrderPlate;
            if (plate != null) plate.SetOrderPlate(instrumentID, combHedgeFlag, offsetFlag, direction, volume, source);
        }

        public void SetOrderPlateFocus(string focusType)
        {
            IOrderPlate plate = OrderPlate;
            if (plate != null) plate.SetOrderFocus(focusType);
        }

        public void ReqNormalOrderInsertToOrderPlate(string instrumentID, char direction, char priceFlag, string offsetFlag)
        {
            IOrderPlate plate = OrderPlate;
            if (plate != null) plate.ReqNormalOrderInsertToOrderPlate(instrumentID, direction, priceFlag, offsetFlag);
        }

        public void ReqNormalOrderInsertToOrderPlate(string instrumentID, char direction)
        {
            IOrderPlate plate = OrderPlate;
            if (plate != null) plate.ReqNormalOrderInsertToOrderPlate(instrumentID, direction);
        }

        public void SetTempInstrument(string instrumentID, string plugInName)
        {
            // Sends the instrument ID only to the plugin with the given name.
            DataMemory.PushDataToPlugin(KNApiEnumMsgType.enCFUNCPOrderFromMarket, instrumentID, plugInName);
        }

        PlugInConfig allGridStyle;

        public PlugInConfig AllGridStyle
        {
            get { return allGridStyle; }
            // The plate list is copied under the Plugins lock and the style applied outside it, so
            // plugin code does not run while Plugins is locked.
            set
            {
                allGridStyle = value;
                List<IPlate> plates;
                lock (PlugInManages.PluginManager.Plugins)
                {
                    plates = PlugInManages.PluginManager.Plugins.AllPlugins.Values.Select(p => p.Instance).OfType<IPlate>().ToList();
                }
                plates.ForEach(p => p.set_AppiontStyle(value));
            }
        }

        public SystemSetting Setting
        {
            get { return DataMemory.MainSystemSetting; }
        }

        public void CancelUserOrderNotUpperLower(string account)
        {
            // Sends one cancel per working order of the account; the return codes are discarded.
            server.WorkingOrders(account).ForEach(id => server.CancelOrder(account, id));
        }

        public void CancelUserOrderByInstrument(string account, string instrumentID, char direction, string flag)
        {
            server.WorkingOrders(account, instrumentID, direction).ForEach(id => server.CancelOrder(account, id));
        }

        /// <summary>快速反手：平掉该方向的持仓，再反向开同样的手数。priceType 0 对手价（市价），1 限价（最新价）。</summary>
        public void BackHand(string account, string instrumentID, char direction, char hedgeFlag, int priceType)
        {
            // Example: long 3 lots ('0'), priceType 1, last price 3500: a sell "1" for 3 at 3500
            // with price type '0' is sent, then a sell "0" for 3 at 3500. With any priceType other
            // than 1 both go out as price 0 with type '1'. With no position, nothing is sent.
            int today;
            int volume = server.PositionVolume(account, instrumentID, direction, out today);
            if (volume <= 0) return;
            char opposite = direction == '0' ? '1' : '0';
            double price = priceType == 1 ? getPriceFromMarketData(instrumentID, 'L') : 0;
            char type = priceType == 1 ? '0' : '1';
            server.OrderInsert(account, instrumentID, opposite, "1", volume, price, hedgeFlag.ToString(), type);
            server.OrderInsert(account, instrumentID, opposite, "0", volume, price, hedgeFlag.ToString(), type);
        }

        public int ReqPositionCount()
        {
            lock (DataMemory.PositionInfos)
            {
                return DataMemory.PositionInfos.Count;
            }
        }

        public string GetExchangeName(string exchangeID)
        {
            switch (exchangeID)
            {
                case "SHFE": return "上期所";
                case "CZCE": return "郑商所";
                case "DCE": return "大商所";
                case "CFFEX": return "中金所";
                // Any other code, including an empty one, is returned unchanged.
                default: return exchangeID;
            }
        }

        public Dictionary<int, bool> RequestMonitorRight()
        {
            // A copy of the monitor rights, keyed by RightTypeCode values such as 4.
            return Copy(DataMemory.OperJS);
        }

        public bool RequestClose()
        {
            return DataMemory.EnabledClearance;
        }

        public void set_AddAlarmMsg(string key, AlarmInfo info)
        {
            lock (DataMemory.LockAlarm)
            {
                // Each key's list is created on its first alarm; later alarms are appended, and
                // identical ones are kept.
                if (!DataMemory.AlarmInfos.ContainsKey(key)) DataMemory.AlarmInfos[key] = new List<AlarmInfo>();
                DataMemory.AlarmInfos[key].Add(info);
            }
        }

        #endregion

        #region 权限

        public Dictionary<string, CThostFtdcInstrumentField> RequestInstorment() { return Copy(DataMemory.InstrumentsList); }
        public Dictionary<string, KNFundRightField> RequestKnFundRightFields() { return Copy(DataMemory.KnFundRightFields); }
        public Dictionary<string, KNVolumeRightField> RequestKnVolumeRightFields() { return Copy(DataMemory.KnVolumeRightFields); }
        public Dictionary<string, KNSubProductField> RequestKnSubProductFields() { return Copy(DataMemory.KnSubProductFields); }
        public Dictionary<string, KNSubTradeRightField> RequestKnSubTradeRightFields() { return Copy(DataMemory.KnSubTradeRightFields); }
        public Dictionary<string, KNSubRangeValueRightField> RequestKnSubRangeValueRights() { return Copy(DataMemory.KnSubRangeValueRights); }
        public Dictionary<string, KNFundRiskParamField> RequestQryFundRiskParam() { return Copy(DataMemory.KnFundRiskParamFields); }
        public Dictionary<string, KNSubTradeRightField> RequestQrySubTradeRight() { return Copy(DataMemory.KnSubTradeRightFields); }
        public Dictionary<string, KNFundRightField> RequestQryFundRight() { return Copy(DataMemory.KnFundRightFields); }
        public Dictionary<string, KNVolumeRightField> RequestQryVolumeRight() { return Copy(DataMemory.KnVolumeRightFields); }
        public Dictionary<string, KNSubProductField> RequestQryProductRight() { return Copy(DataMemory.KnSubProductFields); }
        public Dictionary<string, KNSubRangeValueRightField> RequestQryRangeValueRight() { return Copy(DataMemory.KnSubRangeValueRights); }
        public Dictionary<string, KNSubTimeRightField> RequestQryTimeRight() { return Copy(DataMemory.KnSubTimeRightFields); }

        /// <summary>
        /// Sent only while the main account is logged in; otherwise −100 is returned and the server
        /// is not called. The prefix on each key ("trade", "fund", "volume", "product", "range",
        /// "time") keeps keys of different rule kinds apart.
        /// </summary>
        int SetRight(string key, object record, char action)
        {
            return server.IsLoggedIn(DataMemory.MainAccountInfos.MainAccount) ? server.SetRight(key, record, action) : (int)LinkStatus.LinkDisConnect;
        }

        public int ReqSetSubTradeRight(string account, char forbidOpen, string tradeTime, char action)
        {
            KNSubTradeRightField f = new KNSubTradeRightField { account = account, forbidOpen = forbidOpen, tradeTime = tradeTime, action = action };
            return SetRight("trade" + account, f, action);
        }

        public int ReqSetFundRight(string account, int fundRiskParamID, char lessOrMore, double paramValue, char forbidOpen, char adjustPosition, char action)
        {
            KNFundRightField f = new KNFundRightField { account = account, fundRiskParamID = fundRiskParamID, lessOrMore = lessOrMore, paramValue = paramValue, forbidOpen = forbidOpen, adjustPosition = adjustPosition, action = action };
            return SetRight("fund" + account + fundRiskParamID + lessOrMore, f, action);
        }

        public int ReqSetVolumeRight(string account, string productID, int orderOpenVolume, int cancelCount, int positionNetVolume, int positionTotalVolume, int onceOpenVolume, char action)
        {
            KNVolumeRightField f = new KNVolumeRightField { account = account, product_id = productID, orderOpenVolume = orderOpenVolume, cancelCount = cancelCount, positionNetVolume = positionNetVolume, positionTotalVolume = positionTotalVolume, onceOpenVolume = onceOpenVolume, action = action };
            return SetRight("volume" + account + productID, f, action);
        }

        public int ReqSetSubProductRight(string account, string productID, char instrumentType, char action)
        {
            KNSubProductField f = new KNSubProductField { account = account, product_id = productID, instrument_type = instrumentType, action = action };
            return SetRight("product" + account + productID, f, action);
        }

        public int ReqSetRangeValueRight(string account, int fundRiskParamID, double beginValue, double endValue, char resultParam, double value, char action)
        {
            KNSubRangeValueRightField f = new KNSubRangeValueRightField { account = account, fundRiskParamID = fundRiskParamID, begin_value = beginValue, end_value = endValue, right_tiem = resultParam, item_value = value, action = action };
            return SetRight("range" + account + beginValue + "~" + endValue + fundRiskParamID, f, action);
        }

        /// <summary>时间调仓规则：details 指向 detailCount 个连续排列的明细结构。</summary>
        public int ReqSetTimeRight(string account, int timeRightID, string timeTo, string products, IntPtr details, int detailCount, char forbid, string forbidEndTime, char action)
        {
            // Element i is read from details + i × size, so with size s the third element starts
            // at 2s; a detailCount of 0 reads nothing and yields an empty array.
            int size = Marshal.SizeOf(typeof(Kn_SubTimeRightDetailDefine));
            Kn_SubTimeRightDetailDefine[] items = new Kn_SubTimeRightDetailDefine[detailCount];
            for (int i = 0; i < detailCount; i++)
            {
                items[i] = (Kn_SubTimeRightDetailDefine)Marshal.PtrToStructure(new IntPtr(details.ToInt64() + i * size), typeof(Kn_SubTimeRightDetailDefine));
            }
            KNSubTimeRightField f = new KNSubTimeRightField { timeRightID = timeRightID, subAccount = account, arrivalTime = timeTo, productIDs = products, forbidOpen = forbid, forbidEndTime = forbidEndTime, timeRightDetailCount = detailCount, timeRightDetail = items, action = action };
            // Keyed by "time" + account + timeTo, matching the subAccount + arrivalTime key
            // StoreRight uses.
            return SetRight("time" + account + timeTo, f, action);
        }

        #endregion
    }
}
