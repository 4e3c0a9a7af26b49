/*
 * Builds the parameters for generating promotion links for goods. The six shared fields are always
 * added first. The optional settings follow in a fixed order: position id, goods ids, then flags
 * and identifiers. Strings are skipped when null or empty and nullable values when null, so each
 * flag has three states: absent, true or false.
 */
using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 多多进宝推广链接生成请求类
    /// </summary>
    public class PddDdkGoodsPromotionUrlGenerateRequest : PopBaseHttpRequest<PddDdkGoodsPromotionUrlGenerateResponse>
    {
        /// <summary>
        /// 多多进宝推广位
        /// </summary>
        public string PId { get; set; }

        /// <summary>
        /// 商品ID列表
        /// </summary>
        public string GoodsId { get; set; }


        /// <summary>
        /// (可自行授权是否返回短链)
        /// </summary>
        public bool? GenerateShortUrl { get; set; }

        /// <summary>
        /// 选填，true-生成多人团推广链接，false-生成单人团推广链接 ，默认false
        /// </summary>
        public bool? MultiGroup { get; set; }

        /// <summary>
        /// 自定义参数，为链接打上自定义标签；自定义参数最长限制64个字符；格式：{&quot;uid&quot;:&quot;11111&quot;,&quot;bid&quot;:&quot;1_2&quot;,&quot;cid&quot;:&quot;3_3&quot;,&quot;sid&quot;:&quot;1_2_3&quot;}
        /// </summary>
        public string CustomParameters { get; set; }

        /// <summary>
        /// 是否生成拉新团推广链接
        /// </summary>
        public bool? PullNew { get; set; }

        /// <summary>
        /// 获取视频化云相册短链
        /// </summary>
        public bool? GenerateWeappWebview { get; set; }

        /// <summary>
        /// 轻松赚多多客ID(大于0整数-非必填)
        /// </summary>
        public long? ZsDuoId { get; set; }

        /// <summary>
        ///生成纯粹的小程序推广链接
        /// </summary>
        public bool? GenerateWeApp { get; set; }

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
            if (!string.IsNullOrEmpty(PId))
            {
                // The key here is p_id, while the detail and search requests use pid.
                parameters.Add("p_id", PId);
            }
            if (!string.IsNullOrEmpty(GoodsId))
            {
                // GoodsId is a string that is wrapped in brackets exactly as given. So 123 becomes
                // [123], and a comma list such as 123,456 becomes [123,456].
                parameters.Add("goods_id_list", string.Format("[{0}]", GoodsId));
            }
            // Only null leaves the key out; an explicit false is sent, and that is not the same as
            // leaving the flag unset.
            if (GenerateShortUrl != null)
            {
                parameters.Add("generate_short_url", GenerateShortUrl.Value);
            }
            if (MultiGroup != null)
            {
                parameters.Add("multi_group", MultiGroup.Value);
            }
            if (!string.IsNullOrEmpty(CustomParameters))
            {
                parameters.Add("custom_parameters", CustomParameters);
            }
            if (PullNew != null)
            {
                parameters.Add("pull_new", PullNew.Value);
            }
            if (GenerateWeappWebview != null)
            {
                parameters.Add("generate_weapp_webview", GenerateWeappWebview.Value);
            }

            // Checked against null, not against zero, so any assigned number is sent.
            if (ZsDuoId != null)
            {
                parameters.Add("zs_duo_id", ZsDuoId.Value);
            }

            // This flag pairs with the WeAppInfo object of the response class; leaving it null or
            // false sends no request for that object.
            if (GenerateWeApp != null)
            {
                parameters.Add("generate_we_app", GenerateWeApp.Value);
            }
            return parameters;
        }

        public override string GetType()
        {
            return "pdd.ddk.goods.promotion.url.generate";
        }

        public override string GetVersion()
        {
            return "V1";
        }
    }
}
