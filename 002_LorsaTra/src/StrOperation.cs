/*
 * Encrypts and decrypts strings with DES, using a key and IV built the same way in both methods,
 * so EncodeString output passed to DecodeString gives back the input. Both report failure by
 * printing the exception and returning an empty string. The other methods work on formula text
 * where parameters are bracketed tokens. FindParam collects those tokens, and the substitution
 * methods use it to expand parameters from a dictionary, to test whether one parameter is reached
 * through others, or to swap tokens for display text. RepalceStr instead splits on operator
 * characters and replaces plain names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace LorsaTra
{
    public static class StrOperation
    {
        public static string DecodeString(string src)
        {
            try
            {
                string key = "PLACEHOLDER_PRODUCT_KEY";
                byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
                // Takes the first 8 characters of the key and UTF-8 encodes them; DES needs
                // exactly 8 key bytes, so each of those characters must encode to one byte.
                byte[] rgbKey = Encoding.UTF8.GetBytes(key.Substring(0, 8));
                byte[] rgbIV = Keys;

                // Input that is not valid Base64, or that fails to decrypt, lands in the catch and
                // yields "" instead of throwing.
                byte[] inputByteArray = Convert.FromBase64String(src);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);

                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Decrypts the last block and strips its padding; without this the tail of the
                // plaintext would be missing from mStream.
                cStream.FlushFinalBlock();

                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
                return "";
            }
        }

        public static string EncodeString(string src)
        {
            try
            {
                string key = "PLACEHOLDER_PRODUCT_KEY";
                byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
                byte[] rgbKey = Encoding.UTF8.GetBytes(key.Substring(0, 8));
                byte[] rgbIV = Keys;

                byte[] inputByteArray = Encoding.UTF8.GetBytes(src);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);

                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // Pads and writes the final block; without it the ciphertext would be cut short
                // and could not be decrypted.
                cStream.FlushFinalBlock();

                return Convert.ToBase64String(mStream.ToArray());
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.ToString());
                return "";
            }
        }

        /// <summary>
        /// 得到表达式中的参数
        /// </summary>
        public static List<string> FindParam(string formula)
        {
            List<string> lis = new List<string>();
            string str = "";
            bool isp = false;
            // Example: "[a]+[b]*2". The '[' sets isp and is appended by the check below, and a ']'
            // is appended in its own branch before the token is stored and isp cleared. This
            // yields "[a]" and "[b]", and text outside brackets is dropped.
            for (int i = 0; i < formula.Length; i++)
            {
                char ch = formula.ElementAt(i);
                if (ch.Equals(']'))
                {
                    str += ch.ToString();
                    lis.Add(str);
                    str = "";
                    isp = false;
                }
                else if (ch.Equals('['))
                {
                    isp = true;
                }
                if (isp)
                {
                    str += ch.ToString();
                }
            }
            return lis;
        }

        public static string RepalceStr(string source, Dictionary<string, string> repalceParam, params char[] ysf)
        {
            string str = "";
            string tempstr = "";
            for (int i = 0; i < source.Length; i++)
            {
                char ch = source.ElementAt(i);
                // Characters in ysf end the current token and are copied through. A token found as
                // a key becomes its value in parentheses, keeping precedence. Example: "a+b" with
                // {a:"x*2"} and ysf '+' gives "(x*2)+b".
                if (ysf.Contains(ch))
                {
                    if (tempstr != "")
                    {
                        if (repalceParam.ContainsKey(tempstr))
                        {
                            str = str + "(" + repalceParam[tempstr] + ")";
                        }
                        else
                        {
                            str += tempstr;
                        }
                        tempstr = "";
                    }
                    str += ch.ToString();
                }
                else
                {
                    tempstr += ch.ToString();
                }
            }
            // The last token has no operator after it, so it is flushed here.
            if (tempstr != "")
            {
                if (repalceParam.ContainsKey(tempstr))
                {
                    str = str + "(" + repalceParam[tempstr] + ")";
                }
                else
                {
                    str += tempstr;
                }
            }
            return str;
        }

        /// <summary>
        /// 替换包含的参数
        /// </summary>
        public static string RepToValueParam(string source, Dictionary<string, string> list, params char[] ysf)
        {
            foreach (string s in FindParam(source))
            {
                // Strips the brackets, because dictionary keys are bare names: "[a]" looks up "a".
                string sum = s.Substring(1, s.Length - 2);
                if (list.ContainsKey(sum) && list.Values.Contains(list[sum]))
                {
                    // The value is expanded first, so nested parameters resolve. Example: "[a]+1"
                    // with {a:"[b]*2", b:"3"} gives "((3)*2)+1".
                    source = source.Replace(s, "(" + RepToValueParam(list[sum], list, ysf) + ")");
                }
            }
            return source;
        }

        /// <summary>
        /// 替换包含的参数
        /// </summary>
        public static bool RepToValueParam(string source, Dictionary<string, string> list, string findValue)
        {
            bool b = false;
            List<string> listStr = FindParam(source);
            // findValue is compared with whole tokens, so it must include its brackets.
            if (listStr.Contains(findValue))
            {
                b = true;
            }
            foreach (string s in listStr)
            {
                string sum = s.Substring(1, s.Length - 2);
                if (list.ContainsKey(sum) && list.Values.Contains(list[sum]) && b == false)
                {
                    // Substitutes without parentheses and recurses; once b is true, later tokens
                    // are skipped. Example: source "[a]", findValue "[b]", {a:"[b]+1"} checks
                    // "[b]+1" and returns true.
                    b = RepToValueParam(source.Replace(s, list[sum]), list, findValue);
                }
            }
            return b;
        }

        /// <summary>
        /// 获取指标中显示的内容
        /// </summary>
        /// <param name="valueStr">值</param>
        /// <param name="_usable">列表</param>
        public static string getDisName(string valueStr, Dictionary<string, string> _usable)
        {
            string Str = valueStr;
            List<string> listStr = FindParam(valueStr);
            for (int i = 0; i < listStr.Count; i++)
            {
                // Here keys include the brackets, and a token missing from _usable throws
                // KeyNotFoundException. Each replacement works on the previous result, so a
                // repeated token is fully replaced on its first pass.
                Str = valueStr.Replace(listStr[i], _usable[listStr[i]]);
                valueStr = Str;
            }
            return Str;
        }


    }
}
