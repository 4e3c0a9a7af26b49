/*
 * Maps the goods-detail reply, which uses the same GoodsListItem as basic info but nests it under
 * goods_detail_response and goods_details. On an error reply GoodsDetailResponse stays null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 拼多多DDK商品详情响应类
    /// </summary>
    public class PddDdkGoodsDetailResponse : PopBaseHttpResponse
    {
        [JsonProperty(PropertyName = "goods_detail_response")]
        public GoodsDetailResponse GoodsDetailResponse { get; set; }
    }

    /// <summary>
    /// 商品详情
    /// </summary>
    public class GoodsDetailResponse
    {
        /// <summary>
        /// 商品详情列表
        /// </summary>
        [JsonProperty(PropertyName = "goods_details")]
        public List<GoodsListItem> GoodsDetails { get; set; }
    }
}
