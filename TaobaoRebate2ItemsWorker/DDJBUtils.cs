/*
 * Turns a source URL into a promotion link for one pid, building a new PopClient from app settings
 * on every call.
 */
using DdjbSdk.Client;
using DdjbSdk.Request;
using DdjbSdk.Response;
using System.Collections.Specialized;
using System.Configuration;

namespace Yee.DDJB.Core
{
    /// <summary>
    /// 多多进宝接口调用：客户端id、秘钥和接口地址来自配置（DdjbClientId、DdjbClientSecret、DdjbApiServerUrl）
    /// </summary>
    public class DDJBUtils
    {
        /// <summary>
        /// 用推广位pid把原链接转为推广链接
        /// </summary>
        public static PddDdkGoodsZsUnitUrlGenResponse GetZsUnitUrlGenResponse(string pid, string sourceUrl)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            // No OAuth address or Logger is given, so errors go unlogged and the caller must check
            // IsError. A missing DdjbApiServerUrl setting reads as null and keeps the client's
            // default address.
            PopClient client = new PopClient(settings["DdjbClientId"], settings["DdjbClientSecret"], settings["DdjbApiServerUrl"]);
            return client.SyncInvoke(new PddDdkGoodsZsUnitUrlGenRequest { Pid = pid, SourceUrl = sourceUrl });
        }
    }
}
