// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Paint theme choice of a control. WinForms draws its own theme here, so these are kept only.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";

        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public bool UseDefaultLookAndFeel { get; set; } = true;

        public bool UseWindowsXPTheme { get; set; }
    }
}
