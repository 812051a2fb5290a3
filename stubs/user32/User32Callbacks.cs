// Stand-in for user32.dll (managed half): the focus and capture lookups that the native stand-in libuser32stub.so asks WinForms for.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace User32Stub
{
    public static class User32Callbacks
    {
        private delegate IntPtr FocusLookup();
        private delegate int CaptureRelease();

        [DllImport("libuser32stub.so")]
        private static extern void User32RegisterCallbacks(FocusLookup focus, CaptureRelease capture);

        // Kept here so the collector never frees what native code calls.
        private static readonly FocusLookup focusLookup = FocusedHandle;
        private static readonly CaptureRelease captureRelease = ReleaseCapture;
        private static readonly PressFilter pressFilter = new PressFilter();

        // Mono raises Leave before the focus moves, where Windows raises it after. Mono marks the control
        // that Focus() is moving to with this field; a mouse press moves it without Focus(), see PressFilter.
        private static readonly FieldInfo isFocusing = typeof(Control).GetField("is_focusing", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// Hands the lookups to the native library; called once at the program's start.
        /// </summary>
        public static void Register()
        {
            User32RegisterCallbacks(focusLookup, captureRelease);
            Application.RemoveMessageFilter(pressFilter);
            Application.AddMessageFilter(pressFilter);
        }

        // While the focus is moving, the control receiving it, as GetFocus answers on Windows.
        private static IntPtr FocusedHandle()
        {
            Control focused = Find(c => (bool)isFocusing.GetValue(c), c => true)
                ?? pressFilter.Pressed ?? Find(c => c.Focused, c => c.ContainsFocus);
            return focused != null ? focused.Handle : IntPtr.Zero;
        }

        // Notes the focusable control under a left press (the one Mono focuses) while the press is handled,
        // that is up to the next message.
        private class PressFilter : IMessageFilter
        {
            public Control Pressed;

            public bool PreFilterMessage(ref Message m)
            {
                Control control = Control.FromHandle(m.HWnd);
                Pressed = m.Msg == 0x201 && control != null && control.CanSelect ? control : null;     // WM_LBUTTONDOWN
                return false;
            }
        }

        private static int ReleaseCapture()
        {
            Control captured = Find(c => c.Capture, c => true);
            if (captured != null)
                captured.Capture = false;
            return 1;
        }

        // Searches the open forms' control trees, descending only where 'descend' holds.
        private static Control Find(Func<Control, bool> match, Func<Control, bool> descend)
        {
            foreach (Form form in Application.OpenForms)
            {
                Control found = Find(form, match, descend);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static Control Find(Control control, Func<Control, bool> match, Func<Control, bool> descend)
        {
            if (match(control))
                return control;
            if (!descend(control))
                return null;
            foreach (Control child in control.Controls)
            {
                Control found = Find(child, match, descend);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
