using LorsaTra.Module.Grid;

namespace BralezaIPlugIn
{
    /// <summary>
    /// 表格面板插件（行情、持仓、资金）
    /// </summary>
    public interface IPlate : IPlugIn
    {
        /// <summary>
        /// 其他插件推送来的表格样式
        /// </summary>
        void set_AppiontStyle(PlugInConfig plugin);
    }
}
