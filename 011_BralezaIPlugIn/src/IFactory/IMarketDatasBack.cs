using LorsaTra.Module.Config;
using LorsaTra.Module.Grid;

namespace BralezaIPlugIn.IFactory
{
    /// <summary>
    /// 行情插件的回调
    /// </summary>
    public interface IMarketDatasBack : ICallBackBase
    {
        /// <summary>
        /// 订阅行情；instrumentIDs 为 "a;b;"，count 为个数
        /// </summary>
        void SubscribeMarketData(string instrumentIDs, int count);

        void OpenInstrumentGroupForm();

        /// <summary>
        /// 单击行情：填写下单板
        /// </summary>
        void SetOrderPlate(string instrumentID, char direction, char sourceDirection, char priceFlag, char source);

        void SetOrderPlateFocus(string focusType);

        /// <summary>
        /// 双击买卖价：经下单板下单
        /// </summary>
        void ReqNormalOrderInsertToOrderPlate(string instrumentID, char direction, char priceFlag, string offsetFlag);

        /// <summary>
        /// 把此样式用到所有表格
        /// </summary>
        PlugInConfig AllGridStyle { set; }

        SystemSetting Setting { get; }
    }
}
