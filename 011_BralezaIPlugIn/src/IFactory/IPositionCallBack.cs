/*
 * Callback for a position plugin. Through ITrader and IMarket it gets order entry and tradable
 * volumes. It adds a close order that takes a TradingAction, price lookups, cancel helpers, a
 * quick reverse, alarms, and hand-off to the order plate and the market plugin.
 */
using System.Collections.Generic;
using BralezaIPlugIn.IModule;
using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;
using LorsaTra.Trade;

namespace BralezaIPlugIn.IFactory
{
    /// <summary>
    /// 持仓插件的回调
    /// </summary>
    public interface IPositionCallBack : ICallBackBase, ITrader, IMarket
    {
        /// <summary>
        /// 平仓（Close）或平今（CloseToday）报单，其余同 ITrader.ReqNormalOrderInsert
        /// </summary>
        int ReqNormalOrderInsert(string account, string instrumentID, char direction, TradingAction offsetFlag, int volume, double price, string hedgeFlag, char priceType, int reserved);

        /// <summary>
        /// type '0' 买价，'1' 卖价，'L' 最新价，'W' 跌停价，'U' 涨停价
        /// </summary>
        double getPriceFromMarketData(string instrumentID, char type);

        void CancelUserOrderNotUpperLower(string account);

        /// <summary>
        /// Cancels the account's orders for one instrument and direction, and flag is passed
        /// through as given.
        /// </summary>
        void CancelUserOrderByInstrument(string account, string instrumentID, char direction, string flag);

        /// <summary>
        /// 快速反手；priceType 0 对手价，1 限价
        /// </summary>
        void BackHand(string account, string instrumentID, char direction, char hedgeFlag, int priceType);

        int ReqPositionCount();

        string GetExchangeName(string exchangeID);

        /// <summary>
        /// Same signature as IModuleRightCallBack.RequestMonitorRight, whose keys are
        /// RightTypeCode.
        /// </summary>
        Dictionary<int, bool> RequestMonitorRight();

        bool RequestClose();

        /// <summary>
        /// Adds an alarm under a string key.
        /// </summary>
        void set_AddAlarmMsg(string key, AlarmInfo info);

        /// <summary>
        /// 让名为 plugInName 的插件（行情）显示此合约
        /// </summary>
        void SetTempInstrument(string instrumentID, string plugInName);

        /// <summary>
        /// 单击持仓：填写下单板
        /// </summary>
        void SetOrderPlate(string instrumentID, string combHedgeFlag, char offsetFlag, char direction, int volume, char source);

        /// <summary>
        /// 双击持仓：经下单板平仓
        /// </summary>
        void ReqNormalOrderInsertToOrderPlate(string instrumentID, char direction);

        /// <summary>
        /// Write-only, like the property of the same name in IMarketDatasBack.
        /// </summary>
        PlugInConfig AllGridStyle { set; }

        SystemSetting Setting { get; }
    }
}
