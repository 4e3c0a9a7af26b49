/*
 * Builds the parameters for a paged query of promotion positions. Besides the six shared fields,
 * it adds page and page_size, each converted to text and each only when positive.
 */
using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// PID查询请求类
    /// </summary>
    public class PddDdkGoodsPidQueryRequest : PopBaseHttpRequest<PddDdkGoodsPidQueryResponse>
    {

        /// <summary>
        /// 获取页数
        /// </summary>
        public int Page { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        public int PageSize { get; set; }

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
            parameters.Add("access_token", AccessToken);
            parameters.Add("client_id", ClientID);
            // Page and PageSize default to 0, which leaves both keys out. A negative value is
            // dropped the same way, and each of the two is checked on its own.
            if (Page > 0)
            {
                parameters.Add("page", Page.ToString());
            }

            if (PageSize > 0)
            {
                parameters.Add("page_size", PageSize.ToString());
            }

            return parameters;
        }

        public override string GetType()
        {
            return "pdd.ddk.oauth.goods.pid.query";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
