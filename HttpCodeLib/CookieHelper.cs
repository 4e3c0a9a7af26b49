/*
 * Converts between a "name=value; name=value" cookie string and a CookieCollection, and merges
 * newly received cookies into such a string so one cookie text can be carried from request to
 * request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace HttpCodeLib
{
    /// <summary>
    /// 专门针对于Cookie操作的一个工具类
    /// </summary>
    public class CookieHelper
    {
        /// <summary>
        /// 把"a=1; b=2"样式的Cookie字符串转为Cookie集合（路径为/）
        /// </summary>
        public static CookieCollection GetCookieCollection(string cookie)
        {
            CookieCollection cookies = new CookieCollection();
            // A null input is treated as an empty string and yields an empty collection.
            foreach (string pair in (cookie ?? "").Split(';'))
            {
                int eq = pair.IndexOf('=');
                // eq > 0 skips blank segments, pairs with no '=' and pairs with an empty name;
                // only the first '=' splits, so "t=a=b" gives name t and value a=b.
                if (eq > 0)
                {
                    cookies.Add(new Cookie(pair.Substring(0, eq).Trim(), pair.Substring(eq + 1).Trim(), "/"));
                }
            }
            return cookies;
        }

        /// <summary>
        /// 把新Cookie合并进Cookie字符串：同名的取新值，过期的删除
        /// </summary>
        public static string MergeCookie(string cookie, CookieCollection newCookies)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (Cookie item in GetCookieCollection(cookie))
            {
                // A name repeated in the old string keeps its last value.
                values[item.Name] = item.Value;
            }
            foreach (Cookie item in newCookies)
            {
                // An expired incoming cookie drops the stored name instead of being written back,
                // e.g. "a=1; b=2" with an expired b gives "a=1".
                if (item.Expired)
                {
                    values.Remove(item.Name);
                }
                else
                {
                    values[item.Name] = item.Value;
                }
            }
            return string.Join("; ", values.Select(v => v.Key + "=" + v.Value));
        }
    }
}
