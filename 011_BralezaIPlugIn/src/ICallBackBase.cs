/*
 * Defines the callback members that every plugin receives in Initialize: replaying or routing
 * message data, reading an account's link status, and writing logs stamped with exchange time and
 * the main account.
 */
using System;
using LorsaTra;
using LorsaTra.Module.Login;
using LorsaTra.Trade.KNMessage;

namespace BralezaIPlugIn
{
    /// <summary>
    /// 终端交给每个插件的回调对象的公共部分
    /// </summary>
    public interface ICallBackBase
    {
        /// <summary>
        /// 把终端已有的该类数据回放给插件
        /// </summary>
        void RequestSubscriptionData(KNApiEnumMsgType msgID, IPlugIn plugin);

        /// <summary>
        /// 把数据交给名为 plugInName 的插件；没有该插件（如 "null"）时推送给订阅了该消息的插件
        /// </summary>
        void RequestSubscriptionData(KNApiEnumMsgType msgID, object data, string plugInName);

        /// <summary>
        /// 账户连接状态；LinkStatus.LinkDisConnect 为断开
        /// </summary>
        int GetAccountStatus(string account);

        /// <summary>
        /// The order panel's PushData sends each caught exception here with LogEnum.Error, the
        /// message and the stack trace.
        /// </summary>
        void KNLogsWrite(LogEnum type, DateTime time, string account, string text);

        /// <summary>
        /// Its value becomes the time argument of KNLogsWrite.
        /// </summary>
        DateTime GetExchangeTime();

        /// <summary>
        /// Its MainAccount field names the account on each log entry.
        /// </summary>
        MainAccountInfo GetMainAccountInfos();
    }
}
