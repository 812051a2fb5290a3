/*
 * Installs Simplified Chinese localizers for the DevExpress grid, editors, bars and docking by
 * assigning each library's static Active localizer; Language holds the culture name that
 * XtraGridLocalizer_zh_chs reports.
 */
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraEditors.Controls;

namespace LorsaTra
{
    public class DevExpressLocalizerHelper
    {
        public static string Language = "zh-chs";//中文

        public static void SetSimpleChinese()
        {
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new XtraGridLocalizer_zh_chs();
            // The generic localizer slot for GridStringId is assigned as well as
            // GridLocalizer.Active.
            DevExpress.Utils.Localization.XtraLocalizer<DevExpress.XtraGrid.Localization.GridStringId>.Active = new XtraGridLocalizer_zh_chs();
            DevExpress.XtraEditors.Controls.Localizer.Active = new XtraEditorLocalizer_zh_chs();

            DevExpress.XtraBars.Localization.BarLocalizer.Active = new XtraBarsLocalizer_zh_chs();

            DevExpress.XtraBars.Localization.BarLocalizer.Active = new XtraBarsLocalizer_zh_chs();
            DevExpress.Utils.Localization.XtraLocalizer<DevExpress.XtraBars.Docking.DockManagerStringId>.Active = new XtraDockLocalizer_zh_chs();
        }
    }
}
