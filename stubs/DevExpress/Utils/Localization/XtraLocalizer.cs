// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
namespace DevExpress.Utils.Localization
{
    /// <summary>Texts of a control family, keyed by an id enum. One process-wide Active localizer per
    /// family; subclasses override GetLocalizedString for their language and defer to the base.</summary>
    public class XtraLocalizer<T> where T : struct
    {
        private static XtraLocalizer<T> active;

        /// <summary>The localizer the controls read; a plain one until a language is set.</summary>
        public static XtraLocalizer<T> Active
        {
            get { return active ?? (active = new XtraLocalizer<T>()); }
            set { active = value; }
        }

        public virtual string Language
        {
            get { return "English"; }
        }

        /// <summary>The base text of an id: its name.</summary>
        public virtual string GetLocalizedString(T id)
        {
            return id.ToString();
        }
    }
}
