/*
 * Callback for a rights-setting plugin. The Request methods return the current records of each
 * right type as dictionaries. The ReqSet methods send one record per call, taking the account
 * first and an action char last, and return an int status.
 */
using System.Collections.Generic;
using KN_Common.Kn_EntityClass;
using LorsaTra.Trade;

namespace BralezaIPlugIn.IFactory
{
    /// <summary>
    /// 权限设置插件的回调：取权限、设权限（服务器把设好的记录推回来）
    /// </summary>
    public interface IModuleRightCallBack : ICallBackBase
    {
        /// <summary>
        /// 监控权限；键为 RightTypeCode
        /// </summary>
        Dictionary<int, bool> RequestMonitorRight();

        /// <summary>
        /// Returns instruments keyed by a string; the rights setters use product and instrument
        /// data alongside it.
        /// </summary>
        Dictionary<string, CThostFtdcInstrumentField> RequestInstorment();

        Dictionary<string, KNFundRightField> RequestKnFundRightFields();

        Dictionary<string, KNVolumeRightField> RequestKnVolumeRightFields();

        Dictionary<string, KNSubProductField> RequestKnSubProductFields();

        Dictionary<string, KNSubTradeRightField> RequestKnSubTradeRightFields();

        Dictionary<string, KNSubRangeValueRightField> RequestKnSubRangeValueRights();

        /// <summary>
        /// 资金风控参数，键为参数编号
        /// </summary>
        Dictionary<string, KNFundRiskParamField> RequestQryFundRiskParam();

        Dictionary<string, KNSubTradeRightField> RequestQrySubTradeRight();

        Dictionary<string, KNFundRightField> RequestQryFundRight();

        Dictionary<string, KNVolumeRightField> RequestQryVolumeRight();

        Dictionary<string, KNSubProductField> RequestQryProductRight();

        Dictionary<string, KNSubRangeValueRightField> RequestQryRangeValueRight();

        /// <summary>
        /// action '0' 增改，'1' 删除；返回 0 成功，LinkStatus.LinkDisConnect 断开
        /// </summary>
        int ReqSetSubTradeRight(string account, char forbidOpen, string tradeTime, char action);

        /// <summary>
        /// fundRiskParamID refers to a parameter from RequestQryFundRiskParam;
        /// ReqSetRangeValueRight takes the same kind of ID.
        /// </summary>
        int ReqSetFundRight(string account, int fundRiskParamID, char lessOrMore, double paramValue, char forbidOpen, char adjustPosition, char action);

        /// <summary>
        /// Volume limits are set per account and product.
        /// </summary>
        int ReqSetVolumeRight(string account, string productID, int orderOpenVolume, int cancelCount, int positionNetVolume, int positionTotalVolume, int onceOpenVolume, char action);

        int ReqSetSubProductRight(string account, string productID, char instrumentType, char action);

        int ReqSetRangeValueRight(string account, int fundRiskParamID, double beginValue, double endValue, char resultParam, double value, char action);
    }
}
