/*
 * Maps the JSON reply of the goods search call onto typed objects through Newtonsoft property
 * names. The outer class holds the goods_search_response wrapper, which carries one page of goods
 * and the total match count. Each goods entry flattens store coupon, product, price, category,
 * coupon, commission and rating data into one object. Missing keys leave number fields at 0 and
 * booleans at false, so an absent value looks the same as a real 0 or false. Strings and lists
 * stay null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 多多进宝商品搜索响应类
    /// </summary>
    public class PddDdkGoodsSearchResponse : PopBaseHttpResponse
    {
        /// <summary>
        /// Stays null when the reply lacks this key, so check it before reading GoodsList or
        /// TotalCount.
        /// </summary>
        [JsonProperty(PropertyName = "goods_search_response")]
        public GoodsSearchResponse GoodsSearchResponse { get; set; }
    }

    /// <summary>
    /// GoodsList holds only the current page, while TotalCount counts every match. Example: a total
    /// of 95 with a page size of 20 needs 5 pages, and the last page holds 15 goods. GoodsList
    /// stays null rather than empty when the key is absent.
    /// </summary>
    public class GoodsSearchResponse
    {

        /// <summary>
        /// 搜索到的商品列表
        /// </summary>
        [JsonProperty(PropertyName = "goods_list")]
        public List<GoodsListItem> GoodsList { get; set; }

        /// <summary>
        /// 商品总量
        /// </summary>
        [JsonProperty(PropertyName = "total_count")]
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// The ratio fields use different scales. MallCps and PromotionRate are per-thousand, so a
    /// PromotionRate of 150 reads as 15%, while MallCouponDiscountPct is a percentage.
    /// CouponStartTime and CouponEndTime are unix timestamps held as long. Because these fields are
    /// non-nullable, a JSON null in any of them makes Newtonsoft throw during deserialization
    /// instead of giving 0. The gallery, tag and category arrays stay null when absent.
    /// </summary>
    public class GoodsListItem
    {
        /// <summary>
        /// 是否有商城优惠券
        /// </summary>
        [JsonProperty(PropertyName = "has_mall_coupon")]
        public bool HasMallCoupon { get; set; }

        /// <summary>
        /// 商城优惠券id
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_id")]
        public long MallCouponId { get; set; }

        /// <summary>
        /// 商城优惠券折扣百分比
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_discount_pct")]
        public int MallCouponDiscountPct { get; set; }


        /// <summary>
        /// 商城优惠券最小订单金额
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_min_order_amount")]
        public int MallCouponMinOrderAmount { get; set; }

        /// <summary>
        /// 商城优惠券最大优惠金额
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_max_discount_amount")]
        public int MallCouponMaxDiscountAmount { get; set; }

        /// <summary>
        /// 商城优惠券总发行量
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_total_quantity")]
        public long MallCouponTotalQuantity { get; set; }

        /// <summary>
        /// 商城优惠券剩余库存
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_remain_quantity")]
        public long MallCouponRemainQuantity { get; set; }


        /// <summary>
        /// 商城优惠券生效时间
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_start_time")]
        public long MallCouponStartTime { get; set; }

        /// <summary>
        /// 商城优惠券失效时间
        /// </summary>
        [JsonProperty(PropertyName = "mall_coupon_end_time")]
        public long MallCouponEndTime { get; set; }

        /// <summary>
        /// 商品参与多多进宝时间
        /// </summary>
        [JsonProperty(PropertyName = "create_at")]
        public long CreateAt { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty(PropertyName = "goods_id")]
        public long GoodsId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty(PropertyName = "goods_name")]
        public string GoodsName { get; set; }

        /// <summary>
        /// 商品描述
        /// </summary>
        [JsonProperty(PropertyName = "goods_desc")]
        public string GoodsDesc { get; set; }


        /// <summary>
        /// 拼多多商品缩略图url链接
        /// </summary>
        [JsonProperty(PropertyName = "goods_thumbnail_url")]
        public string GoodsThumbnailUrl { get; set; }

        /// <summary>
        /// 拼多多商品主图url链接
        /// </summary>
        [JsonProperty(PropertyName = "goods_image_url")]
        public string GoodsImageUrl { get; set; }

        /// <summary>
        /// 拼多多商品轮播图url链接。 虚拟类型：String
        /// </summary>
        [JsonProperty(PropertyName = "goods_gallery_urls")]
        public List<string> GoodsGalleryUrls { get; set; }


        /// <summary>
        /// 商品成交量
        /// </summary>
        [JsonProperty(PropertyName = "sold_quantity")]
        public long SoldQuantity { get; set; }

        /// <summary>
        /// 拼团最小价格（如果有券后价格，则是券后价格）
        /// </summary>
        [JsonProperty(PropertyName = "min_group_price")]
        public long MinGroupPrice { get; set; }


        /// <summary>
        /// 单买最小价格（如果有券后价格，则是券后价格）
        /// </summary>
        [JsonProperty(PropertyName = "min_normal_price")]
        public long MinNormalPrice { get; set; }

        /// <summary>
        /// 所在的店铺名称
        /// </summary>
        [JsonProperty(PropertyName = "mall_name")]
        public string MallName { get; set; }



        /// <summary>
        /// 店铺类型，1：个人商户，2:个体工商户，3:企业商户，4:企业自营
        /// </summary>
        [JsonProperty(PropertyName = "merchant_type")]
        public int MerchantType { get; set; }

        /// <summary>
        /// 商品类目ID
        /// </summary>
        [JsonProperty(PropertyName = "category_id")]
        public long CategoryId { get; set; }


        /// <summary>
        /// 商品类目名称
        /// </summary>
        [JsonProperty(PropertyName = "category_name")]
        public string CategoryName { get; set; }


        /// <summary>
        /// 商品标签id
        /// </summary>
        [JsonProperty(PropertyName = "opt_id")]
        public long OptId { get; set; }

        /// <summary>
        /// 	商品标签名称
        /// </summary>
        [JsonProperty(PropertyName = "opt_name")]
        public string OptName { get; set; }

        /// <summary>
        /// 商品标签数组
        /// </summary>
        [JsonProperty(PropertyName = "opt_ids")]
        public List<long> OptIds { get; set; }

        /// <summary>
        /// 类目数组（选填，默认不返回）
        /// </summary>
        [JsonProperty(PropertyName = "cat_ids")]
        public List<long> CatIds { get; set; }

        /// <summary>
        /// 扣点千分比
        /// </summary>
        [JsonProperty(PropertyName = "mall_cps")]
        public int MallCps { get; set; }

        /// <summary>
        /// 	是否参与券，true表示参与，false表示不参与
        /// </summary>
        [JsonProperty(PropertyName = "has_coupon")]
        public bool HasCoupon { get; set; }

        /// <summary>
        /// 	优惠券门槛价格，无门槛则为0
        /// </summary>
        [JsonProperty(PropertyName = "coupon_min_order_amount")]
        public long CouponMinOrderAmount { get; set; }

        /// <summary>
        /// 优惠券面额
        /// </summary>
        [JsonProperty(PropertyName = "coupon_discount")]
        public long CouponDiscount { get; set; }

        /// <summary>
        /// 	优惠券总量
        /// </summary>
        [JsonProperty(PropertyName = "coupon_total_quantity")]
        public long CouponTotalQuantity { get; set; }

        /// <summary>
        /// 	优惠券剩余量
        /// </summary>
        [JsonProperty(PropertyName = "coupon_remain_quantity")]
        public long CouponRemainQuantity { get; set; }

        /// <summary>
        /// 优惠券生效时间，unix时间戳
        /// </summary>
        [JsonProperty(PropertyName = "coupon_start_time")]
        public long CouponStartTime { get; set; }

        /// <summary>
        /// 优惠券结束时间，unix时间戳
        /// </summary>
        [JsonProperty(PropertyName = "coupon_end_time")]
        public long CouponEndTime { get; set; }

        /// <summary>
        ///佣金比例，千分比
        /// </summary>
        [JsonProperty(PropertyName = "promotion_rate")]
        public long PromotionRate { get; set; }

        /// <summary>
        /// 商品评价分数
        /// </summary>
        [JsonProperty(PropertyName = "goods_eval_score")]
        public double GoodsEvalScore { get; set; }

        /// <summary>
        /// 商品评价数量
        /// </summary>
        [JsonProperty(PropertyName = "goods_eval_count")]
        public long GoodsEvalCount { get; set; }

        /// <summary>
        /// 商品描述评分
        /// </summary>
        [JsonProperty(PropertyName = "avg_desc")]
        public long AvgDesc { get; set; }

        /// <summary>
        /// 商品物流评分
        /// </summary>
        [JsonProperty(PropertyName = "avg_lgst")]
        public long AvgLgst { get; set; }

        /// <summary>
        /// 商品服务评分
        /// </summary>
        [JsonProperty(PropertyName = "avg_serv")]
        public long AvgServ { get; set; }

        /// <summary>
        /// 描述评分击败同行同类店铺百分百
        /// </summary>
        [JsonProperty(PropertyName = "desc_pct")]
        public double DescPct { get; set; }

        /// <summary>
        /// 物流评分击败同类型同类店铺百分比
        /// </summary>
        [JsonProperty(PropertyName = "lgst_pct")]
        public double LgstPct { get; set; }


        /// <summary>
        /// 	服务评分击败同类型同类店铺百分比
        /// </summary>
        [JsonProperty(PropertyName = "serv_pct")]
        public double ServPct { get; set; }
    }
}
