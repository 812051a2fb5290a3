/*
 * Keeps the trading client's process-wide state in static fields: string-keyed caches of login
 * responses, investors, funds, orders, trades, positions, permission records, instruments and
 * markets, plus settings, alarm data and status flags. It also routes messages between the host
 * and its plug-ins through the plug-in manager. PushData broadcasts one message to every plug-in
 * the manager lists for that message type. The first RequestSubscriptionData overload either
 * replays one cache to a single subscribing plug-in, one call per cached record, or forwards a
 * control request. The second overload sends a caller's payload to a named plug-in, falling back
 * to a broadcast when that name is not registered. PushDataToPlugin delivers only by name and
 * drops the message otherwise.
 */
using System;
using System.Collections.Generic;
using LorsaTra.Trade;
using System.Data;
using LorsaTra.Trade.KNMessage;
using LorsaTra.Module.Login;
using LorsaTra.Module.Config;
using BralezaIPlugIn;
using PlugInManages = BralezaPlugInManages.PlugInManages;
using LorsaTra.Module.Grid;
using KN_Common.Kn_EntityClass;

namespace LanvaRa
{
    /// <summary>
    /// Has no instance members, so every field and method is shared by the whole process and by
    /// every thread that touches it.
    /// </summary>
    public class DataMemory
    {
        /// <summary>
        /// Created eagerly, like the other fields, so readers get an empty object rather than null
        /// before any data has arrived.
        /// </summary>
        public static MainAccountInfo MainAccountInfos = new MainAccountInfo();
        /// <summary>
        /// 交易所和交易所时间差(服务器时间-交易所时间)
        /// </summary>
        public static Dictionary<string, TimeSpan> ExchangeTimeValue = new Dictionary<string, TimeSpan>();

        /// <summary>
        /// 登陆响应信息
        /// </summary>
        public static Dictionary<string, CThostFtdcRspUserLoginField> LoginInfo = new Dictionary<string, CThostFtdcRspUserLoginField>();
        /// <summary>
        /// 交易日期
        /// </summary>
        public static string TradingDay = string.Empty;
        /// <summary>
        /// 投资者信息
        /// </summary>
        public static Dictionary<string, CThostFtdcInvestorField> InvestorInfos = new Dictionary<string, CThostFtdcInvestorField>();
        /// <summary>
        /// 资金信息
        /// </summary>
        public static Dictionary<string, CThostFtdcTradingAccountDetailFundField> FundInfos = new Dictionary<string, CThostFtdcTradingAccountDetailFundField>();
        /// <summary>
        /// 委托信息
        /// </summary>
        public static Dictionary<string, CThostFtdcOrderDetailField> OrderInfos = new Dictionary<string, CThostFtdcOrderDetailField>();
        /// <summary>
        /// Its values are what a ParkedOrder_Res subscription replays in RequestSubscriptionData,
        /// not the contents of ParkedOrders.
        /// </summary>
        public static Dictionary<string, CThostFtdcOrderDetailField> TempOrderInfos = new Dictionary<string, CThostFtdcOrderDetailField>();//临时委托（ctp查询未成交委托有bug）
        /// <summary>
        /// Starts true and is set to false after the first ParkedOrder_Res replay, even when
        /// TempOrderInfos was empty; no code in this class sets it back to true.
        /// </summary>
        public static bool tempOrder = true;
        /// <summary>
        /// 未成交委托
        /// </summary>
        public static Dictionary<string, CThostFtdcOrderDetailField> NoTradeOrderInfos = new Dictionary<string, CThostFtdcOrderDetailField>();

        /// <summary>
        /// 成交信息
        /// </summary>
        public static Dictionary<string, CThostFtdcTradeDetailField> TradeDetailInfos = new Dictionary<string, CThostFtdcTradeDetailField>();
        /// <summary>
        /// 成交汇总
        /// </summary>
        public static Dictionary<string, CThostFtdcTradeTotalField> TradeTotalInfos = new Dictionary<string, CThostFtdcTradeTotalField>();
        /// <summary>
        /// 风控统计信息
        /// </summary>
        public static Dictionary<string, TKNStatistics> StatisticsInfos = new Dictionary<string, TKNStatistics>();
        /// <summary>
        /// 预埋单
        /// </summary>
        public static Dictionary<string, CThostFtdcParkedOrderField> ParkedOrders = new Dictionary<string, CThostFtdcParkedOrderField>();
        /// <summary>
        /// 持仓信息
        /// </summary>
        public static Dictionary<string, object[]> PositionInfos = new Dictionary<string, object[]>();
        /// <summary>
        /// 持仓明细
        /// </summary>
        public static Dictionary<string, CThostFtdcInvestorPositionDetailField> PositionDetailInfos = new Dictionary<string, CThostFtdcInvestorPositionDetailField>();
        /// <summary>
        /// 组合持仓信息
        /// </summary>
        public static Dictionary<string, CThostFtdcInvestorPositionCombineTotalField> CombPositions = new Dictionary<string, CThostFtdcInvestorPositionCombineTotalField>();

        /// <summary>
        /// 系统设置
        /// </summary>
        public static SystemSetting MainSystemSetting = new SystemSetting();
        /// <summary>
        /// 模块别名
        /// </summary>
        public static ModuleNickName MainNickName = new ModuleNickName();
        /// <summary>
        /// 账户是否查询结束
        /// </summary>
        public static Dictionary<string, bool> AccountState = new Dictionary<string, bool>();
        /// <summary>
        /// 本地数据库数据，主要针对风控资金限额和投资者密码部分点
        /// </summary>
        public static DataTable ModuleDB = new DataTable();
        /// <summary>
        /// 账号和风险控制策略账号对应表
        /// </summary>
        public static Dictionary<string, string> ModuleDBAccountMap = new Dictionary<string, string>();
        /// <summary>
        /// 警报数据保存
        /// </summary>
        public static Dictionary<string, List<AlarmInfo>> AlarmInfos = new Dictionary<string, List<AlarmInfo>>();
        /// <summary>
        /// 警报级别[0 正常、1 严重、2 紧急]
        /// </summary>
        public static int AlarmLevel = 0;
        public static string MaxLevelMark = "";

        /// <summary>
        /// A public monitor object, so any caller can lock on it; a lock taken here only excludes
        /// other threads that lock this same instance.
        /// </summary>
        public static object LockAlarm = new object();

        /// <summary>
        /// 判断是否已经做过契约；true 做过
        /// </summary>
        public static Dictionary<int, bool> OperJS = new Dictionary<int, bool>();


        /// <summary>
        /// The field has the same name as the type LorsaTra.Trade.ExchangeStatus, so the global::
        /// prefix is needed to name the type, both here and in the replay loop further down.
        /// </summary>
        public static Dictionary<string, ExchangeStatus> ExchangeStatus = new Dictionary<string, global::LorsaTra.Trade.ExchangeStatus>();
        /// <summary>
        /// 数量权限
        /// </summary>
        public static Dictionary<string, KNVolumeRightField> KnVolumeRightFields = new Dictionary<string, KNVolumeRightField>();
        /// <summary>
        /// 资金权限
        /// </summary>
        public static Dictionary<string, KNFundRightField> KnFundRightFields = new Dictionary<string, KNFundRightField>();
        /// <summary>
        /// 品种权限
        /// </summary>
        public static Dictionary<string, KNSubProductField> KnSubProductFields = new Dictionary<string, KNSubProductField>();
        /// <summary>
        /// 交易权限
        /// </summary>
        public static Dictionary<string, KNSubTradeRightField> KnSubTradeRightFields = new Dictionary<string, KNSubTradeRightField>();
        /// <summary>
        /// 资金风控参数设置
        /// </summary>
        public static Dictionary<string, KNFundRiskParamField> KnFundRiskParamFields = new Dictionary<string, KNFundRiskParamField>();
        /// <summary>
        /// 时间权限
        /// </summary>
        public static Dictionary<string, KNSubTimeRightField> KnSubTimeRightFields = new Dictionary<string, KNSubTimeRightField>();
        /// <summary>
        /// 报价权限
        /// </summary>
        public static Dictionary<string, KNSubRangeValueRightField> KnSubRangeValueRights = new Dictionary<string, KNSubRangeValueRightField>();
        /// <summary>
        /// 合约列表
        /// </summary>
        public static Dictionary<string, CThostFtdcInstrumentField> InstrumentsList = new Dictionary<string, CThostFtdcInstrumentField>();
        /// <summary>
        /// RequestSubscriptionData has no case for this dictionary, so a subscribing plug-in cannot
        /// receive it through a replay.
        /// </summary>
        public static Dictionary<string, CThostFtdcExchangeField> ExchangeList = new Dictionary<string, CThostFtdcExchangeField>();
        /// <summary>
        /// Replayed record by record when a plug-in subscribes to QryMarket_Res.
        /// </summary>
        public static Dictionary<string, sMarketField> MarketList = new Dictionary<string, sMarketField>();
        /// <summary>
        /// 可交易币种
        /// </summary>
        public static List<string> Currencys = new List<string>();
        /// <summary>
        /// 行情连接状态
        /// </summary>
        public static bool MdState = false;
        /// <summary>
        /// 允许爆仓
        /// </summary>
        public static bool EnabledClearance = false;
        /// <summary>
        /// 禁止撤单
        /// </summary>
        public static bool EnabledCancelOrder = false;
        /// <summary>
        /// 交易参数
        /// </summary>
        public static TradeParam _TradeParam = new TradeParam();

        /// <summary>
        /// Broadcasts one message to every plug-in the manager has registered for msgID. For
        /// example, if Find returns "Funds" and "Order" and the Order entry has a null Instance,
        /// only Funds receives the call. Delivery is synchronous and happens in list order, on the
        /// caller's thread.
        /// </summary>
        public static void PushData(KNApiEnumMsgType msgID, object obj)
        {
            List<string> pluginNames = new List<string>();
            // The manager's plug-in collection is locked only while the names are looked up. The
            // delivery loop runs after the lock is released, so plug-in handlers do not hold the
            // manager lock while they run.
            lock (PlugInManages.PluginManager.Plugins)
            {
                // Find maps a message type to the names of the plug-ins subscribed to it. The loop
                // below walks whatever list Find handed back.
                pluginNames = PlugInManages.PluginManager.Plugins.Find(msgID);

            }
            foreach (string pluginName in pluginNames)
            {
                // Each name is resolved to its live instance at delivery time, not at lookup time.
                IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[pluginName].Instance;
                // A registered plug-in without an instance is skipped silently, and the loop goes
                // on to the next name.
                if (itf != null)
                {
                    // There is no try/catch around this call. An exception thrown by one plug-in
                    // leaves PushData, and the plug-ins later in the list do not receive the
                    // message.
                    itf.PushData(msgID, obj);
                }

            }
        }

        /// <summary>
        /// Called when a plug-in asks for a message type. For data types it replays the current
        /// contents of the matching cache to that one plug-in, so the plug-in starts with the state
        /// it missed. For control requests it forwards the request instead. Each replay holds the
        /// cache's own lock for the whole loop, so the plug-in's PushData runs while that lock is
        /// held. A writer on another thread that locks the same dictionary waits until the replay
        /// finishes.
        /// </summary>
        public static void RequestSubscriptionData(KNApiEnumMsgType msgID, IPlugIn plugin)
        {
            // Message types with no case here, like KNFundLimitRight_Res, return without doing
            // anything.
            switch (msgID)
            {
                // Sends one call per cached investor. With three entries the plug-in gets three
                // calls; with an empty cache it gets none.
                case KNApiEnumMsgType.InvestorInfo_Res:
                    {
                        // The lock is on the dictionary instance itself. It only guards the
                        // enumeration if code that adds or removes entries locks the same object.
                        lock (InvestorInfos)
                        {
                            foreach (CThostFtdcInvestorField item in InvestorInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.InvestorInfo_Res, item);
                            }
                        }
                    } break;
                // Replays every cached fund record in the same way, one call per value.
                case KNApiEnumMsgType.TradingAccount_Res:
                    {
                        lock (FundInfos)
                        {
                            foreach (CThostFtdcTradingAccountDetailFundField item in FundInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.TradingAccount_Res, item);
                            }
                        }
                    } break;
                // Position values are object arrays, and each array is pushed whole as the
                // payload.
                case KNApiEnumMsgType.InvestorPosition_Res:
                    {
                        lock (PositionInfos)
                        {
                            foreach (object[] item in PositionInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.InvestorPosition_Res, item);
                            }
                        }
                    } break;
                // Replays the position detail cache entry by entry.
                case KNApiEnumMsgType.InvestorPositionDetail_Res:
                    {
                        lock (PositionDetailInfos)
                        {
                            foreach (CThostFtdcInvestorPositionDetailField item in PositionDetailInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.InvestorPositionDetail_Res, item);
                            }
                        }
                    } break;
                // The payload is the account key string, not a record. Only accounts whose state
                // is true are sent: with {"A": true, "B": false}, only "A" gets InitEnd.
                case KNApiEnumMsgType.InitEnd:
                    {
                        lock (AccountState)
                        {
                            foreach (string account in AccountState.Keys)
                            {
                                if (AccountState[account])
                                {
                                    plugin.PushData(KNApiEnumMsgType.InitEnd, account);
                                }
                            }
                        }
                    } break;
                // This is the complement of the InitEnd case. With {"A": true, "B": false}, only
                // "B" gets InitBegin, so a plug-in that asks for both types learns the state of
                // every account exactly once.
                case KNApiEnumMsgType.InitBegin:
                    {
                        lock (AccountState)
                        {
                            foreach (string account in AccountState.Keys)
                            {
                                if (!AccountState[account])
                                {
                                    plugin.PushData(KNApiEnumMsgType.InitBegin, account);
                                }
                            }
                        }
                    } break;
                // The data replayed for this type comes from TempOrderInfos, not from the
                // ParkedOrders dictionary.
                case KNApiEnumMsgType.ParkedOrder_Res:
                    {
                        lock (TempOrderInfos)
                        {
                            foreach (CThostFtdcOrderDetailField item in TempOrderInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.ParkedOrder_Res, item);
                            }
                        }
                        // The flag is cleared after the lock is released and whether or not any
                        // entries were sent.
                        tempOrder = false;
                        break;
                    }
                // Replays the whole OrderInfos cache under its own lock, one call per order.
                case KNApiEnumMsgType.InvestorOrder_Res:
                    {
                        lock (OrderInfos)
                        {
                            foreach (CThostFtdcOrderDetailField item in OrderInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.ParkedOrder_Res, item);
                            }
                        }
                    } break;
                // Replays every cached trade detail record to the subscribing plug-in.
                case KNApiEnumMsgType.InvestorTrade_Res:
                    {
                        lock (TradeDetailInfos)
                        {
                            foreach (CThostFtdcTradeDetailField item in TradeDetailInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.InvestorTrade_Res, item);
                            }
                        }
                    } break;
                // Replays the trade totals cache, one call per value.
                case KNApiEnumMsgType.InvestorTradeTotal_Res:
                    {
                        lock (TradeTotalInfos)
                        {
                            foreach (CThostFtdcTradeTotalField item in TradeTotalInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.InvestorTradeTotal_Res, item);
                            }
                        }
                    } break;
                case KNApiEnumMsgType.QryMarket_Res:
                    {
                        lock (MarketList)
                        {
                            foreach (sMarketField item in MarketList.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.QryMarket_Res, item);
                            }
                        }
                    } break;
                // Replays the risk statistics cache, one call per value.
                case KNApiEnumMsgType.KNStatistics_Res:
                    {
                        lock (StatisticsInfos)
                        {
                            foreach (TKNStatistics item in StatisticsInfos.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.KNStatistics_Res, item);
                            }
                        }
                    } break;
                // The loop variable needs the global:: qualified type name because the field
                // shadows the type's name.
                case KNApiEnumMsgType.ExchangeStatus_Res:
                    {
                        lock (ExchangeStatus)
                        {
                            foreach (global::LorsaTra.Trade.ExchangeStatus item in ExchangeStatus.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.ExchangeStatus_Res, item);
                            }
                        }
                    } break;
                // Ignores the plugin argument and targets the plug-in registered as "Funds", with
                // a null payload. The `as` cast makes an instance that is not an IPlate, or a
                // missing instance, skip the call silently.
                case KNApiEnumMsgType.InvestorMsg_Req:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey("Funds"))
                        {
                            IPlate itf = PlugInManages.PluginManager.Plugins.AllPlugins["Funds"].Instance as IPlate;
                            if (itf != null)
                            {
                                itf.PushData(KNApiEnumMsgType.InvestorMsg_Req, null);
                            }
                        }
                        break;
                    }
                // Replays the combined position totals cache, one call per value.
                case KNApiEnumMsgType.InvestorPosCombTotal_Res:
                    {
                        lock (CombPositions)
                        {
                            foreach (CThostFtdcInvestorPositionCombineTotalField item in CombPositions.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.InvestorPosCombTotal_Res, item);
                            }
                        }
                    } break;
                // Both the UserLogInfo_Res case and the UserLogInfo_Req case below replay the same
                // LoginInfo records. Only the message type passed to the plug-in differs.
                case KNApiEnumMsgType.UserLogInfo_Res:
                    {
                        lock (LoginInfo)
                        {
                            foreach (CThostFtdcRspUserLoginField item in LoginInfo.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.UserLogInfo_Res, item);
                            }
                        }
                    } break;
                case KNApiEnumMsgType.UserLogInfo_Req:
                    {
                        lock (LoginInfo)
                        {
                            foreach (CThostFtdcRspUserLoginField item in LoginInfo.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.UserLogInfo_Req, item);
                            }
                        }
                    } break;
                // The whole instrument list is pushed one call per instrument, and the lock stays
                // held until the last call returns.
                case KNApiEnumMsgType.QryInstrument_Res:
                    {
                        lock (InstrumentsList)
                        {
                            foreach (CThostFtdcInstrumentField item in InstrumentsList.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.QryInstrument_Res, item);
                            }
                        }
                    } break;
                // Ignores the plugin argument and targets the plug-in registered as "MarketData".
                // If that name is not registered, nothing is sent.
                case KNApiEnumMsgType.OpenMd_Req:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey("MarketData"))
                        {
                            IPlate itf = PlugInManages.PluginManager.Plugins.AllPlugins["MarketData"].Instance as IPlate;
                            itf.PushData(KNApiEnumMsgType.OpenMd_Req, null);
                        }
                        break;
                    }
                // This case and the three after it ignore the plugin argument. Each one broadcasts
                // the request with a null payload to every plug-in subscribed to that type,
                // through PushData.
                case KNApiEnumMsgType.CloseMd_Req:
                    {
                        PushData(KNApiEnumMsgType.CloseMd_Req, null);
                        break;
                    }
                case KNApiEnumMsgType.UserLogOut_Req:
                    {
                        PushData(KNApiEnumMsgType.UserLogOut_Req, null);
                        break;
                    }
                case KNApiEnumMsgType.CloseTrade_Req:
                    {
                        PushData(KNApiEnumMsgType.CloseTrade_Req, null);
                        break;
                    }
                case KNApiEnumMsgType.CloseAll_Req:
                    {
                        PushData(KNApiEnumMsgType.CloseAll_Req, null);
                        break;
                    }
                // These two push types are broadcast here with a null payload. The second overload
                // carries real data for the same types.
                case KNApiEnumMsgType.KNPushNetMarketRate_Res:
                    {
                        PushData(KNApiEnumMsgType.KNPushNetMarketRate_Res, null);
                        break;
                    }
                case KNApiEnumMsgType.KNPushOrderBook_Res:
                    {
                        PushData(KNApiEnumMsgType.KNPushOrderBook_Res, null);
                        break;
                    }
                // The permission cases below all follow one pattern: lock the matching Kn
                // dictionary and push each value under the requested type.
                case KNApiEnumMsgType.KNTradeRight_Res:
                    {
                        lock (KnSubTradeRightFields)
                        {
                            foreach (KNSubTradeRightField item in KnSubTradeRightFields.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.KNTradeRight_Res, item);
                            }
                        }
                    } break;
                case KNApiEnumMsgType.KNSubProduct_Res:
                    {
                        lock (KnSubProductFields)
                        {
                            foreach (KNSubProductField item in KnSubProductFields.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.KNSubProduct_Res, item);
                            }
                        }
                    } break;
                case KNApiEnumMsgType.KNFundRight_Res:
                    {
                        lock (KnFundRightFields)
                        {
                            foreach (KNFundRightField item in KnFundRightFields.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.KNFundRight_Res, item);
                            }
                        }
                    } break;
                case KNApiEnumMsgType.KNVolumeRight_Res:
                    {
                        lock (KnVolumeRightFields)
                        {
                            foreach (KNVolumeRightField item in KnVolumeRightFields.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.KNVolumeRight_Res, item);
                            }
                        }
                    } break;
                case KNApiEnumMsgType.KNTimeRight_Res:
                    {
                        lock (KnSubTimeRightFields)
                        {
                            foreach (KNSubTimeRightField item in KnSubTimeRightFields.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.KNTimeRight_Res, item);
                            }
                        }
                    } break;
                case KNApiEnumMsgType.KNRangeValueRight_Res:
                    {
                        lock (KnSubRangeValueRights)
                        {
                            foreach (KNSubRangeValueRightField item in KnSubRangeValueRights.Values)
                            {
                                plugin.PushData(KNApiEnumMsgType.KNRangeValueRight_Res, item);
                            }
                        }
                    } break;
                // Listed explicitly but does nothing, the same as the default branch.
                case KNApiEnumMsgType.KNFundLimitRight_Res:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Delivers a caller-supplied payload. For most types, if plugInName is registered only
        /// that plug-in receives it; otherwise PushData broadcasts it to every plug-in subscribed
        /// to the type. For example, if the named plug-in is not registered, KNPushKLineChart_Res
        /// with the data goes to every plug-in Find returns. KNPushTechnicalParameter_Res and
        /// ParkedOrderLostTimer have no fallback. KNFundLimitRight_Res and unlisted types are
        /// dropped.
        /// </summary>
        public static void RequestSubscriptionData(KNApiEnumMsgType msgID, object data, string plugInName)
        {
            switch (msgID)
            {
                // There is no else branch here, so an unregistered name drops the payload instead
                // of broadcasting it.
                case KNApiEnumMsgType.KNPushTechnicalParameter_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushTechnicalParameter_Res, data);
                        }
                        break;
                    }
                // Named delivery with a broadcast fallback. The cases after this one, except
                // ParkedOrderLostTimer and KNFundLimitRight_Res, use the same shape.
                case KNApiEnumMsgType.KNPushBestPriceQueue_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushBestPriceQueue_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushBestPriceQueue_Res, data);
                        }
                        break;
                    }
                case KNApiEnumMsgType.KNPushPriceNavigation_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushPriceNavigation_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushPriceNavigation_Res, data);
                        }
                        break;
                    }
                // Chart data follows the same named-or-broadcast rule as the neighbouring push
                // types.
                case KNApiEnumMsgType.KNPushKLineChart_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushKLineChart_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushKLineChart_Res, data);
                        }
                        break;
                    }
                // Besides routing the request, this case stores the payload as the shared trade
                // parameters. The data must therefore be a non-null TradeParam: `as` yields null
                // for any other type, and calling Copy on null throws.
                case KNApiEnumMsgType.CloseMd_Req:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.CloseMd_Req, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.CloseMd_Req, data);
                        }
                        // The shared _TradeParam is replaced only after delivery, so handlers
                        // called above still see the previous value.
                        _TradeParam = (data as TradeParam).Copy();
                        break;
                    }
                // Logout requests go to the named plug-in when it is registered, and otherwise to
                // every subscriber.
                case KNApiEnumMsgType.UserLogOut_Req:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.UserLogOut_Req, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.UserLogOut_Req, data);
                        }
                        break;
                    }
                // Position warning and position bias pushes below use the same fallback to a
                // broadcast.
                case KNApiEnumMsgType.KNPushPositionWarn_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushPositionWarn_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushPositionWarn_Res, data);
                        }
                        break;
                    }
                case KNApiEnumMsgType.KNPushPositionBias_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushPositionBias_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushPositionBias_Res, data);
                        }
                        break;
                    }
                // In this overload the payload is passed through, unlike the null broadcast for
                // the same type in the first overload.
                case KNApiEnumMsgType.KNPushNetMarketRate_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushNetMarketRate_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushNetMarketRate_Res, data);
                        }
                        break;
                    }
                case KNApiEnumMsgType.KNPushOrderBook_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushOrderBook_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushOrderBook_Res, data);
                        }
                        break;
                    }
                // Close-all and close-trade requests carry the caller's data, and fall back to a
                // broadcast like the cases above.
                case KNApiEnumMsgType.CloseAll_Req:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.CloseAll_Req, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.CloseAll_Req, data);
                        }
                        break;
                    }
                case KNApiEnumMsgType.CloseTrade_Req:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.CloseTrade_Req, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.CloseTrade_Req, data);
                        }
                        break;
                    }
                // The permission types here forward one caller-supplied payload. The first
                // overload instead replays the whole matching cache.
                case KNApiEnumMsgType.KNTradeRight_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNTradeRight_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNTradeRight_Res, data);
                        }
                        break;
                    } 
                case KNApiEnumMsgType.KNSubProduct_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNSubProduct_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNSubProduct_Res, data);
                        }
                        break;
                    } 
                case KNApiEnumMsgType.KNFundRight_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNFundRight_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNFundRight_Res, data);
                        }
                        break;
                    } 
                case KNApiEnumMsgType.KNVolumeRight_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNVolumeRight_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNVolumeRight_Res, data);
                        }
                        break;
                    } 
                case KNApiEnumMsgType.KNTimeRight_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNTimeRight_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNTimeRight_Res, data);
                        }
                        break;
                    } 
                case KNApiEnumMsgType.KNRangeValueRight_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNRangeValueRight_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNRangeValueRight_Res, data);
                        }
                        break;
                    } 
                // Accepted but dropped, with neither delivery nor fallback.
                case KNApiEnumMsgType.KNFundLimitRight_Res:
                    {
                        break;
                    }
                // A parked order from the order plate goes only to the plug-in it names ("ParkedOrder").
                case KNApiEnumMsgType.ParkedOrderLostTimer:
                    {
                        // Goes through PushDataToPlugin, so unlike the neighbouring cases an
                        // unregistered name means the payload is dropped rather than broadcast.
                        PushDataToPlugin(KNApiEnumMsgType.ParkedOrderLostTimer, data, plugInName);
                        break;
                    }
                // Account risk pushes go to the named plug-in, or to every subscriber when the
                // name is not registered.
                case KNApiEnumMsgType.KNPushAccountRisk_Res:
                    {
                        if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(plugInName))
                        {
                            IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[plugInName].Instance;
                            itf.PushData(KNApiEnumMsgType.KNPushAccountRisk_Res, data);
                        }
                        else
                        {
                            PushData(KNApiEnumMsgType.KNPushAccountRisk_Res, data);
                        }
                        break;
                    }
                // Any other message type is ignored by this overload.
                default:
                    break;
            }
        }

        /// <summary>
        /// Exact-name delivery with no broadcast fallback. If "ParkedOrder" is registered it
        /// receives the call; if not, the method returns without sending anything.
        /// </summary>
        public static void PushDataToPlugin(KNApiEnumMsgType msgID, object data, string pluginName)
        {
            // The name is checked first, so an unregistered name returns quietly instead of
            // reaching the indexer.
            if (PlugInManages.PluginManager.Plugins.AllPlugins.ContainsKey(pluginName))
            {
                IPlugIn itf = PlugInManages.PluginManager.Plugins.AllPlugins[pluginName].Instance;
                itf.PushData(msgID, data);
            }
        }
    }
}
