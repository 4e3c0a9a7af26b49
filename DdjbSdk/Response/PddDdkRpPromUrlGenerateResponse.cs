/*
 * Models the reply to a red-packet promotion link request, whose payload sits under one wrapper
 * key and holds a list of link items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 推广链接生成响应类
    /// </summary>
    public class PddDdkRpPromUrlGenerateResponse : PopBaseHttpResponse
    {
        /// <summary>
        /// If this key does not match, the property stays null and no error is raised.
        /// </summary>
        [JsonProperty(PropertyName = "rp_promotion_url_generate_response")]
        public RpPromotionUrlGenerateResponse RpPromotionUrlGenerateResponse { get; set; }
    }

    /// <summary>
    /// 红包推广链接信息
    /// </summary>
    public class RpPromotionUrlGenerateResponse
    {
        /// <summary>
        /// 每个推广位一条链接
        /// </summary>
        [JsonProperty(PropertyName = "url_list")]
        public List<GoodsPromotionUrlListItem> UrlList { get; set; }
    }
}
