/*
 * Posts parameters to a URL through one static HttpClient that every instance shares, either as a
 * form body or as a JSON object. Both methods block until the reply arrives and return its body as
 * a string without checking the status code.
 */
using DdjbSdk.Request;
using DdjbSdk.Response;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;

namespace DdjbSdk.Client
{
    public class HttpExecuter
    {
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 以表单方式POST参数，返回响应正文（出错的状态码也返回正文）
        /// </summary>
        public string Post(string url, IDictionary<string, string> parameters, IDictionary<string, string> headers)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = new FormUrlEncodedContent(parameters);
            foreach (var header in headers)
            {
                // Headers are added without format checks. The return value is ignored, so a
                // header that request headers cannot hold is skipped.
                request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            return client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// 以JSON方式POST参数，返回响应正文
        /// </summary>
        public string PostJson(string url, IDictionary<string, string> parameters)
        {
            HttpContent content = new StringContent(JsonConvert.SerializeObject(parameters), Encoding.UTF8, "application/json");
            // A failure in the send or the read surfaces from .Result wrapped in an
            // AggregateException.
            return client.PostAsync(url, content).Result.Content.ReadAsStringAsync().Result;
        }
    }
}
