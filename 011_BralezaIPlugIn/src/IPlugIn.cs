using System.Collections.Generic;
using LorsaTra.Trade.KNMessage;

namespace BralezaIPlugIn
{
    /// <summary>
    /// 插件：终端创建后按 PlugInName 注册，交给它回调对象，停靠或弹出它的 MainControl，
    /// 按 Subscription() 所列的消息向它推送数据。
    /// </summary>
    public interface IPlugIn
    {
        /// <summary>
        /// 插件名，插件管理器以此为键
        /// </summary>
        string PlugInName { get; }

        string Description { get; }

        /// <summary>
        /// 插件的界面（窗体或用户控件）
        /// </summary>
        object MainControl { get; }

        /// <summary>
        /// 交给插件回调对象；插件把它转成自己的回调接口
        /// </summary>
        void Initialize(ICallBackBase callback);

        void UnInitialize();

        /// <summary>
        /// 插件接收的消息
        /// </summary>
        List<KNApiEnumMsgType> Subscription();

        void PushData(KNApiEnumMsgType MsgID, object obj);
    }
}
