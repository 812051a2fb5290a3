// Stand-in for the native KN_Interface library (KN_Encrypt/KN_Decrypt): plain managed code, reversible with the seed.
using System;
using System.Text;

namespace KN_Interface
{
    /// <summary>
    /// 加解密：UTF-8 字节与种子循环异或后以十六进制表示；解密为其逆运算
    /// </summary>
    public static class Kn_Interface
    {
        /// <summary>
        /// 加密 src 的前 srcLen 个字符，结果写入 outBuf，返回结果长度
        /// </summary>
        public static int KN_Encrypt(string src, int srcLen, string seed, int seedLen, StringBuilder outBuf)
        {
            byte[] data = Xor(Encoding.UTF8.GetBytes(src.Substring(0, srcLen)), seed, seedLen);
            outBuf.Clear();
            foreach (byte b in data)
            {
                outBuf.Append(b.ToString("X2"));
            }
            return outBuf.Length;
        }

        /// <summary>
        /// 解密 src 的前 srcLen 个字符，结果写入 outBuf，返回结果长度；不是加密串时返回 0
        /// </summary>
        public static int KN_Decrypt(string src, int srcLen, string seed, int seedLen, StringBuilder outBuf)
        {
            outBuf.Clear();
            string hex = src.Substring(0, srcLen);
            if (hex.Length % 2 != 0) return 0;
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                if (!byte.TryParse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out data[i])) return 0;
            }
            outBuf.Append(Encoding.UTF8.GetString(Xor(data, seed, seedLen)));
            return outBuf.Length;
        }

        private static byte[] Xor(byte[] data, string seed, int seedLen)
        {
            byte[] key = Encoding.UTF8.GetBytes(seed.Substring(0, seedLen));
            if (key.Length == 0) return data;
            for (int i = 0; i < data.Length; i++)
            {
                data[i] ^= key[i % key.Length];
            }
            return data;
        }
    }
}
