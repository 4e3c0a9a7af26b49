/*
 * Builds the parameters for the pdd.ddk.rp.prom.url.generate call. The shared fields come first,
 * then custom parameters, channel type and the promotion position, each only when set. The single
 * Pid is turned into a one-element JSON string array under p_id_list.
 */
using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 商品点击推广链接生成
    /// </summary>
    public class PddDdkRpPromUrlGenerateRequest : PopBaseHttpRequest<PddDdkRpPromUrlGenerateResponse>
    {
        /// <summary>
        /// 【ZS：直返通道，DT：定向通道】不填默认生成的推广链接同时支持直返和定向两种通道。取值范围：0-直返通道，1-定向通道
        /// </summary>

        public int? ChannelType { get; set; }

        /// <summary>
        /// 自定义参数，为链接打上自定义标签；自定义参数最长限制64个字符；格式：{"uid":"11111","bid":"1_2","cid":"3_3","sid":"1_2_3"}
        /// </summary>
        public string CustomParameters { get; set; }

        /// <summary>
        /// 商场推广位（必传，非必填！！！）
        /// </summary>
        public string Pid { get; set; }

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

            if (!string.IsNullOrEmpty(CustomParameters))
            {
                parameters.Add("custom_parameters", CustomParameters);
            }

            // Null leaves channel_type out, while 0 is still sent. The nullable itself is added
            // rather than its Value.
            if (ChannelType != null)
            {
                parameters.Add("channel_type", ChannelType);
            }

            if (!string.IsNullOrEmpty(Pid))
            {
                // The Pid is both quoted and bracketed, so 1_2 becomes ["1_2"], unlike the
                // unquoted numeric id arrays of the other requests. Only one position can be
                // expressed this way.
                parameters.Add("p_id_list", string.Format("[\"{0}\"]", Pid));
            }

            return parameters;
        }

        public override string GetType()
        {
            return "pdd.ddk.rp.prom.url.generate";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
