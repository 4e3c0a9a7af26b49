/*
 * Maps the promotion-position query reply into nested objects: the wrapper, then a list of
 * positions with their id, name and creation time, plus a total count. On an error reply
 * PIdQueryResponse stays null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// PID查询响应类
    /// </summary>
    public class PddDdkGoodsPidQueryResponse : PopBaseHttpResponse
    {
        [JsonProperty(PropertyName = "p_id_query_response")]
        public PIdQueryResponse PIdQueryResponse { get; set; }
    }

    /// <summary>
    /// 推广位列表
    /// </summary>
    public class PIdQueryResponse
    {
        /// <summary>
        /// Null when the reply has no p_id_list key; an empty JSON array gives an empty list
        /// instead.
        /// </summary>
        [JsonProperty(PropertyName = "p_id_list")]
        public List<PIdListItem> PIdList { get; set; }

        /// <summary>
        /// 推广位总数
        /// </summary>
        [JsonProperty(PropertyName = "total_count")]
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// 推广位
    /// </summary>
    public class PIdListItem
    {
        [JsonProperty(PropertyName = "p_id")]
        public string PId { get; set; }

        [JsonProperty(PropertyName = "pid_name")]
        public string PidName { get; set; }

        /// <summary>
        /// 创建时间，unix时间戳
        /// </summary>
        [JsonProperty(PropertyName = "create_time")]
        public long CreateTime { get; set; }
    }
}
