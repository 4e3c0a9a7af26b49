namespace DdjbSdk
{

    /// <summary>
    /// 多多进宝商品排序枚举类，参考<see href="https://jinbao.pinduoduo.com/api?id=21&amp;identifier=pdd.ddk.goods.search">pdd.ddk.goods.search官方文档</see>
    /// </summary>
    public enum SortType
    {
        /// <summary>
        /// 表示综合排序（此排序根据拼多多的推荐逻辑进行排序，并非仅仅根据佣金进行排序）
        /// </summary>
        综合排序 = 0,


        /// <summary>
        /// 表示按佣金比例升序
        /// </summary>
        按佣金比率升序 = 1,

        /// <summary>
        /// 表示按佣金比例降序
        /// </summary>
        按佣金比例降序 = 2,

        /// <summary>
        /// 表示按价格升序
        /// </summary>
        按价格升序 = 3,

        /// <summary>
        /// 表示按价格降序
        /// </summary>
        按价格降序 = 4,

        /// <summary>
        /// 表示按销量升序
        /// </summary>
        按销量升序 = 5,

        /// <summary>
        /// 表示按销量降序
        /// </summary>
        按销量降序 = 6,

        /// <summary>
        /// 表示优惠券金额之排序升序
        /// </summary>
        优惠券金额排序升序 = 7,

        /// <summary>
        /// 表示优惠券金额之排序降序
        /// </summary>
        优惠券金额排序降序 = 8,

        /// <summary>
        /// 表示券后价升序排序
        /// </summary>
        券后价升序排序 = 9,

        /// <summary>
        /// 表示券后价降序排序
        /// </summary>
        券后价降序排序 = 10,

        /// <summary>
        /// 表示按照加入多多进宝时间升序
        /// </summary>
        按照加入多多进宝时间升序 = 11,

        /// <summary>
        /// 表示按照加入多多进宝时间降序
        /// </summary>
        按照加入多多进宝时间降序 = 12,


        /// <summary>
        /// 表示按佣金金额升序排序
        /// </summary>
        按佣金金额升序排序 = 13,

        /// <summary>
        /// 表示按佣金金额降序排序
        /// </summary>
        按佣金金额降序排序 = 14,

        /// <summary>
        ///店铺描述评分升序
        /// </summary>
        店铺描述评分升序 = 15,

        /// <summary>
        /// 店铺描述评分降序
        /// </summary>
        店铺描述评分降序 = 16,

        /// <summary>
        ///店铺物流评分升序
        /// </summary>
        店铺物流评分升序 = 17,

        /// <summary>
        /// 店铺物流评分降序
        /// </summary>
        店铺物流评分降序 = 18,

        /// <summary>
        /// 店铺服务评分升序
        /// </summary>
        店铺服务评分升序 = 19,

        /// <summary>
        /// 店铺服务评分降序
        /// </summary>
        店铺服务评分降序 = 20,


        /// <summary>
        /// 	描述评分击败同类店铺百分比升序
        /// </summary>
        描述评分击败同类店铺百分比升序 = 27,



        /// <summary>
        /// 描述评分击败同类店铺百分比降序
        /// </summary>
        描述评分击败同类店铺百分比降序 = 28,



        /// <summary>
        /// 物流评分击败同类店铺百分比升序
        /// </summary>
        物流评分击败同类店铺百分比升序 = 29,



        /// <summary>
        /// 物流评分击败同类店铺百分比降序
        /// </summary>
        物流评分击败同类店铺百分比降序 = 30,


        /// <summary>
        ///服务评分击败同类店铺百分比升序
        /// </summary>

        服务评分击败同类店铺百分比升序 = 31,

        /// <summary>
        /// 	服务评分击败同类店铺百分比降序
        /// </summary>

        服务评分击败同类店铺百分比降序 = 32,
    }
}
