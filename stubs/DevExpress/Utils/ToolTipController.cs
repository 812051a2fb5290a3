// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>A tip to show: the object it belongs to (the same object keeps the tip up) and its text.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; private set; }

        public string Text { get; private set; }

        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; private set; }

        public Point ControlMousePosition { get; private set; }

        /// <summary>Set by a handler to the tip to show; left null for none.</summary>
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Tool tips for the controls it is attached to: on mouse move it asks GetActiveObjectInfo for
    /// the tip under the mouse and shows it with a WinForms ToolTip. With HTML text on, the tags
    /// (&lt;b&gt;, &lt;Color=…&gt;) are taken out, since the plain tip cannot draw them.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();
        private object shownObject;
        private Control shownOn;

        public ToolTipController()
        {
            Appearance = new AppearanceObject();
            AutoPopDelay = 5000;
        }

        public bool AllowHtmlText { get; set; }

        public AppearanceObject Appearance { get; private set; }

        public int AutoPopDelay
        {
            get { return toolTip.AutoPopDelay; }
            set { toolTip.AutoPopDelay = value; }
        }

        public bool Rounded { get; set; }

        public bool ShowBeak
        {
            get { return toolTip.IsBalloon; }
            set { toolTip.IsBalloon = value; }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Shows tips over owner and its child controls; positions are in owner's coordinates.</summary>
        internal void Attach(Control owner)
        {
            attachedTo = owner;
            Hook(owner, owner);
        }

        /// <summary>Stops the tips; the mouse handlers stay on the controls and are ignored.</summary>
        internal void Detach(Control owner)
        {
            if (attachedTo == owner) attachedTo = null;
            Hide();
        }

        private Control attachedTo;
        private readonly System.Collections.Generic.HashSet<Control> hooked = new System.Collections.Generic.HashSet<Control>();

        private void Hook(Control owner, Control c)
        {
            if (!hooked.Add(c)) return;
            c.MouseMove += (s, e) => OnMouseMove(owner, c, e.Location);
            c.MouseLeave += (s, e) => Hide();
            c.ControlAdded += (s, e) => Hook(owner, e.Control);
            foreach (Control child in c.Controls) Hook(owner, child);
        }

        private void OnMouseMove(Control owner, Control source, Point location)
        {
            if (owner != attachedTo || GetActiveObjectInfo == null) return;
            Point p = source == owner ? location : owner.PointToClient(source.PointToScreen(location));
            ToolTipControllerGetActiveObjectInfoEventArgs e = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, p);
            GetActiveObjectInfo(this, e);
            if (e.Info == null || string.IsNullOrEmpty(e.Info.Text))
            {
                Hide();
                return;
            }
            if (shownOn == source && Equals(shownObject, e.Info.Object)) return;
            Hide();
            bool html = e.Info.AllowHtmlText == DefaultBoolean.True || (e.Info.AllowHtmlText == DefaultBoolean.Default && AllowHtmlText);
            string text = html ? Regex.Replace(e.Info.Text, "<[^<>]*>", "") : e.Info.Text;
            shownObject = e.Info.Object;
            shownOn = source;
            toolTip.Show(text.TrimEnd(), source, location.X + 12, location.Y + 18, AutoPopDelay);
        }

        private void Hide()
        {
            if (shownOn != null) toolTip.Hide(shownOn);
            shownOn = null;
            shownObject = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
