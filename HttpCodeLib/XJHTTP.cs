/*
 * Stateless string helpers: an MD5 digest, Base64 of a string's bytes in a chosen encoding, and
 * extraction of the text between two markers.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace HttpCodeLib
{
    /// <summary>
    /// 字符串辅助方法
    /// </summary>
    public class XJHTTP
    {
        /// <summary>
        /// 字符串UTF-8字节的MD5，小写十六进制
        /// </summary>
        public string EncryptMD5String(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                // Unlike the uppercase sign in PopBaseHttpRequest, this digest is lowercased after
                // the dashes are removed, leaving 32 hex characters.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(str))).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// 字符串转Base64，encoding为null时使用UTF-8
        /// </summary>
        public string GetString2Base64(string str, Encoding encoding)
        {
            return Convert.ToBase64String((encoding ?? Encoding.UTF8).GetBytes(str));
        }

        /// <summary>
        /// 取第一个left与其后第一个right之间的文本，任一找不到时返回空字符串
        /// </summary>
        public string GetStringMid(string str, string left, string right)
        {
            // Example: "a[b]c[d]" with "[" and "]" gives "b". An empty left matches at 0, and an
            // empty right matches right after left, giving an empty result.
            int start = str.IndexOf(left, StringComparison.Ordinal);
            if (start < 0)
            {
                return string.Empty;
            }
            start += left.Length;
            int end = str.IndexOf(right, start, StringComparison.Ordinal);
            return end < 0 ? string.Empty : str.Substring(start, end - start);
        }
    }
}
