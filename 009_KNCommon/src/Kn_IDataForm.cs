/*
 * Contract for a data form covering setup, layout building, results tagged by module and request
 * ID, and display.
 */
using System;

namespace KN_Common
{
    public interface Kn_IDataForm
    {
        //初始化
        void Init();
        //生成表格
        void BuilderForm();
        //获取数据
        void ReceiveData(String errorMsg, Object Data, SqlExModule module, int requestID);
        //窗体显示
        void ShowForm(string namespaceName, string className);
    }
}
