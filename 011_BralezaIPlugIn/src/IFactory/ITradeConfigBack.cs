namespace BralezaIPlugIn.IFactory
{
    /// <summary>
    /// 交易参数插件的回调
    /// </summary>
    public interface ITradeConfigBack : ICallBackBase
    {
    }
}
