using BralezaIPlugIn.IModule;

namespace BralezaIPlugIn.IFactory
{
    /// <summary>
    /// 下单板插件的回调
    /// </summary>
    public interface IOrderPlateBack : ICallBackBase, ITrader, IMarket
    {
        /// <summary>
        /// 账户在该合约该方向（"0" 买 "1" 卖）的持仓量和投保标志
        /// </summary>
        void GetPosition(string account, string instrumentID, string direction, ref int volume, ref char combHedgeFlag);

        /// <summary>
        /// type '0' 买价，'1' 卖价，'L' 最新价
        /// </summary>
        double getPriceFromMarketData(string instrumentID, char type);

        /// <summary>
        /// 让名为 plugInName 的插件（行情）显示此合约
        /// </summary>
        void SetTempInstrument(string instrumentID, string plugInName);
    }
}
