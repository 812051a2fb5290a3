namespace BralezaIPlugIn
{
    /// <summary>
    /// 共享表格数据的插件（行情）
    /// </summary>
    public interface IGridDataShare
    {
    }
}
