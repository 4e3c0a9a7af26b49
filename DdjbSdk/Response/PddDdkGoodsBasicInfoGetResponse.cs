/*
 * Maps the basic-info reply, whose goods list sits under goods_basic_detail_response. When the
 * reply is an error_response instead, GoodsBasicDetailResponse stays null, so read it only after
 * IsError is false.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 拼多多DDK商品基础信息响应类
    /// </summary>
    public class PddDdkGoodsBasicInfoGetResponse : PopBaseHttpResponse
    {
        [JsonProperty(PropertyName = "goods_basic_detail_response")]
        public GoodsBasicDetailResponse GoodsBasicDetailResponse { get; set; }
    }

    /// <summary>
    /// 商品基础信息
    /// </summary>
    public class GoodsBasicDetailResponse
    {
        /// <summary>
        /// 商品基础信息列表
        /// </summary>
        [JsonProperty(PropertyName = "list")]
        public List<GoodsListItem> List { get; set; }
    }
}
