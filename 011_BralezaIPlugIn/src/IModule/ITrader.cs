namespace BralezaIPlugIn.IModule
{
    /// <summary>
    /// 下单、撤单、清仓
    /// </summary>
    public interface ITrader
    {
        /// <summary>
        /// 限价或对价报单。direction '0' 买 '1' 卖；offsetFlag "0" 开 "1" 平 "3" 平今；hedgeFlag "1" 投机 "2" 套利 "3" 套保；
        /// priceType '0' 按 price 限价，'1' 对价。返回报单引用，失败为负。
        /// </summary>
        int ReqNormalOrderInsert(string account, string instrumentID, char direction, string offsetFlag, int volume, double price, string hedgeFlag, char priceType, int reserved);

        /// <summary>
        /// 市价报单
        /// </summary>
        int ReqMarketOrderInsert(string account, string instrumentID, char direction, string offsetFlag, int volume, string hedgeFlag);

        int ReqCancelOrderAction(string account, string orderSysID, string exchangeID);

        /// <summary>
        /// 清仓：平掉账户的全部持仓
        /// </summary>
        int ClearPosition(string account, int a, int b, int c);
    }
}
