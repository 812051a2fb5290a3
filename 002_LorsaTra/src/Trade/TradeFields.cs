/*
 * Plain records for investors, instruments, accounts, orders, trades, positions and the
 * account-right rules. CallBack stores each one in a DataMemory dictionary under a key built from
 * its own fields, or for positions under a key the server supplies. The right records (fund,
 * product, trade, volume, range-value, time) carry an action char: CallBack stores or replaces the
 * record when action is '0' and removes the entry for any other value. Several structs have no
 * fields and only name a message kind.
 */
using KN_Common.Kn_EntityClass;

namespace LorsaTra.Trade
{
    /// <summary>
    /// 投资者
    /// </summary>
    public struct CThostFtdcInvestorField
    {
        public string InvestorID;
        public string InvestorName;
    }

    /// <summary>
    /// 合约
    /// </summary>
    public struct CThostFtdcInstrumentField
    {
        public string InstrumentID;
        public string InstrumentName;
        public string ExchangeID;
        public string ProductID;
        public TThostFtdcProductClassType ProductClass;
        /// <summary>
        /// CallBack.AccountInvestorOffset computes margin per lot as price × VolumeMultiple ×
        /// margin ratio; for example 3500 × 10 × 0.08 = 2800. A zero multiple, as in a default
        /// record for an unknown instrument, makes the per-lot margin 0 and the openable volume 0.
        /// </summary>
        public int VolumeMultiple;
        public double PriceTick;
        /// <summary>多头、空头保证金率（按金额）</summary>
        public double LongMarginRatio;
        /// <summary>
        /// Used for every direction other than '0' (buy); LongMarginRatio is used only for '0'.
        /// </summary>
        public double ShortMarginRatio;
    }

    /// <summary>
    /// 交易所
    /// </summary>
    public struct CThostFtdcExchangeField
    {
    }

    /// <summary>
    /// 登录应答
    /// </summary>
    public struct CThostFtdcRspUserLoginField
    {
        public string UserID;
        public int FrontID;
        public int SessionID;
    }

    /// <summary>
    /// 资金账户
    /// </summary>
    public struct CThostFtdcTradingAccountField
    {
        public string AccountID;
        /// <summary>
        /// Divided by the per-lot margin and truncated to give the openable volume; 10000 / 2800 =
        /// 3.57, so 3 lots.
        /// </summary>
        public double Available;
        public double CloseProfit;
        public double PositionProfit;
        public double Commission;
    }

    /// <summary>
    /// 资金明细：资金账户加当日动态权益
    /// </summary>
    public struct CThostFtdcTradingAccountDetailFundField
    {
        /// <summary>
        /// CallBack keys FundInfos by TradingAccountField.AccountID, so a newer record for the same
        /// account replaces the old one.
        /// </summary>
        public CThostFtdcTradingAccountField TradingAccountField;
        public double TotayDynamicFund;
    }

    /// <summary>
    /// 报单
    /// </summary>
    public struct CThostFtdcOrderField
    {
        public string InvestorID;
        public string InstrumentID;
        public string ExchangeID;
        public string OrderRef;
        /// <summary>
        /// Key of DataMemory.OrderInfos; each update of an order with the same OrderSysID
        /// overwrites the stored entry.
        /// </summary>
        public string OrderSysID;
        public int FrontID;
        public int SessionID;
        public TThostFtdcDirectionType Direction;
        /// <summary>
        /// Offset codes as strings; per TradingAction, "1" closes and "3" closes today, and
        /// CallBack.BackHand sends "0" for its opening order.
        /// </summary>
        public string CombOffsetFlag;
        public double LimitPrice;
        public int VolumeTotal;
        public TThostFtdcOrderStatusType OrderStatus;
    }

    /// <summary>
    /// 委托明细
    /// </summary>
    public struct CThostFtdcOrderDetailField
    {
        public CThostFtdcOrderField OrderField;
    }

    /// <summary>
    /// 成交
    /// </summary>
    public struct CThostFtdcTradeField
    {
        /// <summary>
        /// Key of DataMemory.TradeDetailInfos; a trade arriving again with the same TradeID
        /// replaces the earlier entry.
        /// </summary>
        public string TradeID;
        public string OrderSysID;
        public string InvestorID;
        public string InstrumentID;
        public TThostFtdcDirectionType Direction;
        public string OffsetFlag;
        public double Price;
        public int Volume;
    }

    /// <summary>
    /// 成交明细
    /// </summary>
    public struct CThostFtdcTradeDetailField
    {
        public CThostFtdcTradeField TradeField;
    }

    /// <summary>
    /// 成交汇总
    /// </summary>
    public struct CThostFtdcTradeTotalField
    {
    }

    /// <summary>
    /// 预埋单
    /// </summary>
    public struct CThostFtdcParkedOrderField
    {
    }

    /// <summary>
    /// 持仓
    /// </summary>
    public struct CThostFtdcInvestorPositionField
    {
        public string UserID;
        public string InstrumentID;
        public string ProductID;
        public string ExchangeID;
        /// <summary>
        /// CallBack treats '0' as buy and any other char as sell when it picks the opposite side.
        /// </summary>
        public TThostFtdcDirectionType Direction;
        public TThostFtdcHedgeFlagType HedgeFlag;
        public int TotalVolume;
        public int TodayVolume;
        public int AvailableVolumeToday;
        public int AvailableVolumeLast;
        public int CloseVolume;
        public double LastPrice;
        public double OpenAvgPrice;
        public double AvgPrice;
        public double LastSettlementPrice;
        public double ExchangeMargin;
        public double Margin;
        public double PositionProfitByDate;
        public double TotalProfitByDate;
        public double PositionScale;
        public double FundValue;
        public int daysRemainDeliveryMonth;
        public int daysRemainDeliveryDate;
    }

    /// <summary>
    /// 持仓明细
    /// </summary>
    public struct CThostFtdcInvestorPositionDetailField
    {
    }

    /// <summary>
    /// 组合持仓汇总
    /// </summary>
    public struct CThostFtdcInvestorPositionCombineTotalField
    {
    }

    /// <summary>
    /// 持仓的轧差汇总，随持仓一起推送
    /// </summary>
    public struct KNSTPositionSummary
    {
        public double Netting;
        public double OutNetting;
    }

    /// <summary>
    /// 风控统计
    /// </summary>
    public struct TKNStatistics
    {
    }

    /// <summary>
    /// 交易所状态；exchangeID 1 上期所、2 郑商所、3 大商所、4 中金所
    /// </summary>
    public struct ExchangeStatus
    {
        public int exchangeID;
    }

    /// <summary>
    /// 监控权限应答；right 为 RightTypeCode 各位
    /// </summary>
    public struct MonitorRightRsp
    {
        /// <summary>
        /// Each RightTypeCode value is one bit of this field; TRADE_STATION_CLOSE_POSITION is 4,
        /// binary 100.
        /// </summary>
        public int right;
    }

    /// <summary>
    /// 资金权限
    /// </summary>
    public struct KNFundRightField
    {
        /// <summary>
        /// CallBack keys these by account + fundRiskParamID + lessOrMore concatenated; account
        /// "8001", ID 12 and lessOrMore '1' give "8001121".
        /// </summary>
        public string account;
        public int fundRiskParamID;
        public char lessOrMore;
        public double paramValue;
        public char forbidOpen;
        public char adjustPosition;
        /// <summary>
        /// '0' stores or replaces the rule in DataMemory; any other char removes it.
        /// </summary>
        public char action;
    }

    /// <summary>
    /// 品种权限
    /// </summary>
    public struct KNSubProductField
    {
        /// <summary>
        /// Keyed by account + product_id, so each account holds one product rule per product.
        /// </summary>
        public string account;
        public string product_id;
        public char instrument_type;
        public char action;
    }

    /// <summary>
    /// 基础交易权限
    /// </summary>
    public struct KNSubTradeRightField
    {
        /// <summary>
        /// Keyed by account alone, so an account holds at most one basic trade rule.
        /// </summary>
        public string account;
        public char forbidOpen;
        public string tradeTime;
        public char action;
    }

    /// <summary>
    /// 交易数量权限
    /// </summary>
    public struct KNVolumeRightField
    {
        /// <summary>
        /// Keyed by account + product_id, one volume limit set per account and product.
        /// </summary>
        public string account;
        public string product_id;
        public int orderOpenVolume;
        public int cancelCount;
        public int positionNetVolume;
        public int positionTotalVolume;
        public int onceOpenVolume;
        public char action;
    }

    /// <summary>
    /// 净值风控（范围值）权限
    /// </summary>
    public struct KNSubRangeValueRightField
    {
        /// <summary>
        /// Keyed by account + begin_value + "~" + end_value + fundRiskParamID; "8001", 0.5, 1.2 and
        /// 7 give "80010.5~1.27".
        /// </summary>
        public string account;
        public int fundRiskParamID;
        public double begin_value;
        public double end_value;
        public char right_tiem;
        public double item_value;
        public char action;
    }

    /// <summary>
    /// 时间调仓规则；明细为 timeRightDetailCount 个 Kn_SubTimeRightDetailDefine
    /// </summary>
    public struct KNSubTimeRightField
    {
        /// <summary>
        /// Keyed by subAccount + arrivalTime, so one rule per account and arrival time.
        /// </summary>
        public int timeRightID;
        public string subAccount;
        public string arrivalTime;
        public string productIDs;
        public char forbidOpen;
        public string forbidEndTime;
        /// <summary>
        /// When built by CallBack.ReqSetTimeRight it equals timeRightDetail.Length, because the
        /// array is sized from this count.
        /// </summary>
        public int timeRightDetailCount;
        public Kn_SubTimeRightDetailDefine[] timeRightDetail;
        public char action;
    }
}
