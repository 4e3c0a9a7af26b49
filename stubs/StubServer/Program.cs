// STAND-IN, not a real service. It plays, on 127.0.0.1, the outside services that this project
// calls, working on its own small data file (data.json): the PDD (DDK) API router and OAuth token
// endpoint, the coupon API, the rebate service, the log-info service, and the DingTalk and WeChat
// Work group robots (which only record and print each message).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace StubServer
{
    public static class Stub
    {
        public const string Prefix = "http://127.0.0.1:18765/";

        /// <summary>Every robot message received, as "DingTalk: text" or "WeChatWork: text".</summary>
        public static readonly List<string> Messages = new List<string>();

        private static readonly Dictionary<string, string> accessTokens = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> refreshTokens = new Dictionary<string, string>();
        private static JObject data;
        private static HttpListener listener;

        public static void Main()
        {
            Start();
            Console.WriteLine("Stand-in listening on " + Prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start()
        {
            lock (Messages)
            {
                if (listener != null)
                {
                    return;
                }
                using (var reader = new StreamReader(typeof(Stub).Assembly.GetManifestResourceStream("data.json")))
                {
                    data = JObject.Parse(reader.ReadToEnd());
                }
                listener = new HttpListener();
                listener.Prefixes.Add(Prefix);
                listener.Start();
                new Thread(() => { while (true) { var context = listener.GetContext(); ThreadPool.QueueUserWorkItem(_ => Handle(context)); } }) { IsBackground = true }.Start();
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string answer, contentType = "application/json; charset=utf-8";
            int status = 200;
            lock (Messages)
            {
                try
                {
                    switch (request.Url.AbsolutePath)
                    {
                        case "/api/router": answer = Router(ParseForm(body)).ToString(Formatting.None); break;
                        case "/oauth/token": answer = Token(JObject.Parse(body)).ToString(Formatting.None); break;
                        case "/highapi.php": answer = Coupon(ParseForm(body)).ToString(Formatting.None); break;
                        case "/api/TaobaoRebate/": answer = Rebate(request.QueryString, ref status); break;
                        case "/getLogInfo.htm": answer = LogInfo(request); contentType = "application/javascript; charset=utf-8"; break;
                        case "/robot/send": answer = Robot("DingTalk", body); break;
                        case "/cgi-bin/webhook/send": answer = Robot("WeChatWork", body); break;
                        default: answer = "not found"; status = 404; contentType = "text/plain"; break;
                    }
                }
                catch (Exception ex)
                {
                    answer = ex.Message;
                    status = 500;
                    contentType = "text/plain";
                }
            }
            Console.WriteLine("{0} {1} -> {2}", request.HttpMethod, request.Url.PathAndQuery, status);
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            var form = new Dictionary<string, string>();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                form[Decode(key)] = eq < 0 ? "" : Decode(pair.Substring(eq + 1));
            }
            return form;
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }

        private static string Get(Dictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) ? value : null;
        }

        private static JObject Error(int code, string message)
        {
            return new JObject { ["error_response"] = new JObject { ["error_code"] = code, ["error_msg"] = message } };
        }

        private static JObject Wrap(string key, JObject payload)
        {
            return new JObject { [key] = payload };
        }

        private static JObject FindClient(string clientId)
        {
            return (JObject)data["clients"].FirstOrDefault(c => (string)c["client_id"] == clientId);
        }

        private static string Md5Upper(string text)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
            }
        }

        // ---- PDD router ----

        private static JObject Router(Dictionary<string, string> form)
        {
            JObject client = FindClient(Get(form, "client_id"));
            if (client == null)
            {
                return Error(10001, "client_id not exists");
            }
            long timestamp;
            if (!long.TryParse(Get(form, "timestamp"), out timestamp) || Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - timestamp) > 600)
            {
                return Error(10002, "timestamp is missing or expired");
            }
            string secret = (string)client["client_secret"];
            string signed = secret + string.Concat(form.Where(p => p.Key != "sign").OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + p.Value)) + secret;
            if (Get(form, "sign") != Md5Upper(signed))
            {
                return Error(10003, "sign is invalid");
            }
            var pids = client["pids"].Select(p => (string)p["p_id"]).ToList();
            switch (Get(form, "type"))
            {
                case "pdd.ddk.goods.search": return Search(form);
                case "pdd.goods.cats.get":
                    long parent = long.Parse(Get(form, "parent_cat_id") ?? "0");
                    return Wrap("goods_cats_get_response", new JObject { ["goods_cats_list"] = new JArray(data["cats"].Where(c => (long)c["parent_cat_id"] == parent)) });
                case "pdd.ddk.goods.detail":
                    return GoodsOrError(form, goods => Wrap("goods_detail_response", new JObject { ["goods_details"] = goods }));
                case "pdd.ddk.goods.basic.info.get":
                    return GoodsOrError(form, goods => Wrap("goods_basic_detail_response", new JObject { ["list"] = goods }));
                case "pdd.ddk.goods.promotion.url.generate":
                    string pid = Get(form, "p_id");
                    if (!pids.Contains(pid))
                    {
                        return Error(10006, "p_id is invalid");
                    }
                    return GoodsOrError(form, goods => Wrap("goods_promotion_url_generate_response", new JObject
                    {
                        ["goods_promotion_url_list"] = new JArray(goods.Select(g => PromotionLink(g, pid, Get(form, "custom_parameters"), Get(form, "generate_we_app") == "true")))
                    }));
                case "pdd.ddk.goods.zs.unit.url.gen":
                    Match match = Regex.Match(Get(form, "source_url") ?? "", @"goods_id=(\d+)");
                    JToken item = match.Success ? data["goods"].FirstOrDefault(g => (string)g["goods_id"] == match.Groups[1].Value) : null;
                    if (item == null || !pids.Contains(Get(form, "pid")))
                    {
                        return Error(10005, item == null ? "goods_id is invalid" : "pid is invalid");
                    }
                    JObject link = PromotionLink(item, Get(form, "pid"), Get(form, "custom_parameters"), false);
                    return Wrap("goods_zs_unit_generate_response", link);
                case "pdd.ddk.rp.prom.url.generate":
                    var pidList = JArray.Parse(Get(form, "p_id_list") ?? "[]").Select(p => (string)p).ToList();
                    if (pidList.Count == 0 || pidList.Any(p => !pids.Contains(p)))
                    {
                        return Error(10006, "p_id_list is invalid");
                    }
                    string channel = Get(form, "channel_type") ?? "";
                    return Wrap("rp_promotion_url_generate_response", new JObject
                    {
                        ["url_list"] = new JArray(pidList.Select(p => Links(string.Format("duo_red_packet.html?pid={0}&channel_type={1}&customParameters={2}", p, channel, Uri.EscapeDataString(Get(form, "custom_parameters") ?? "")))))
                    });
                case "pdd.ddk.oauth.goods.pid.query":
                    string owner;
                    if (Get(form, "access_token") == null || !accessTokens.TryGetValue(Get(form, "access_token"), out owner) || owner != (string)client["client_id"])
                    {
                        return Error(10019, "access_token is invalid");
                    }
                    int page = int.Parse(Get(form, "page") ?? "1"), size = int.Parse(Get(form, "page_size") ?? "20");
                    return Wrap("p_id_query_response", new JObject
                    {
                        ["p_id_list"] = new JArray(client["pids"].Skip((page - 1) * size).Take(size)),
                        ["total_count"] = client["pids"].Count()
                    });
                default: return Error(10004, "type is invalid");
            }
        }

        private static JObject Search(Dictionary<string, string> form)
        {
            IEnumerable<JToken> goods = data["goods"];
            string keyword = Get(form, "keyword");
            if (Get(form, "goods_id_list") != null)
            {
                var ids = JArray.Parse(Get(form, "goods_id_list")).Select(i => (long)i).ToList();
                goods = goods.Where(g => ids.Contains((long)g["goods_id"]));
            }
            else if (keyword != null)
            {
                goods = goods.Where(g => ((string)g["goods_name"]).Contains(keyword));
            }
            if (Get(form, "with_coupon") == "true")
            {
                goods = goods.Where(g => (bool)g["has_coupon"]);
            }
            switch (Get(form, "sort_type"))
            {
                case "3": goods = goods.OrderBy(g => (long)g["min_group_price"]); break;
                case "4": goods = goods.OrderByDescending(g => (long)g["min_group_price"]); break;
                case "5": goods = goods.OrderBy(g => (long)g["sold_quantity"]); break;
                case "6": goods = goods.OrderByDescending(g => (long)g["sold_quantity"]); break;
            }
            var all = goods.ToList();
            int page = int.Parse(Get(form, "page") ?? "1"), size = int.Parse(Get(form, "page_size") ?? "20");
            return Wrap("goods_search_response", new JObject
            {
                ["goods_list"] = new JArray(all.Skip((page - 1) * size).Take(size)),
                ["total_count"] = all.Count
            });
        }

        private static JObject GoodsOrError(Dictionary<string, string> form, Func<JArray, JObject> answer)
        {
            var ids = JArray.Parse(Get(form, "goods_id_list") ?? "[]").Select(i => (string)i).ToList();
            var goods = ids.Select(id => data["goods"].FirstOrDefault(g => (string)g["goods_id"] == id)).ToList();
            if (goods.Count == 0 || goods.Contains(null))
            {
                return Error(10005, "goods_id is invalid");
            }
            return answer(new JArray(goods));
        }

        private static JObject Links(string path)
        {
            return new JObject
            {
                ["url"] = "https://mobile.yangkeduo.com/" + path,
                ["short_url"] = "https://p.pinduoduo.com/s/" + Md5Upper(path).Substring(0, 8),
                ["mobile_url"] = "https://mobile.yangkeduo.com/app.html?launch_url=" + Uri.EscapeDataString(path),
                ["mobile_short_url"] = "https://p.pinduoduo.com/m/" + Md5Upper(path).Substring(0, 8)
            };
        }

        private static JObject PromotionLink(JToken goods, string pid, string customParameters, bool weApp)
        {
            string path = string.Format("duo_coupon_landing.html?goods_id={0}&pid={1}&customParameters={2}", goods["goods_id"], pid, Uri.EscapeDataString(customParameters ?? ""));
            JObject link = Links(path);
            if (weApp)
            {
                // The app id is a fixed value here, not the id of an actual mini program.
                link["we_app_info"] = new JObject { ["app_id"] = "wx-stub-app", ["page_path"] = "package_a/welfare_coupon/welfare_coupon?" + path.Split('?')[1], ["title"] = goods["goods_name"], ["source_display_name"] = "拼多多" };
            }
            return link;
        }

        // ---- PDD OAuth token endpoint ----

        private static JObject Token(JObject body)
        {
            JObject client = FindClient((string)body["client_id"]);
            if (client == null || (string)client["client_secret"] != (string)body["client_secret"])
            {
                return Error(10001, "client_id or client_secret is invalid");
            }
            string grant = (string)body["grant_type"], refresh;
            // Any non-empty code is accepted and none is used up, unlike an OAuth 2.0 server,
            // which accepts only a code it issued and only once.
            if (grant == "authorization_code" && !string.IsNullOrEmpty((string)body["code"]))
            {
                refresh = Guid.NewGuid().ToString("N");
                refreshTokens[refresh] = (string)client["client_id"];
            }
            else if (grant == "refresh_token" && refreshTokens.ContainsKey((string)body["refresh_token"] ?? ""))
            {
                refresh = (string)body["refresh_token"];
            }
            else
            {
                return Error(10020, grant == "refresh_token" ? "refresh_token is invalid" : "code is invalid");
            }
            string access = Guid.NewGuid().ToString("N");
            // expires_in is always 86400, but nothing in this stub removes or times out an access
            // token, so each one keeps working for the life of the process.
            accessTokens[access] = (string)client["client_id"];
            return new JObject
            {
                ["access_token"] = access,
                ["expires_in"] = 86400,
                ["refresh_token"] = refresh,
                ["owner_id"] = client["owner_id"],
                ["owner_name"] = client["owner_name"]
            };
        }

        // ---- coupon API, rebate service, log-info service ----

        private static JObject Coupon(Dictionary<string, string> form)
        {
            JToken item = data["taobao_items"].FirstOrDefault(i => (string)i["item_id"] == Get(form, "item_id"));
            if (item == null || string.IsNullOrEmpty(Get(form, "token")))
            {
                return new JObject { ["error_response"] = new JObject { ["code"] = 15, ["msg"] = item == null ? "item_id is invalid" : "token is empty" } };
            }
            string pid = string.Format("mm_1_{0}_{1}", Get(form, "site_id"), Get(form, "adzone_id"));
            return new JObject
            {
                ["result"] = new JObject
                {
                    ["data"] = new JObject
                    {
                        ["coupon_click_url"] = string.Format("https://uland.taobao.com/coupon/edetail?itemId={0}&pid={1}", item["item_id"], pid),
                        ["max_commission_rate"] = item["max_commission_rate"]
                    }
                }
            };
        }

        private static string Rebate(NameValueCollection query, ref int status)
        {
            if (!string.IsNullOrEmpty(query["outid"]))
            {
                return JsonConvert.SerializeObject("https://detail.1688.com/offer/" + Uri.EscapeDataString(query["outid"]) + ".html");
            }
            int size;
            if (!int.TryParse(query["pagesize"], out size))
            {
                status = 400;
                return JsonConvert.SerializeObject("outid or pagesize is required");
            }
            long after;
            long.TryParse(query["order_index"], out after);
            var items = data["taobao_items"].Where(i => (long)i["order_index"] > after).OrderBy(i => (long)i["order_index"]).Take(size);
            return new JObject
            {
                ["Items"] = new JArray(items.Select(i => new JObject { ["ItemId"] = i["item_id"], ["Title"] = i["title"], ["OrderIndex"] = i["order_index"] }))
            }.ToString(Formatting.None);
        }

        private static string LogInfo(HttpListenerRequest request)
        {
            var cookies = new Dictionary<string, string>();
            foreach (string pair in (request.Headers["Cookie"] ?? "").Split(';'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    cookies[pair.Substring(0, eq).Trim()] = Decode(pair.Substring(eq + 1).Trim());
                }
            }
            Console.WriteLine("log-info cookie: " + request.Headers["Cookie"]);
            long member;
            JObject info = cookies.ContainsKey("unb") && long.TryParse(cookies["unb"], out member) && cookies.ContainsKey("_nk_")
                ? new JObject { ["memberID"] = member, ["nickName"] = cookies["_nk_"], ["success"] = true }
                : new JObject { ["success"] = false, ["message"] = "not logged in" };
            return (request.QueryString["callback"] ?? "callback").Trim() + "(" + new JObject { ["data"] = info }.ToString(Formatting.None) + ")";
        }

        // ---- DingTalk and WeChat Work group robots ----

        private static string Robot(string name, string body)
        {
            // The key or access_token query value is ignored, so any webhook address on this host
            // is accepted. The DingTalk and WeChat Work robots themselves reject a request without
            // a valid one.
            JObject message;
            try
            {
                message = JObject.Parse(body);
            }
            catch (JsonReaderException)
            {
                return "{\"errcode\":40001,\"errmsg\":\"invalid json\"}";
            }
            if ((string)message["msgtype"] != "text" || message["text"]?["content"] == null)
            {
                return "{\"errcode\":40008,\"errmsg\":\"invalid message type\"}";
            }
            string text = name + ": " + (string)message["text"]["content"];
            Messages.Add(text);
            Console.WriteLine(text);
            return "{\"errcode\":0,\"errmsg\":\"ok\"}";
        }
    }
}
