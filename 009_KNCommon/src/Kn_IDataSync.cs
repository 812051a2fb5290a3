/*
 * Receives results tagged by module and request ID, and reports whether it is destroyed.
 */
using System;
using System.Windows.Forms;

namespace KN_Common
{
    public interface Kn_IDataSync
    {
        //获取数据
        void ReceiveData(String errorMsg, Object data, SqlExModule module, int requestID);
        //窗体销毁获取
        bool IsDestroyed();
    }
}
