/*
 * Edit-form contract: build the layout and receive results tagged by module and request ID.
 */
using System;
using System.Windows.Forms;

namespace KN_Common
{
    public interface Kn_IEditForm
    {
        //生成表格
        void BuilderForm();
        //获取数据
        void ReceiveData(String errorMsg, Object Data, SqlExModule module, int requestID);
    }
}
