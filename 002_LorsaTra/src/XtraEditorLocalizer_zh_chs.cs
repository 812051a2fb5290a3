using DevExpress.XtraEditors.Controls;

namespace LorsaTra
{
    /// <summary>
    /// DevExpress.XtraEditors中文本地化
    /// </summary>
    public class XtraEditorLocalizer_zh_chs : Localizer
    {
        // The stand-in editors and bars show no built-in texts of their own, so only the language is set here.
        public override string Language
        {
            get { return DevExpressLocalizerHelper.Language; }
        }
    }
}
