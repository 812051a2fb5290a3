/*
 * Message numbers in two explicit ranges plus aliases. Members of the first group count up from 1,
 * so InvestorInfo_Res is 1 and KNPushAccountRisk_Res is 39. The second group starts at 100 and
 * ends with ParkedOrderLostTimer at 137. Every alias reuses the value of a member from those
 * groups, so different names for the same payload compare equal.
 */
namespace LorsaTra.Trade.KNMessage
{
    /// <summary>
    /// 消息编号：插件 PushData / Subscription 和回调 RequestSubscriptionData 所用。
    /// 各部分用各自的名称；载荷类型和含义相同的名称取同一个值（别名），
    /// 这样以 DataMemory 的名称推送或回放的消息能进入另一部分以自己名称写的 case。
    /// 同一个 switch 里的 case 各属不同的组。
    /// </summary>
    public enum KNApiEnumMsgType
    {
        // DataMemory（003）的名称，各不相同
        InvestorInfo_Res = 1,
        TradingAccount_Res,
        InvestorPosition_Res,
        InvestorPositionDetail_Res,
        /// <summary>
        /// Values are implicit by position, e.g. InitEnd is 5 and InitBegin is 6. Inserting a
        /// member shifts every later number, and aliases defined by name follow that shift.
        /// </summary>
        InitEnd,
        InitBegin,
        ParkedOrder_Res,
        InvestorOrder_Res,
        InvestorTrade_Res,
        InvestorTradeTotal_Res,
        QryMarket_Res,
        KNStatistics_Res,
        ExchangeStatus_Res,
        InvestorMsg_Req,
        InvestorPosCombTotal_Res,
        UserLogInfo_Res,
        UserLogInfo_Req,
        QryInstrument_Res,
        OpenMd_Req,
        CloseMd_Req,
        UserLogOut_Req,
        CloseTrade_Req,
        CloseAll_Req,
        KNPushNetMarketRate_Res,
        KNPushOrderBook_Res,
        KNTradeRight_Res,
        KNSubProduct_Res,
        KNFundRight_Res,
        KNVolumeRight_Res,
        KNTimeRight_Res,
        KNRangeValueRight_Res,
        KNFundLimitRight_Res,
        KNPushTechnicalParameter_Res,
        KNPushBestPriceQueue_Res,
        KNPushPriceNavigation_Res,
        KNPushKLineChart_Res,
        KNPushPositionWarn_Res,
        KNPushPositionBias_Res,
        /// <summary>
        /// This is 39; the group can grow to 99 before colliding with the value 100.
        /// </summary>
        KNPushAccountRisk_Res,

        // 其他部分独有的名称，各不相同
        KN_RECEVICE_QRY_FUNDRISKPARAM = 100,
        KN_RESPONSE_RECEIVE_APISETTING,
        KN_RESPONSE_RECEIVE_MASRIGHT,
        KN_RESPONSE_RECEIVE_MASRIGHTTYPE,
        enCFUNCPWindow,
        enCFUNCPUpdateInstrumentGroup,
        enCFUNCPKeyUp,
        enCFUNCPKeyDown,
        enCFUNCPOrderFromMarket,
        KNApiEnumMsgType_QueryLoginUsers_Rsp,
        KNApiEnumMsgType_ExternalSource_Push,
        KNApiEnumMsgType_PositonColumnGet_Push,
        KNApiEnumMsgType_SubProfitLoss_Push,
        KNApiEnumMsgType_ProfitParams_Push,
        KNApiEnumMsgType_ProfitLossconfig_Push,
        AccountPositionInfomation,
        InvestorAccount,
        InvestorNetValueUpdate,
        Rtn_KN_ParkPutOnfile,
        Rtn_KN_BlankQuant,
        Rtn_KN_CancelArbitrageOrder,
        RtnTransUsdExchangeRate,
        Rtn_New_ForQuote,
        ForQuote,
        Rtn_SmartOrder,
        Rtn_KN_MixTradeParkedOrder,
        InstrumentSwap,
        Exchange,
        Cus_MyAccChange,
        Cus_QuestOrderDefaultVolum,
        Cus_ProductSetting,
        Cus_ProductKey,
        Cus_OverPriceSetting,
        RspQryLastKnownAccount,
        RspOrderDetailOver,
        RspQueryPositionSummary,
        RspSubMarketData,
        ParkedOrderLostTimer,

        // 别名：投资者（CThostFtdcInvestorField）
        KN_CAPILA_LOGOIN_FRIST = InvestorInfo_Res,
        KNApiEnumMsgType_QueryInvestor_Rsp = InvestorInfo_Res,
        InitInvestor = InvestorInfo_Res,
        Cus_Userinfo = InvestorInfo_Res,
        RspInvestor = InvestorInfo_Res,

        // 别名：资金（CThostFtdcTradingAccountDetailFundField）
        KNApiEnumMsgType_QueryAccount_Rsp = TradingAccount_Res,
        AccountMoneyUpdate = TradingAccount_Res,
        Cus_MyAccFundInfo = TradingAccount_Res,
        RspAccount = TradingAccount_Res,

        // 别名：合约（CThostFtdcInstrumentField）
        PushInstruments = QryInstrument_Res,
        KNApiEnumMsgType_QueryInstrument_Rsp = QryInstrument_Res,
        Cus_Scinfo = QryInstrument_Res,
        RspInstrument = QryInstrument_Res,

        // 别名：行情（sMarketField）
        enCFUNCPPushFieldsAll = QryMarket_Res,
        KNApiEnumMsgType_Depth_Push = QryMarket_Res,
        Rtn_KN_QuotInfolasPrice = QryMarket_Res,
        Cus_MarkeyData = QryMarket_Res,
        RspMarketData = QryMarket_Res,

        // 别名：持仓（object[] { CThostFtdcInvestorPositionField, KNSTPositionSummary }）
        KNApiEnumMsgType_QueryInvestorPosition_Rsp = InvestorPosition_Res,
        InstrumentPositionUpdate = InvestorPosition_Res,
        API_BASE_DAT_GetInvestorAccountFullList = InvestorPosition_Res,
        RspPosition = InvestorPosition_Res,
        RspQueryPosition = InvestorPosition_Res,

        // 别名：委托（CThostFtdcOrderDetailField；DataMemory 回放委托用 ParkedOrder_Res）
        KNApiEnumMsgType_OrderResponse_Push = ParkedOrder_Res,
        OrdersUpdate = ParkedOrder_Res,
        Cus_OrderQueryInfo = ParkedOrder_Res,
        RspOrderDetailInfo = ParkedOrder_Res,

        // 别名：成交（CThostFtdcTradeDetailField）
        TradesUpdate = InvestorTrade_Res,
        RspMatch = InvestorTrade_Res,

        // 别名：登录（CThostFtdcRspUserLoginField）
        KNApiEnumMsgType_QueryLogin_Rsp = UserLogInfo_Res,

        // 别名：交易所状态（ExchangeStatus）
        KNApiEnumMsgType_ExchangeOFF_Push = ExchangeStatus_Res,

        // 别名：交易参数变更（TradeParam；DataMemory 以 CloseMd_Req 转发并保存）
        enCFUNCPTradeParamChange = CloseMd_Req,
        KNApiEnumMsgType_ShortCutKey_Push = CloseMd_Req,
        UpdateTradeParam = CloseMd_Req,
        Cus_Settinginfochange = CloseMd_Req,
        TradeParam = CloseMd_Req,
        KNApiEnum_TradeParam = CloseMd_Req,
        UI_CONFIG_TRADE = CloseMd_Req,
        TraderParmeModify = CloseMd_Req,
        KE_SYMBOLTRADEPARAMCHANGE = CloseMd_Req,

        // 别名：退出登录（string 账户）
        KNApiEnumMsgType_Logout_Push = UserLogOut_Req,

        // 别名：按键放开（Keys）
        Cus_KeyUp = enCFUNCPKeyUp,
        KE_USEKEYSTRCODE = enCFUNCPKeyUp,

        // 别名：插件自己的停靠面板（DockPanel，逐个插件直接推送）
        KNApiEnumMsgType_PositonColumnSet_Push = enCFUNCPWindow,
        Cus_TabSelect = enCFUNCPWindow,

        // 别名：监控权限（MonitorRightRsp）
        KNApiEnumMsgType_QueryMonitorRight_Rsp = KN_RESPONSE_RECEIVE_MASRIGHT,

        // 别名：风控权限（KN*Field）
        KN_RECEIVE_QRYSUBTRADERIGHT = KNTradeRight_Res,
        KN_RECEIVE_QRYSUBPRODUCTRIGHT = KNSubProduct_Res,
        KN_RECEIVE_QRYSUBFUNDRIGHT = KNFundRight_Res,
        KN_RECEIVE_QRYVOLUMERIGHT = KNVolumeRight_Res,
        KN_RESPONSE_RECEIVE_QRYSUBRANGEVALUERIGHTT = KNRangeValueRight_Res,
    }

    /// <summary>
    /// 接口返回值
    /// </summary>
    public enum KNApiEnumReturnValueType
    {
        /// <summary>
        /// Zero is the only named return value; any other code returned has no name in this enum.
        /// </summary>
        KNApiEnumReturnValue_OK = 0,
    }
}
