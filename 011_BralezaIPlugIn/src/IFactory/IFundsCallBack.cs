/*
 * Callback for a funds plugin: reads time rights and fund risk parameters, and sets a time
 * adjustment rule whose detail records arrive as an unmanaged pointer plus a count.
 */
using System;
using System.Collections.Generic;
using KN_Common.Kn_EntityClass;
using LorsaTra.Trade;

namespace BralezaIPlugIn.IFactory
{
    /// <summary>
    /// 资金插件（时间调仓）的回调
    /// </summary>
    public interface IFundsCallBack : ICallBackBase
    {
        Dictionary<string, KNSubTimeRightField> RequestQryTimeRight();

        Dictionary<string, KNFundRiskParamField> RequestQryFundRiskParam();

        /// <summary>
        /// 设置时间调仓规则；details 指向 detailCount 个 Kn_SubTimeRightDetailDefine；action '1' 删除
        /// </summary>
        int ReqSetTimeRight(string account, int timeRightID, string timeTo, string products, IntPtr details, int detailCount, char forbid, string forbidEndTime, char action);
    }
}
