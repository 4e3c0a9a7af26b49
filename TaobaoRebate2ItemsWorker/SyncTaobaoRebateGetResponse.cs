using System.Collections.Generic;

namespace Yee.Api.Response
{
    /// <summary>
    /// 返利服务返回的一页商品
    /// </summary>
    public class SyncTaobaoRebateGetResponse
    {
        public List<TaobaoRebateItem> Items { get; set; }
    }

    /// <summary>
    /// 返利商品
    /// </summary>
    public class TaobaoRebateItem
    {
        /// <summary>
        /// 商品id
        /// </summary>
        public string ItemId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 排序序号，下一页从它之后开始
        /// </summary>
        public long OrderIndex { get; set; }
    }
}
