/*
 * The new Add hides Dictionary.Add rather than overriding it, so the null check runs only through
 * a PopDictionary-typed reference; a call made through IDictionary goes straight to the base. A
 * repeated key throws ArgumentException in base.Add.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DdjbSdk
{
    /// <summary>
    /// 请求参数集合：值为null的参数不发送，bool发送为true/false，数字按固定格式转为字符串
    /// </summary>
    public class PopDictionary : Dictionary<string, string>
    {
        public new void Add(string key, string value)
        {
            if (value != null)
            {
                base.Add(key, value);
            }
        }

        public void Add(string key, object value)
        {
            if (value is bool)
            {
                // Convert.ToString would give "True"; this gives the lowercase form.
                Add(key, (bool)value ? "true" : "false");
            }
            else if (value != null)
            {
                Add(key, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
        }
    }
}
