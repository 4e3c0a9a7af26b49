/*
 * Sends one alert synchronously: it builds the text-message JSON with JObject and posts it through
 * a new HttpClient.
 */
using Newtonsoft.Json.Linq;
using System.Configuration;
using System.Net.Http;
using System.Text;

namespace Yee.DDJB.Core
{
    public class TaokeUtils
    {
        /// <summary>
        /// 向企业微信群机器人（配置QiWXRobotUrl）推送文本消息：标题和消息各占一行
        /// </summary>
        public static void QiWXErrMsgPush(string title, string message)
        {
            var url = ConfigurationManager.AppSettings["QiWXRobotUrl"];
            var param = new JObject
            {
                ["msgtype"] = "text",
                ["text"] = new JObject { ["content"] = title + "\n" + message }
            };
            var client = new HttpClient();
            HttpContent httpContent = new StringContent(param.ToString(), Encoding.UTF8, "application/json");

            // Blocks on Result; the reply is not read, and a connection failure is thrown as an
            // AggregateException.
            HttpResponseMessage response = client.PostAsync(url, httpContent).Result;
        }
    }
}
