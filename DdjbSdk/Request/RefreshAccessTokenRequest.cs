/*
 * Collects the fields for exchanging a refresh token for a new access token and flattens them into
 * a dictionary. It has no base class. GetParameters adds the client id, the secret, the fixed
 * grant type and the refresh token, in that order.
 */
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 刷新access_token请求类
    /// </summary>
    public class RefreshAccessTokenRequest
    {
        /// <summary>
        /// （必填）应用id
        /// </summary>
        public string ClientID { get; set; }

        /// <summary>
        /// （必填）应用秘钥
        /// </summary>
        public string ClientSecret { get; set; }
        /// <summary>
        /// （必填）固定填refresh_token
        /// </summary>
        public string GrantType
        {
            get
            {
                // Getter only, so this request always uses the refresh grant.
                return "refresh_token";
            }
        }
        /// <summary>
        /// （必填）刷新口令
        /// </summary>
        public string RefreshToken { get; set; }

        /// <summary>
        /// 提交请求
        /// </summary>
        /// <returns></returns>
        public IDictionary<string, string> GetParameters()
        {

            PopDictionary parameters = new PopDictionary();
            parameters.Add("client_id", ClientID);
            parameters.Add("client_secret", ClientSecret);
            parameters.Add("grant_type", GrantType);
            // Added without a null or empty check, unlike the optional fields of the API requests.
            parameters.Add("refresh_token", RefreshToken);
            return parameters;
        }
    }
}
