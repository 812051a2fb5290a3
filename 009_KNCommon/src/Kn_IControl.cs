/*
 * Contract for an input control: read its value and key, write a value, refresh from a field map,
 * and validate.
 */
using System;
using System.Collections.Generic;

namespace KN_Common
{
    public interface Kn_IControl
    {
        //获取数据
        string GetRealityValue();
        //输出数据
        void SetRealityValue(object value);
        //获取键值
        string GetKeyRealityValue();
        //刷新数据
        void UpdateData(Dictionary<String, String> fieldValue);
        //验证数据
        bool DataSuccess();
    }
}
