/*
 * Builds the parameter set for the goods detail call on a single goods id. The six shared fields
 * are always added. Each optional field is added only when it holds a value, so unset properties
 * never reach the dictionary. A null number and a null or empty string both count as unset.
 */
using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 拼多多DDK商品详情
    /// </summary>
    public class PddDdkGoodsDetailRequest : PopBaseHttpRequest<PddDdkGoodsDetailResponse>
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public long GoodsIdList { get; set; }


        /// <summary>
        /// 多多客推广位【ZS：旧轻松赚推广位(非必填)】
        /// </summary>
        public string Pid { get; set; }

        /// <summary>
        /// 自定义参数，为链接打上自定义标签；自定义参数最长限制64个字符；格式：{&quot;uid&quot;:&quot;11111&quot;,&quot;bid&quot;:&quot;1_2&quot;,&quot;cid&quot;:&quot;3_3&quot;,&quot;sid&quot;:&quot;1_2_3&quot;}
        /// </summary>
        public string CustomParameters { get; set; }

        /// <summary>
        /// 轻松赚多多客ID(大于0整数-非必填)
        /// </summary>
        public long? ZsDuoId { get; set; }

        /// <summary>
        /// 用于获取SCENE_AD的字段，0.SCENE_AD，1.SCENE_PROMOTION
        /// </summary>
        public int? PlanType { get; set; }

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
            // Only a positive id is sent, and the default 0 leaves the key out. Example: 123 is
            // written as [123], a one-element array.
            if (GoodsIdList > 0)
            {
                parameters.Add("goods_id_list", string.Format("[{0}]", GoodsIdList));
            }
            if (!string.IsNullOrEmpty(Pid))
            {
                parameters.Add("pid", Pid);
            }

            if (!string.IsNullOrEmpty(CustomParameters))
            {
                parameters.Add("custom_parameters", CustomParameters);
            }

            // Checked against null rather than zero, so an explicitly set 0 is still sent.
            if (ZsDuoId != null)
            {
                parameters.Add("zs_duo_id", ZsDuoId.Value);
            }
            // Null means absent; 0 and 1 are both sent as given.
            if (PlanType != null)
            {
                parameters.Add("plan_type", PlanType.Value);
            }

            return parameters;
        }

        public override string GetType()
        {
            return "pdd.ddk.goods.detail";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
