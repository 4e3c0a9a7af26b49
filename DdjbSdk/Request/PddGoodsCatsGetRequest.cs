/*
 * Builds the parameters for listing the goods categories under one parent. It sends the shared
 * fields except the access token, plus parent_cat_id on every call.
 */
using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 类目信息请求类
    /// </summary>
    public class PddGoodsCatsGetRequest : PopBaseHttpRequest<PddGoodsCatsGetResponse>
    {
        /// <summary>
        /// (可选)上级类目ID，默认为0，表示顶级类目；若想获取叶子类目，则传实际顶级对应cat_id;类目关系（顶级类目-》二级类目-》三级类目-》四级类目-》五级类目）
        /// </summary>
        public long ParentCatId { get; set; }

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
            // Always sent. The default 0 asks for the top-level categories, and passing a returned
            // cat_id walks one level down.
            parameters.Add("parent_cat_id", ParentCatId);
            return parameters;
        }

        public override string GetType()
        {
            return "pdd.goods.cats.get";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
