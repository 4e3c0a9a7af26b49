/*
 * Maps the token reply used by both GetAccessToken and RefreshAccessToken. On failure only the
 * inherited ErrorResponse is filled, leaving these strings null and ExpiresIn at 0, so check
 * IsError first.
 */
using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 获取或刷新access_token响应类
    /// </summary>
    public class AccessTokenResponse : PopBaseHttpResponse
    {
        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// access_token有效秒数
        /// </summary>
        [JsonProperty(PropertyName = "expires_in")]
        public long ExpiresIn { get; set; }

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken { get; set; }

        /// <summary>
        /// 授权用户id
        /// </summary>
        [JsonProperty(PropertyName = "owner_id")]
        public string OwnerId { get; set; }

        [JsonProperty(PropertyName = "owner_name")]
        public string OwnerName { get; set; }
    }
}
