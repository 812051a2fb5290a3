/*
 * Splits newline-joined confirmation text into its non-empty lines.
 */
using System;
using System.Collections.Generic;

namespace MeldaNex
{
    /// <summary>
    /// 下单板的公共方法
    /// </summary>
    public static class CommonMethod
    {
        /// <summary>
        /// 把以换行连接的确认文字拆成各行，空行不要
        /// </summary>
        public static List<string> getStringLines(string text)
        {
            // "\r\n" and a lone "\n" both split, so "a\r\n\r\nb" gives "a" and "b".
            return new List<string>(text.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}
