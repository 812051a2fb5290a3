namespace LorsaTra.Trade
{
    // 带 THOST_FTDC_ 前缀的名称与短名称同值。Mono 的 Enum.ToString() 对同值的名称按二分查找取其一，
    // 所以同值的两个名称的声明先后决定打印出哪一个：下面的顺序使买卖方向、投机套保打印短名称
    // （"Buy"、"Speculation" 等，调用方比较的正是这些字符串）。改动成员时要保持这一点。

    /// <summary>
    /// 买卖方向
    /// </summary>
    public enum TThostFtdcDirectionType
    {
        THOST_FTDC_D_Buy = '0',
        Buy = '0',
        Sell = '1',
        THOST_FTDC_D_Sell = '1',
    }

    /// <summary>
    /// 投机套保标志
    /// </summary>
    public enum TThostFtdcHedgeFlagType
    {
        Speculation = '1',
        THOST_FTDC_HF_Arbitrage = '2',
        Arbitrage = '2',
        Hedge = '3',
        THOST_FTDC_HF_Hedge = '3',
    }

    /// <summary>
    /// 报单状态（没有名称的值，如 100，打印为数字）
    /// </summary>
    public enum TThostFtdcOrderStatusType
    {
        THOST_FTDC_OST_AllTraded = '0',
        THOST_FTDC_OST_Canceled = '5',
        COMBlank = 'e',
        CSstore = 'f',
        CSmulti = 'g',
        Cache = 'h',
    }

    /// <summary>
    /// 产品类型
    /// </summary>
    public enum TThostFtdcProductClassType
    {
        Option = '2',
        THOST_FTDC_PC_Combination = '3',
        Combining = '3',
    }

    /// <summary>
    /// 开平：平仓 "1"、平今 "3"
    /// </summary>
    public enum TradingAction
    {
        Close = '1',
        CloseToday = '3',
    }

    /// <summary>
    /// 监控权限位（MonitorRightRsp.right 的位，也是 RequestMonitorRight() 的键）
    /// </summary>
    public enum RightTypeCode
    {
        TRADE_STATION_CLOSE_POSITION = 4,
    }

    /// <summary>
    /// 账户连接状态（GetAccountStatus 的返回值）
    /// </summary>
    public enum LinkStatus
    {
        LinkDisConnect = -100,
    }
}
