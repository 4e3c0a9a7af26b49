/*
 * Base for every goods-API request. Subclasses supply the parameters, version, HTTP method and API
 * type. The base holds the shared credentials, one fixed timestamp, the JSON Accept header and the
 * MD5 sign, which PopClient.SyncInvoke appends before posting.
 */
using DdjbSdk.Response;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 多多进宝web请求基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class PopBaseHttpRequest<T> : IPopRequest<T> where T : PopBaseHttpResponse
    {
        private long timestamp;

        /// <summary>
        /// 应用id，由客户端调用时填写
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// 应用秘钥，由客户端调用时填写，只用于签名，不发送
        /// </summary>
        public string ClientSecret { get; set; }

        /// <summary>
        /// 授权令牌
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// 时间戳（秒），首次取值后固定，参数和签名使用同一个值
        /// </summary>
        public long GetTimestamp()
        {
            // Zero marks "not yet read", so the first call fixes the value and later calls return
            // that same second, however much later they come.
            if (timestamp == 0)
            {
                timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
            return timestamp;
        }

        public string GetDataType()
        {
            return "JSON";
        }

        public IDictionary<string, string> GetHeaderParameters()
        {
            PopDictionary headers = new PopDictionary();
            headers.Add("Accept", "application/json");
            return headers;
        }

        /// <summary>
        /// MD5(client_secret + 按键排序的每个键和值 + client_secret)，大写十六进制
        /// </summary>
        public string GetSign()
        {
            StringBuilder text = new StringBuilder(ClientSecret);
            // Example: secret S and parameters {b=2, a=1} hash the UTF-8 text "Sa1b2S". Ordinal
            // order puts uppercase keys before lowercase ones, and the 16 hash bytes become 32
            // uppercase hex characters.
            foreach (var parameter in GetParameters().OrderBy(p => p.Key, StringComparer.Ordinal))
            {
                text.Append(parameter.Key).Append(parameter.Value);
            }
            text.Append(ClientSecret);
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }

        public abstract string GetVersion();

        /// <summary>
        /// Hides object.GetType: through a PopBaseHttpRequest reference this returns the API type
        /// string, but through an object reference it still returns the CLR type.
        /// </summary>
        public new abstract string GetType();

        public abstract string GetHttpMethod();

        public abstract IDictionary<string, string> GetParameters();
    }
}
