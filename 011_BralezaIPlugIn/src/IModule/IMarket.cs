using System;

namespace BralezaIPlugIn.IModule
{
    /// <summary>
    /// 行情与可开可平量
    /// </summary>
    public interface IMarket
    {
        /// <summary>
        /// 可开量、可平今量、可平昨量
        /// </summary>
        void AccountInvestorOffset(string account, char hedgeFlag, char direction, string instrumentID, double price, ref int openVolume, ref int closeTodayVolume, ref int closeVolume);

        /// <summary>
        /// 价格是否在涨跌停之内
        /// </summary>
        bool PriceIsRight(string instrumentID, double price);

        /// <summary>
        /// 合约最新行情（sMarketField）所在的非托管内存，无行情为 IntPtr.Zero
        /// </summary>
        IntPtr getOneMarketData(string instrumentID);
    }
}
