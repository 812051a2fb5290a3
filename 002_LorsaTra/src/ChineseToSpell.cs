/*
 * Replaces each Chinese character with the capital initial of its pinyin by encoding it as GB2312
 * and finding its code among the sorted areaCode bounds; other characters pass through unchanged.
 */
using System.Text;

namespace LorsaTra
{
    /// <summary>
    /// 汉字转拼音首字母（用于下拉框按拼音过滤）
    /// </summary>
    public static class ChineseToSpell
    {
        // GB2312 一级汉字按拼音排序，每个首字母的起始区位码（I、U、V 没有汉字，与下一个相同）
        private static readonly int[] areaCode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290 };

        private static readonly Encoding gb2312 = Encoding.GetEncoding("gb2312");

        /// <summary>
        /// 把字符串中的汉字换成拼音首字母（大写），其他字符原样保留
        /// </summary>
        public static string Convert(string chinese)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in chinese)
            {
                sb.Append(GetInitial(ch));
            }
            return sb.ToString();
        }

        private static char GetInitial(char ch)
        {
            if (ch < 0x80)
            {
                return ch;
            }
            byte[] bytes = gb2312.GetBytes(ch.ToString());
            if (bytes.Length != 2)
            {
                return ch;
            }
            // Lead byte times 256 plus trail byte gives one number that can be compared with
            // areaCode.
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < 26; i++)
            {
                // Range i is [areaCode[i], areaCode[i+1]), so two equal neighbours make an empty
                // range and that letter is never returned.
                if (code >= areaCode[i] && code < areaCode[i + 1])
                {
                    return (char)('A' + i);
                }
            }
            // Codes below the first bound, or at or above the last, keep the original character.
            return ch;
        }
    }
}
