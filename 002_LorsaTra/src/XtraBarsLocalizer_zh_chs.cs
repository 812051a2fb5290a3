using DevExpress.XtraBars.Localization;

namespace LorsaTra
{
    /// <summary>
    /// DevExpress.XtraBars中文本地化
    /// </summary>
    public class XtraBarsLocalizer_zh_chs : BarLocalizer
    {
        // The stand-in editors and bars show no built-in texts of their own, so only the language is set here.
        public override string Language
        {
            get { return DevExpressLocalizerHelper.Language; }
        }
    }
}
