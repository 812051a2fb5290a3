/*
 * A date picker that reads and writes its value as yyyyMMdd text through the Kn_IControl methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using KN_Common;

namespace KN_FormModel
{
    /// <summary>
    /// 日期控件
    /// 说明：值以 yyyyMMdd 字符串读写
    /// </summary>
    public class Kn_DateTime : DateTimePicker, Kn_IControl
    {
        #region Kn_IControl 成员

        public string GetRealityValue()
        {
            // Only the date is written; the time of day held in Value is dropped.
            return this.Value.ToString("yyyyMMdd");
        }

        public void SetRealityValue(object value)
        {
            DateTime date;
            //不是 yyyyMMdd 的值不改变当前日期
            if (value != null && DateTime.TryParseExact(value.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                this.Value = date;
            }
        }

        public string GetKeyRealityValue()
        {
            return GetRealityValue();
        }

        /// <summary>
        /// A date has nothing to refresh, so this does nothing and DataSuccess always reports true.
        /// </summary>
        public void UpdateData(Dictionary<string, string> fieldValue)
        {
        }

        public bool DataSuccess()
        {
            return true;
        }

        #endregion
    }
}
