// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>Settings of a header button that a click handler reads.</summary>
    public interface IButtonProperties
    {
        object Tag { get; }
    }

    /// <summary>A button in a panel header.</summary>
    public interface IButton
    {
        IButtonProperties Properties { get; }
    }

    public class ButtonEventArgs : EventArgs
    {
        public ButtonEventArgs(IButton button)
        {
            Button = button;
        }

        public IButton Button { get; private set; }
    }

    public delegate void ButtonEventHandler(object sender, ButtonEventArgs e);
}
