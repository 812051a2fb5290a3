/*
 * Converts an amount given as text into Chinese financial capital numerals, or returns the text
 * unchanged when it does not parse. Convert removes the sign, rounds to cents and splits off the
 * whole part. It passes the whole part's digit string to ConvertInteger and then appends 角 and 分.
 * ConvertInteger walks the digits from the left. The distance from the end picks the unit within
 * each four-digit group and the group marker at each boundary.
 */
using System;
using System.Globalization;
using System.Text;

namespace KN_Common
{
    /// <summary>
    /// 中文特殊转换：金额转中文大写
    /// </summary>
    public static class Kn_ChineseSpecial
    {
        /// <summary>
        /// Digits is indexed by digit value; Units by position inside a four-digit group; Sections
        /// by group number counted from the right.
        /// </summary>
        private static readonly string[] Digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] Sections = { "", "万", "亿", "万亿" };

        /// <summary>
        /// 金额转大写，如 "1234.56" → "壹仟贰佰叁拾肆元伍角陆分"；不是数字时原样返回
        /// </summary>
        public static string Convert(string value)
        {
            decimal money;
            if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out money))
            {
                return value;
            }
            StringBuilder sb = new StringBuilder();
            if (money < 0)
            {
                sb.Append("负");
                money = -money;
            }
            // Rounding happens after the sign is removed, so 2.345 and -2.345 both become 2.35
            // before the cents are taken.
            money = Math.Round(money, 2, MidpointRounding.AwayFromZero);
            decimal integer = Math.Truncate(money);
            int cents = (int)((money - integer) * 100);

            string integerText = ConvertInteger(integer.ToString(CultureInfo.InvariantCulture));
            if (integerText != string.Empty)
            {
                sb.Append(integerText).Append("元");
            }
            if (cents == 0)
            {
                if (integerText == string.Empty) sb.Append("零元");
                sb.Append("整");
                return sb.ToString();
            }
            // For 1.05, jiao is 0 and fen is 5, so a 零 follows 元 and the result is 壹元零伍分. For 0.05
            // there is no whole part and the result is just 伍分.
            int jiao = cents / 10, fen = cents % 10;
            if (jiao != 0)
            {
                sb.Append(Digits[jiao]).Append("角");
            }
            else if (integerText != string.Empty)
            {
                sb.Append("零");
            }
            if (fen != 0)
            {
                sb.Append(Digits[fen]).Append("分");
            }
            return sb.ToString();
        }

        private static string ConvertInteger(string digits)
        {
            if (digits == "0") return string.Empty;
            StringBuilder sb = new StringBuilder();
            int length = digits.Length;
            bool zero = false;
            bool sectionHasValue = false;
            for (int i = 0; i < length; i++)
            {
                int n = digits[i] - '0';
                int pos = length - 1 - i;
                if (n == 0)
                {
                    zero = true;
                }
                else
                {
                    // A run of zeros collapses into one 零, written only before the next nonzero
                    // digit and never at the start: 10001 gives 壹万零壹.
                    if (zero && sb.Length > 0) sb.Append("零");
                    zero = false;
                    sb.Append(Digits[n]).Append(Units[pos % 4]);
                    sectionHasValue = true;
                }
                if (pos % 4 == 0)
                {
                    // The group marker is added only when its group held a nonzero digit. So
                    // 100000 gives 壹拾万, and 100000000 gives 壹亿 with no stray 万.
                    if (sectionHasValue && pos / 4 < Sections.Length) sb.Append(Sections[pos / 4]);
                    sectionHasValue = false;
                }
            }
            return sb.ToString();
        }
    }
}
