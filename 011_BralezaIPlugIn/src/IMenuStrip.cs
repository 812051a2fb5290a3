using System.Windows.Forms;

namespace BralezaIPlugIn
{
    /// <summary>
    /// 在终端主菜单里放一个菜单项的插件
    /// </summary>
    public interface IMenuStrip
    {
        /// <summary>
        /// 菜单项在主菜单中的次序
        /// </summary>
        int toolStripMenuIndex { get; }

        ToolStripMenuItem toolStripMenuItem { get; }
    }
}
