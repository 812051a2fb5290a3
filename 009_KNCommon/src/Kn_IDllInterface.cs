/*
 * Module entry point, initialized with the MDI parent form and handed a form-closed callback.
 */
using System;
using System.Windows.Forms;

namespace KN_Common
{
    public interface Kn_IDllInterface
    {
        //初始化
        void Init(Form mdiForm);
        //窗体关闭委托
        void SetFormClosedDelegate(System.Action<Form> fund);
    }
}
