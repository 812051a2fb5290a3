/*
 * Finds the Form that hosts a menu item, and picks a NotifyIcon or WinForms Timer out of a form's
 * fields by reflection. A menu item is walked up its OwnerItem chain to the top item, then up its
 * tool strip's Parent chain to the root control, which is returned only if it is a Form. The field
 * lookups accept a component only when its Tag, as text, equals the form's Name, so a form marks
 * its own icon or timer by setting that Tag.
 */
using System;
using System.Windows.Forms;
using System.Reflection;


namespace LorsaTra
{ 
    /// <summary>
    /// 对象帮助类
    /// </summary>
    public class ControlsHelper
    {
        /// <summary>
        /// 按照控件名称对象，查找该控件所属的Form
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static Form GetOwnerFormByControl(object ctl)
        {
            Form _Ownfrm = null;

            // Any argument that is not a ToolStripMenuItem, null included, gives null.
            if (ctl != null && ctl is ToolStripMenuItem)
            {
                // The top item's Owner is the tool strip hosting it, and the climb starts from
                // that strip's Parent; if the OwnerItem chain meets an item that is not a
                // ToolStripMenuItem, the as-cast yields null and so does the whole expression.
                Control ctlParent = GetParentForm(GetParentMenuitem(ctl as ToolStripMenuItem)?.Owner.Parent);
                if (ctlParent is Form)
                {
                    _Ownfrm = ctlParent as Form;
                }
            }

            return _Ownfrm;
        }

        /// <summary>
        /// 获取当前控档端对象
        /// </summary>
        /// <param name="ctl"></param>
        /// <returns></returns>
        public static Control GetParentForm(Control ctl)
        {

            // Stops at the first control with no Parent, so the result is the outermost ancestor,
            // which need not be a Form; null in gives null out.
            if (ctl != null && ctl.Parent != null)
            {
                return GetParentForm(ctl.Parent);
            }
            else
            {
                return ctl;
            }
        }


        public static NotifyIcon GetNotifyIconByForm(System.Windows.Forms.Form frm)
        {
            NotifyIcon _NotifyIcon = null;

            try
            {

                foreach (FieldInfo f in ReflectionHelper.GetFields(frm, false))
                {
                    if (f.FieldType == typeof(System.Windows.Forms.NotifyIcon))
                    {
                        System.Windows.Forms.NotifyIcon ctl = (System.Windows.Forms.NotifyIcon)f.GetValue(frm);
                        // The field type must be exactly NotifyIcon; the loop never breaks, so
                        // with several matching fields the last one wins.
                        if (ctl != null && ctl.Tag != null && ctl.Tag.ToString() == frm.Name)
                        {
                            _NotifyIcon = ctl;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // After a failure, the match found so far, or null, is returned.
                Console.Error.WriteLine(ex.ToString());
            }


            return _NotifyIcon;

        }


        public static System.Windows.Forms.Timer GetTimerLockByForm(System.Windows.Forms.Form frm)
        {
            System.Windows.Forms.Timer _Timer = null;

            try
            {

                foreach (FieldInfo f in ReflectionHelper.GetFields(frm, false))
                {
                    if (f.FieldType == typeof(System.Windows.Forms.Timer))
                    {
                        System.Windows.Forms.Timer ctl = (System.Windows.Forms.Timer)f.GetValue(frm);
                        // Same rule as the NotifyIcon lookup: exact Timer type, Tag text equal to
                        // the form's Name, last match wins.
                        if (ctl != null && ctl.Tag != null && ctl.Tag.ToString() == frm.Name)
                        {
                            _Timer = ctl;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
            }


            return _Timer;

        }


        /// <summary>
        /// 获取顶层父级菜单ToolStripMenuItem控件（顶层父菜单父控件是MenuStrip）
        /// </summary>
        /// <param name="tsmi">ToolStripMenuItem控件</param>
        /// <returns></returns>
        private static ToolStripMenuItem GetParentMenuitem(ToolStripMenuItem tsmi)
        {
            // Follows OwnerItem links up to the item that has no owner item, the top-level entry
            // of the menu.
            if (tsmi != null && tsmi.OwnerItem != null)
            {
                return GetParentMenuitem(tsmi.OwnerItem as ToolStripMenuItem);
            }
            else
            {
                return tsmi;
            }
        }
    }
}
