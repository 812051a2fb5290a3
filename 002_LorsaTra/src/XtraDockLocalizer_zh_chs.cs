/*
 * Supplies Simplified Chinese captions for DevExpress dock panel commands by overriding the
 * docking resource localizer. The reported language comes from a shared helper, and any command
 * not listed here falls back to the base localizer's resource lookup.
 */
using DevExpress.XtraBars.Docking;

namespace LorsaTra
{
    public class XtraDockLocalizer_zh_chs : DockManagerResXLocalizer
    {
        public override string Language
        {
            get
            {
                string result;
                // The language name is read from DevExpressLocalizerHelper on every access instead
                // of being fixed in this class.
                result = DevExpressLocalizerHelper.Language;
                return result;
            }
        }

        public override string GetLocalizedString(DockManagerStringId id)
        {
            switch (id)
            {
                case DockManagerStringId.CommandAutoHide:  //自动隐藏
                    return "自动隐藏";
                case DockManagerStringId.CommandActivate:  //激活
                    return "激活";
                case DockManagerStringId.CommandClose:     //关闭
                    return "关闭";
                case DockManagerStringId.CommandDock:      //填充
                    return "填充";
                case DockManagerStringId.CommandDockAsTabbedDocument://填充到选项卡
                    return "填充到选项卡";
                case DockManagerStringId.CommandFloat:     //浮动
                    return "浮动";
                case DockManagerStringId.CommandMaximize:  //最大化
                    return "最大化";
                case DockManagerStringId.CommandRestore:   //恢复
                    return "恢复";
                default:
                    // Every id without a case above, such as other dock manager strings, gets the
                    // base localizer's resource text, so it still has a caption.
                    return base.GetLocalizedString(id);
            }
        }
    }
}
