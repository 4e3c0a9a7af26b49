/*
 * Maps the JSON reply of the goods zs unit URL call onto typed objects. The outer class holds a
 * single wrapper object under goods_zs_unit_generate_response. The wrapper has eight link strings,
 * paired as full and short forms for the main site, the mobile page and their multi-group
 * variants. Keys missing from the reply leave the matching strings null.
 */
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 调起好物圈响应类（仅微信客户端可用）
    /// </summary>
    public class PddDdkGoodsZsUnitUrlGenResponse : PopBaseHttpResponse
    {
        /// <summary>
        /// Stays null if the wrapper key is absent, so check it before reading any link. Within it,
        /// each short link is independent of its full form and can be null on its own.
        /// </summary>
        [JsonProperty(PropertyName = "goods_zs_unit_generate_response")]
        public GoodsZsUnitGenerateResponse GoodsZsUnitGenerateResponse { get; set; }
    }

    /// <summary>
    /// 调起好物圈链接类
    /// </summary>
    public class GoodsZsUnitGenerateResponse
    {
        /// <summary>
        /// 原主站链接地址
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        /// <summary>
        /// 原主站短链（域名：m.um.pxx.cn）
        /// </summary>
        [JsonProperty(PropertyName = "short_url")]
        public string ShortUrl { get; set; }

        /// <summary>
        /// 原推广wap链接（域名：mobile.yangkeduo.com）
        /// </summary>
        [JsonProperty(PropertyName = "mobile_url")]
        public string MobileUrl { get; set; }

        /// <summary>
        /// 原 wap推广短链（域名：p.um.pxx.cn）
        /// </summary>
        [JsonProperty(PropertyName = "mobile_short_url")]
        public string MobileShortUrl { get; set; }

        /// <summary>
        /// 免单主站链接地址
        /// </summary>
        [JsonProperty(PropertyName = "multi_group_url")]
        public string MultiGroupUrl { get; set; }

        /// <summary>
        /// 多人团主站短链（域名：m.um.pxx.cn）
        /// </summary>
        [JsonProperty(PropertyName = "multi_group_short_url")]
        public string MultiGroupShortUrl { get; set; }

        /// <summary>
        /// 免单推广wap链接（域名：mobile.yangkeduo.com）
        /// </summary>
        [JsonProperty(PropertyName = "multi_group_mobile_url")]
        public string MultiGroupMobileUrl { get; set; }

        /// <summary>
        /// 免单推广wap短链（域名：p.um.pxx.cn）
        /// </summary>
        [JsonProperty(PropertyName = "multi_group_mobile_short_url")]
        public string MultiGroupMobileShortUrl { get; set; }
    }
}
