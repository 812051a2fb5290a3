/*
 * Splits definition-file text into usable pieces: comma lists of pipe pairs, semicolon lists of
 * calls with arguments, and dotted business numbers. AnalyticComBoxParam is the base splitter that
 * AnalyticSpecialValue and AnalyticpercentSource build dictionaries on. GetBusiness trims through
 * GetBusinessNumberNotSplit and fills a Kn_Business.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace KN_Common
{
    /// <summary>
    /// 业务号：Kn_实体.动作
    /// </summary>
    public class Kn_Business
    {
        //完整业务号
        public string BusinessNumber = string.Empty;
        //实体
        public string Entity = string.Empty;
        //动作
        public string Action = string.Empty;
    }

    /// <summary>
    /// 定义文件字符串解析
    /// </summary>
    public static class Kn_CombCmd
    {
        /// <summary>
        /// 解析组合参数 "a|1,b|2" → [a,1],[b,2]
        /// </summary>
        public static List<string[]> AnalyticComBoxParam(string param)
        {
            // Items that are blank after trimming are dropped, but kept items and their pipe parts
            // are not trimmed, so "a | 1" yields ["a ", " 1"].
            List<string[]> list = new List<string[]>();
            if (string.IsNullOrEmpty(param)) return list;
            foreach (string item in param.Split(','))
            {
                if (item.Trim() == string.Empty) continue;
                list.Add(item.Split('|'));
            }
            return list;
        }

        /// <summary>
        /// 解析特殊值 "0|否,1|是" → {0:否,1:是}
        /// </summary>
        public static Dictionary<string, string> AnalyticSpecialValue(string param)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string[] item in AnalyticComBoxParam(param))
            {
                // An item without a pipe maps to an empty string, and a repeated key keeps the
                // last value: "1|a,1|b" gives {1:b}.
                dic[item[0]] = item.Length > 1 ? item[1] : string.Empty;
            }
            return dic;
        }

        /// <summary>
        /// 解析比例来源 "值|比例,…"
        /// </summary>
        public static Dictionary<string, string> AnalyticpercentSource(string param)
        {
            return AnalyticSpecialValue(param);
        }

        /// <summary>
        /// 解析业务号
        /// </summary>
        public static Kn_Business GetBusiness(string source)
        {
            Kn_Business business = new Kn_Business();
            business.BusinessNumber = GetBusinessNumberNotSplit(source);
            // Only the first dot splits: "Kn_User.Add.Ext" gives Entity "Kn_User" and Action
            // "Add.Ext". With no dot, the whole number is the entity and Action stays empty.
            int dot = business.BusinessNumber.IndexOf('.');
            if (dot < 0)
            {
                business.Entity = business.BusinessNumber;
            }
            else
            {
                business.Entity = business.BusinessNumber.Substring(0, dot);
                business.Action = business.BusinessNumber.Substring(dot + 1);
            }
            return business;
        }

        /// <summary>
        /// 获取未拆分的业务号
        /// </summary>
        public static string GetBusinessNumberNotSplit(string business)
        {
            // Null becomes an empty string, so GetBusiness can search the result without a null
            // check.
            return business == null ? string.Empty : business.Trim();
        }

        /// <summary>
        /// 解析函数串 "RateNumberRide(100);Encrypt()" → {RateNumberRide:[100],Encrypt:[]}
        /// </summary>
        public static Dictionary<string, List<string>> GetVerifyFunc(string rule)
        {
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            if (string.IsNullOrEmpty(rule)) return dic;
            foreach (string item in rule.Split(';'))
            {
                string func = item.Trim();
                if (func == string.Empty) continue;
                List<string> args = new List<string>();
                int left = func.IndexOf('(');
                if (left >= 0)
                {
                    // The argument text runs to the last closing parenthesis. If none follows the
                    // opening one, everything after "(" is taken, so "F(1,2" gives F:[1,2].
                    int right = func.LastIndexOf(')');
                    string inner = right > left ? func.Substring(left + 1, right - left - 1) : func.Substring(left + 1);
                    // Empty parentheses give an empty list rather than one empty argument. A name
                    // seen twice keeps the arguments of its last call.
                    if (inner.Trim() != string.Empty)
                    {
                        args = inner.Split(',').Select(i => i.Trim()).ToList();
                    }
                    func = func.Substring(0, left).Trim();
                }
                dic[func] = args;
            }
            return dic;
        }

        /// <summary>
        /// 联动字段赋值：字段（多个用;隔开）取同一值
        /// </summary>
        public static Dictionary<string, string> ReplaceFieldValue(string field, string value, string business)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Every non-blank, trimmed field name receives the same value: "a; b;" gives {a:v,
            // b:v}.
            foreach (string f in field.Split(';'))
            {
                if (f.Trim() == string.Empty) continue;
                dic[f.Trim()] = value;
            }
            return dic;
        }

        /// <summary>
        /// 按指定字符拆分
        /// </summary>
        public static string[] SplitByAppoint(char split, string source)
        {
            // Each piece is trimmed but empty pieces are kept: ",a," split on ',' gives ["", "a",
            // ""].
            return source.Split(split).Select(i => i.Trim()).ToArray();
        }
    }

    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class Kn_StringExtension
    {
        /// <summary>
        /// 按分号拆分
        /// </summary>
        public static List<string> SplitBySemicolon(this string source)
        {
            // Pieces are neither trimmed nor filtered, so a trailing ';' leaves an empty last
            // entry.
            return source.Split(';').ToList();
        }
    }
}
