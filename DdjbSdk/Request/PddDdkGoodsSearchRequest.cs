/*
 * Builds the parameter set for the goods search call. Only version, data type, type, timestamp,
 * client id and with_coupon are always sent, and no access token is added here. Every other filter
 * is written only when set: nullable values when not null, strings when not empty. They go in this
 * order: keyword, tag, paging, sort, ranges, category, ids, ZsDuoId, merchant type, position and
 * custom parameters.
 */
using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 多多进宝商品搜索请求类
    /// </summary>
    public class PddDdkGoodsSearchRequest : PopBaseHttpRequest<PddDdkGoodsSearchResponse>
    {

        /// <summary>
        /// 搜索关键词，商品标题关键词
        /// </summary>
        public string Keyword { get; set; }

        /// <summary>
        /// 商品标签类目ID，使用pdd.goods.opt.get (opt_type = 1) 获取
        /// </summary>
        public long? OptId { get; set; }


        /// <summary>
        /// 第几页，从1到100，默认1
        /// </summary>
        public int? Page { get; set; }

        /// <summary>
        /// 每页商品数量，默认20，上限为100
        /// </summary>
        public int? PageSize { get; set; }

        /// <summary>
        /// 排序方式：<see cref="DdjbSdk.SortType"/>
        /// </summary>
        public int? SortType { get; set; }

        /// <summary>
        /// 是否商品优惠券的筛选开关，true表示筛选有优惠券的商品，false或者不填表示不进行筛选
        /// </summary>
        public bool WithCoupon { get; set; }

        /// <summary>
        /// 拼多多筛选范围的json数组，目前有两段可供筛选。格式[{&quot;range_id&quot;:0,&quot;range_from&quot;:10.01,&quot;range_to&quot;:20.01}]&lt;br&gt;range_id :&lt;br&gt;0：商品券后价格（注：若传了goods_id_list,则忽略price_from和price_to）；&lt;br&gt;range_from：筛选范围起始值(闭区间)，最小为0.01元，如果仅传起始值，表示大于等于此价格的商品），example：1001 表示10.01；&lt;br&gt;range_to：筛选范围结束值(闭区间)，最大为9999999。如果仅传结束值，则表示小于等于此价格的商品），example：1001 表示10.01
        /// </summary>
        public string RangeList { get; set; }

        /// <summary>
        /// 商品类目ID（此字段禁止透出，不支持用户输入，由用户点击具体类目时返回动态选择，用户不能随便输入，否则返回不相关的商品）
        /// </summary>
        public long? CatId { get; set; }

        /// <summary>
        ///子集： uint64 商品ID列表（支持批量最多查询200个商品ID）&lt;br&gt;goods_id_list参数优先于keyword，type参数
        /// </summary>
        public long? GoodsIdList { get; set; }

        /// <summary>
        ///轻松赚多多客ID(大于0整数-非必填)
        /// </summary>
        public long? ZsDuoId { get; set; }

        /// <summary>
        /// 店铺类型，1：个人商户，2:个体工商户，3:企业商户，4:企业自营
        /// </summary>
        public int? MerchantType { get; set; }

        /// <summary>
        ///多多进宝推广位
        /// </summary>
        public string Pid { get; set; }

        /// <summary>
        /// 自定义参数（可不填），为链接打上自定义标签，格式：{&quot;uid&quot;:&quot;11111&quot;,&quot;bid&quot;:&quot;1_2&quot;,&quot;cid&quot;:&quot;3_3&quot;,&quot;sid&quot;:&quot;1_2_3&quot;}
        /// </summary>
        public string CustomParameters { get; set; }


        public override string GetHttpMethod()
        {
            return "POST";
        }


        public override IDictionary<string, string> GetParameters()
        {
            PopDictionary parameters = new PopDictionary();
            parameters.Add("version", GetVersion());
            parameters.Add("data_type", GetDataType());
            parameters.Add("type", GetType());
            parameters.Add("timestamp", GetTimestamp());
            parameters.Add("client_id", ClientID);

            if (!string.IsNullOrEmpty(Keyword))
            {
                parameters.Add("keyword", Keyword);
            }
            if (OptId != null)
            {
                parameters.Add("opt_id", OptId);
            }

            // page_size comes before page in the dictionary. Both accept any non-null value,
            // including 0 or values outside the documented limits, since nothing here checks
            // ranges.
            if (PageSize != null)
            {
                parameters.Add("page_size", PageSize);
            }
            if (Page != null)
            {
                parameters.Add("page", Page);
            }
            // Takes the integer value of a SortType member; for example, casting the descending
            // commission ratio member gives 2.
            if (SortType != null)
            {
                parameters.Add("sort_type", SortType.Value);
            }
            // WithCoupon is a plain bool, so it is always sent, and false is written out rather
            // than left out.
            parameters.Add("with_coupon", WithCoupon);
            if (!string.IsNullOrEmpty(RangeList))
            {
                // Passed through unchanged, so the caller must already supply a JSON array string
                // in the format described on the property.
                parameters.Add("range_list", RangeList);
            }
            if (CatId != null)
            {
                parameters.Add("cat_id", CatId.Value);
            }
            if (GoodsIdList != null)
            {
                // A single nullable id wrapped as a one-element array; for example, 987 becomes
                // [987].
                parameters.Add("goods_id_list", string.Format("[{0}]", GoodsIdList));
            }

            if (ZsDuoId != null)
            {
                parameters.Add("zs_duo_id", ZsDuoId.Value);
            }

            if (MerchantType != null)
            {
                parameters.Add("merchant_type", MerchantType.Value);
            }
            // Sent under pid, while the promotion URL request uses p_id.
            if (!string.IsNullOrEmpty(Pid))
            {
                parameters.Add("pid", Pid);
            }
            if (!string.IsNullOrEmpty(CustomParameters))
            {
                parameters.Add("custom_parameters", CustomParameters);
            }

            return parameters;
        }

        public override string GetType()
        {
            return "pdd.ddk.goods.search";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
