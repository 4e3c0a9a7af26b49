/*
 * Builds the parameters for the goods zs unit URL call from a source link and a promotion
 * position. The six shared fields come first. Then come custom parameters, the source URL and the
 * position id, each only when it is not null or empty. Nothing here requires SourceUrl, so an
 * empty request still produces the shared fields.
 */
using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 调起好物圈请求类（仅微信客户端可用）
    /// </summary>
    public class PddDdkGoodsZsUnitUrlGenRequest : PopBaseHttpRequest<PddDdkGoodsZsUnitUrlGenResponse>
    {
        /// <summary>
        /// 原链接
        /// </summary>
        public string SourceUrl { get; set; }


        /// <summary>
        /// 多多客推广位ID
        /// </summary>
        public string Pid { get; set; }

        /// <summary>
        /// 自定义参数，为链接打上自定义标签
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
            parameters.Add("access_token", AccessToken);
            parameters.Add("client_id", ClientID);

            // Custom parameters go in ahead of the source URL; the string is sent as given, with
            // no length or format check.
            if (!string.IsNullOrEmpty(CustomParameters))
            {
                parameters.Add("custom_parameters", CustomParameters);
            }
            if (!string.IsNullOrEmpty(SourceUrl))
            {
                parameters.Add("source_url", SourceUrl);
            }
            if (!string.IsNullOrEmpty(Pid))
            {
                // Sent under pid, not the p_id used by the promotion URL request.
                parameters.Add("pid", Pid);
            }

            return parameters;
        }

        public override string GetType()
        {
            return "pdd.ddk.goods.zs.unit.url.gen";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
