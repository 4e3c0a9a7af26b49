/*
 * Wraps the remote calls a rebate worker makes: turning an item id, goods id or offer id into a
 * coupon or promotion link, paging rebate items from a service with a fallback host, and posting
 * error alerts to a chat robot webhook. Endpoints come from appSettings keys, with built-in
 * defaults when a key is absent. Each call blocks on its HTTP task with .Result, so callers wait
 * synchronously. Failures are handled differently per method: the goods-id lookup pushes an alert
 * and returns null, the offer-id lookup alerts and then throws, and the item list tries a second
 * host before throwing.
 */
using DdjbSdk.Response;
using HttpCodeLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;
using System.Net.Http;
using Yee.Api;
using Yee.Api.Response;
using Yee.DDJB.Core;

namespace TaobaoRebate2ItemsWorker
{
    public class ApiUtils
    {

        public static string Access_token { get; set; }

        /// <summary>
        /// Posts a form to the coupon API and returns the raw response body without checking the
        /// status; GetQuanUrl can read the link and rate out of such a body. The cookie starts
        /// empty and is passed by ref, but its updated value is not used afterwards.
        /// </summary>
        public static string GetQuanUrlInfo(QuanPostInfo info)
        {
            var httpHelper = new HttpHelpers();
            HttpResults hresult;
            var cookie = "";
            var url = System.Configuration.ConfigurationManager.AppSettings["QuanApiUrl"] ?? "http://tbapi.00o.cn/highapi.php";
            var httpItem = new HttpItems()
            {
                URL = url,
                UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:17.0) Gecko/20100101 Firefox/17.0",
                Cookie = cookie,
                Allowautoredirect = true,
                ContentType = "application/x-www-form-urlencoded",
                Method = "POST",
            };


            // Any '#' in the item id is stripped, so an id like "#123" is sent as "123".
            httpItem.Postdata = $"item_id={info.Itemid.Replace("#","")}&adzone_id={info.Adzoneid}&platform=1&site_id={info.Siteid}&token={info.Access_token}";

            hresult = httpHelper.GetHtml(httpItem, ref cookie);
            return hresult.Html;
        }
        /// <summary>
        /// Expects JSON whose result.data object holds coupon_click_url and max_commission_rate.
        /// There is no catch here, so invalid JSON or any missing level or field throws to the
        /// caller. Both values are kept as strings via ToString.
        /// </summary>
        public static InfoRate GetQuanUrl(string html)
        {
            var j = JObject.Parse(html);
            var info = new InfoRate()
            {
                url = j["result"]["data"]["coupon_click_url"].ToString(),
                rate = j["result"]["data"]["max_commission_rate"].ToString()
            };
            return info;

        }
        /// <summary>
        /// Retries link generation for one goods page recursively, counting maxCount down on each
        /// error. The throw at zero is caught by that same call, so the caller never sees an
        /// exception: it gets null after an alert push, and that null is passed back up through
        /// every recursive level. A maxCount of 0 or less alerts at once with an empty error text.
        /// Exceptions from the generator call itself are caught the same way.
        /// </summary>
        public static InfoRate GetPddUrl(string pid, string goodsid, int maxCount, StringBuilder str = null)
        {
            InfoRate info = null;
            try
            {
                str = str ?? new StringBuilder();
                if (maxCount > 0)
                {
                    var apiurl = $"https://mobile.yangkeduo.com/goods.html?goods_id={ goodsid}";
                    PddDdkGoodsZsUnitUrlGenResponse res= DDJBUtils.GetZsUnitUrlGenResponse(pid,apiurl);
                    if (!res.IsError)
                    {
                        info = new InfoRate();
                        info.url = res.GoodsZsUnitGenerateResponse.Url;
                    }
                    else
                    {
                        // The count is decremented before it is written into the message, so with
                        // maxCount 3 the failures are labeled 2, 1 and 0.
                        maxCount--;
                        // The error text is appended before the retry, which carries the builder
                        // on, so the message thrown at maxCount 0 holds each attempt's error. With
                        // maxCount 3, up to three failed attempts are made before giving up.
                        str.Append($"第{maxCount}次错误消息，错误码：{ res.ErrorResponse.ErrorMsg}," +
                            $"{res.ErrorResponse.ErrorCode}");
                        info = GetPddUrl(pid, goodsid, maxCount, str);
                    }
                }
                else
                {
                    throw new Exception("GoodsZsUnit 转链失败,错误消息：" + str.ToString());
                }
            }
            catch (Exception ex)
            {
                TaokeUtils.QiWXErrMsgPush("拼多多转链异常", ex.Message);
            }
            
            return info;
        }
        /// <summary>
        /// A null or empty apiUrl falls back to the RebateApiUrl setting and then to the built-in
        /// default. The status code is not checked, so the body is read as a JSON string either
        /// way. Any failure pushes an alert carrying the original message, then throws a new
        /// exception that does not carry it.
        /// </summary>
        public static InfoRate GetAliUrl(string offid, string apiUrl)
        {
            try
            {
                if (string.IsNullOrEmpty(apiUrl))
                {
                    apiUrl = System.Configuration.ConfigurationManager.AppSettings["RebateApiUrl"] ?? "http://api.rebate-service.example:6642/api/TaobaoRebate/";
                }
               

                HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(apiUrl);
                client.DefaultRequestHeaders.Accept.Add(
                    new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

      
                // The request is only a query string, so it resolves against BaseAddress with the
                // base path kept and any query replaced.
                var param = string.Format("?outid={0}", offid);
                HttpResponseMessage response = client.GetAsync(param).Result;
                return new InfoRate() { url = response.Content.ReadAsAsync<string>().Result };
            }
            catch (Exception ex)
            {
                TaokeUtils.QiWXErrMsgPush("1688转链异常", ex.Message);
                throw new Exception("1688API转链失败");
            }
        }

        /// <summary>
        /// Tries the given host first. On any exception it repeats the same request against the
        /// RebateFallbackApiUrl setting or its default. If both attempts fail, only a generic
        /// message reaches the caller, and the inner exceptions are not attached.
        /// </summary>
        public static SyncTaobaoRebateGetResponse GetItemsList(int pagesize, string order_index, string apiUrl)
        {
            try
            {
                return GetItems(apiUrl, pagesize, order_index);
            }
            catch (Exception)
            {
                try
                {
                   return GetItems(System.Configuration.ConfigurationManager.AppSettings["RebateFallbackApiUrl"] ?? "https://orders.rebate-service.example/orders/api/TaobaoRebate/", pagesize, order_index);
                }
                catch (Exception)
                {
                    throw new Exception("接口异常，未获取到商品信息");
                }
            }

        }

        /// <summary>
        /// Builds the page request as a query on apiUrl and deserializes the JSON body into the
        /// response type. For example, pagesize 20 and order_index "abc" give
        /// ?pagesize=20&amp;order_index=abc.
        /// </summary>
        public static SyncTaobaoRebateGetResponse GetItems(string apiUrl, int pagesize, string order_index)
        {
            try
            {
             
                HttpClient client = new HttpClient();
                client.BaseAddress = new Uri(apiUrl);
                client.DefaultRequestHeaders.Accept.Add(
                    new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));


                var param = string.Format("?pagesize={0}&order_index={1}", pagesize, order_index);
                HttpResponseMessage response = client.GetAsync(param).Result;

                // A host that is down, an error status or an unreadable body throws, so that
                // GetItemsList tries its fallback host.
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsAsync<SyncTaobaoRebateGetResponse>().Result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The response is not inspected, so a message the robot rejects goes unnoticed. A network
        /// failure throws an AggregateException from .Result to the caller.
        /// </summary>
        public static void DingDingErrMsg(string message)
        {
          

            var url = System.Configuration.ConfigurationManager.AppSettings["DingDingRobotUrl"] ?? "https://oapi.dingtalk.com/robot/send?access_token=YOUR_DINGTALK_ACCESS_TOKEN";
            // The content is written as a JSON string, so quotes or backslashes in the message
            // are escaped.
            string param= "{\"msgtype\": \"text\",\"text\": {\"content\": " + JsonConvert.ToString(" @13800000000 淘宝客程序出错:" + message) + "},\"at\": {\"atMobiles\": [\"13800000000\"], \"isAtAll\": false}}";            
           
            var client = new HttpClient();
            HttpContent httpContent = new StringContent(param);
            httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json");

            HttpResponseMessage response = client.PostAsync(url, httpContent).Result;
        }
    }
    public class QuanPostInfo
    {
        public string Access_token { get; set; }
        public string Itemid { get; set; }
        public string Adzoneid { get; set; }
        public string Siteid { get; set; }
    }
    /// <summary>
    /// Link result shared by the lookups. GetQuanUrl sets url and rate, while GetPddUrl and
    /// GetAliUrl set only url. No method in this class sets msg or InfoMsg.
    /// </summary>
    public class InfoRate
    {
        public string url { get; set; }
        public string rate { get; set; }
        public string msg { get; set; }
        public string InfoMsg { get; set; }
    }
    class DT
    {
        public static string TBName { get; set; }
        public static string Cookie { get; set; }

       
    }
}
