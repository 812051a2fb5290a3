/*
 * Evaluates a formula string with MathParser and reports through its return value whether the
 * expression was accepted.
 */
using System;

namespace LorsaTra
{
    public class MathHelper
    {
        /// <summary>
        /// 计算公式
        /// </summary>
        /// <param name="formula">公式字符串</param>
        /// <param name="value">返回值</param>
        /// <returns>计算是否成功</returns>
        public static bool Compute(string formula, out double value)
        {
            MathParser.MathParser parser = new MathParser.MathParser();
            bool flag = parser.StoreExpression(formula);
            if (flag)
            {
                value = Convert.ToDouble(parser.Eval());
                return flag;
            }
            // On a rejected formula the out value is 0.0, so callers must check the return value
            // to tell failure from a true zero.
            value = 0.0;
            return flag;
        }
    }
}
