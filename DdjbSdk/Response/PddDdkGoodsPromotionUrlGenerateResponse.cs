/*
 * Maps the JSON reply of the promotion link generation call onto typed objects through Newtonsoft
 * property names. The outer class holds a wrapper object under
 * goods_promotion_url_generate_response, and the wrapper holds the list of link entries. Each
 * entry carries full and short links for several targets, plus an optional mini-program card.
 * Properties whose keys are absent from the JSON keep their defaults, so strings, lists and nested
 * objects read as null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 多多进宝推广链接生成响应类
    /// </summary>
    public class PddDdkGoodsPromotionUrlGenerateResponse : PopBaseHttpResponse
    {
        /// <summary>
        /// All of the reply's data sits under this one wrapper key. If the key is missing, the
        /// property stays null, so check it before reading GoodsPromotionUrlList.
        /// </summary>
        [JsonProperty(PropertyName = "goods_promotion_url_generate_response")]
        public GoodsPromotionUrlGenerateResponse GoodsPromotionUrlGenerateResponse { get; set; }
    }

    /// <summary>
    /// 转链后的推广链接信息
    /// </summary>
    public class GoodsPromotionUrlGenerateResponse
    {

        /// <summary>
        /// 生成的推广计划信息（若多个p_id/goods_sign/custom_parameters签名相同则只返回1个计划；如果goods_sign不同，将返回多条计划；如果goods_sign赛马ID/自定义参数custom_parameters 为空，但p_id不同，将返回多条结果）
        /// </summary>
        [JsonProperty(PropertyName = "goods_promotion_url_list")]
        public List<GoodsPromotionUrlListItem> GoodsPromotionUrlList { get; set; }
    }

    /// <summary>
    /// 推广链接信息
    /// </summary>
    public class GoodsPromotionUrlListItem
    {
        /// <summary>
        /// 领券购买推广链接（ios）
        /// </summary>
        [JsonProperty(PropertyName = "we_app_web_view_short_url")]
        public string WeAppWebViewShortUrl { get; set; }

        /// <summary>
        /// 领券购买推广链接（ios）
        /// </summary>
        [JsonProperty(PropertyName = "we_app_web_view_url")]
        public string WeAppWebViewUrl { get; set; }

        /// <summary>
        /// 领券购买推广链接（ios）
        /// </summary>
        [JsonProperty(PropertyName = "mobile_short_url")]
        public string MobileShortUrl { get; set; }

        /// <summary>
        /// 领券购买推广链接（ios）
        /// </summary>
        [JsonProperty(PropertyName = "mobile_url")]
        public string MobileUrl { get; set; }


        /// <summary>
        /// 商品推广链接
        /// </summary>
        [JsonProperty(PropertyName = "short_url")]
        public string ShortUrl { get; set; }

        /// <summary>
        /// 商品推广链接
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        /// <summary>
        /// 微信对外发送的小程序信息对象（生成推广链接时，如果对 generate_we_app参数传的 true，则此字段有返回，描述微信对外发送的小程序信息）
        /// </summary>
        [JsonProperty(PropertyName = "we_app_info")]
        public WeAppInfo WeAppInfo { get; set; }
    }


    /// <summary>
    /// Holds the fields of a shareable mini-program card. When an entry has no we_app_info key, its
    /// WeAppInfo stays null, so test it before reading AppId, PagePath or the other fields.
    /// </summary>
    public class WeAppInfo
    {

        /// <summary>
        /// 拼多多标识地址
        /// </summary>
        [JsonProperty(PropertyName = "we_app_icon_url")]
        public string WeAppIconUrl { get; set; }

        /// <summary>
        /// banner的图片地址
        /// </summary>
        [JsonProperty(PropertyName = "banner_url")]
        public string BannerUrl { get; set; }

        /// <summary>
        /// 对外发送的小程序信息描述
        /// </summary>
        [JsonProperty(PropertyName = "desc")]
        public string Desc { get; set; }

        /// <summary>
        /// 对外发送的小程序信息中的显示名称
        /// </summary>
        [JsonProperty(PropertyName = "source_display_name")]
        public string SourceDisplayName { get; set; }

        /// <summary>
        /// 生成的推广链接所跳转微信小程序内的页面
        /// </summary>
        [JsonProperty(PropertyName = "page_path")]
        public string PagePath { get; set; }

        /// <summary>
        /// 生成的推广链接所跳转微信小程序的原始id
        /// </summary>
        [JsonProperty(PropertyName = "user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// 对外发送的小程序信息标题
        /// </summary>
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// 对外发送的小程序信息appId
        /// </summary>
        [JsonProperty(PropertyName = "app_id")]
        public string AppId { get; set; }
    }
}
