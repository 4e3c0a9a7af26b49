/*
 * Collects the fields needed to exchange an authorization code for an access token, then flattens
 * them into a parameter dictionary. Unlike the API requests, it has no base class and no version,
 * type or timestamp fields. GetParameters copies the client id, the secret, the fixed grant type,
 * the code and the redirect URI, in that order.
 */
using System.Collections.Generic;

namespace DdjbSdk.Request
{
    /// <summary>
    /// 获取授权access_token请求类
    /// </summary>
    public class AccessTokenRequest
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
        /// （必填）固定填authorization_code
        /// </summary>
        public string GrantType
        {
            get
            {
                // Getter only, so every request built here carries the authorization-code grant
                // and callers cannot change it.
                return "authorization_code";
            }
        }


        /// <summary>
        /// （必填）code从302跳转后的url里获取【302重定向url获取授权码】
        /// </summary>
        public string Code { get; set; }


        /// <summary>
        /// (可选) 回调url(302滚动后的url) 回调url（提交请求时需要与授权链接中的redirect_uri一致）
        /// </summary>
        public string RedirectUrl { get; set; }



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
            parameters.Add("code", Code);
            // Added without an emptiness check, so an unset RedirectUrl is still passed to the
            // dictionary.
            parameters.Add("redirect_uri", RedirectUrl);
            return parameters;
        }
    }
}
