/*
 * Builds the parameter set for fetching basic information on a list of goods ids. GetParameters
 * adds the shared version, data type, type, timestamp, access token and client id fields. It then
 * adds the id list as one bracketed, comma-joined string.
 */
using DdjbSdk.Response;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 拼多多DDK商品基础信息请求类
    /// </summary>
    public class PddDdkGoodsBasicInfoGetRequest : PopBaseHttpRequest<PddDdkGoodsBasicInfoGetResponse>
    {

        /// <summary>
        /// （必填）商品id列表 子集：long(64)
        /// </summary>
        [XmlElement("goods_id_list")]
        public List<long> GoodsIdList { get; set; }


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
            // GoodsIdList must be assigned before this runs; an empty list leaves goods_id_list
            // out entirely.
            if (GoodsIdList.Count > 0)
            {
                // Example: ids 123 and 456 become the text [123,456].
                parameters.Add("goods_id_list", string.Format("[{0}]", string.Join(",", GoodsIdList)));
            }
            return parameters;
        }

        public override string GetType()
        {
            return "pdd.ddk.goods.basic.info.get";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
