/*
 * Sends signed requests for the goods API and unsigned token requests for OAuth, then turns each
 * JSON reply into a typed response. SyncInvoke copies the client's id and secret into the request,
 * signs its parameters and posts them with the request's headers. GetAccessToken and
 * RefreshAccessToken post their parameters as JSON to the OAuth address. All three end in Read,
 * which deserializes the reply and returns it unchanged; when the reply carries error_response and
 * a Logger is set, Read reports it first, so callers still check IsError.
 */
using DdjbSdk.Request;
using DdjbSdk.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DdjbSdk.Client
{
    /// <summary>
    /// 多多进宝Web API客户端
    /// </summary>
    public class PopClient : AbstractPopClient, IPopClient
    {
        private readonly HttpExecuter executer = new HttpExecuter();

        /// <summary>
        /// 接口出错时通知的日志，由调用方提供，可为null
        /// </summary>
        public IPopLogger Logger { get; set; }

        /// <summary>
        /// apiServerUrl、oauthServerUrl为null时使用默认地址
        /// </summary>
        public PopClient(string clientId, string clientSecret, string apiServerUrl = null, string oauthServerUrl = null)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            // A null argument keeps the field's existing value rather than clearing it.
            this.apiServerUrl = apiServerUrl ?? this.apiServerUrl;
            this.oauthServerUrl = oauthServerUrl ?? this.oauthServerUrl;
        }

        public T SyncInvoke<T>(PopBaseHttpRequest<T> request) where T : PopBaseHttpResponse
        {
            // The request object is changed in place, and the secret has to be on it before
            // GetSign runs, because GetSign hashes with ClientSecret.
            request.ClientID = clientId;
            request.ClientSecret = clientSecret;
            IDictionary<string, string> parameters = request.GetParameters();
            parameters.Add("sign", request.GetSign());
            string json = executer.Post(apiServerUrl, parameters, request.GetHeaderParameters());
            // Errors are logged under the string from the request's redeclared GetType, which
            // names the API type, not the CLR type; token calls log under GrantType instead.
            return Read<T>(request.GetType(), apiServerUrl, parameters, json);
        }

        public AccessTokenResponse GetAccessToken(string code)
        {
            AccessTokenRequest request = new AccessTokenRequest { ClientID = clientId, ClientSecret = clientSecret, Code = code };
            IDictionary<string, string> parameters = request.GetParameters();
            return Read<AccessTokenResponse>(request.GrantType, oauthServerUrl, parameters, executer.PostJson(oauthServerUrl, parameters));
        }

        public AccessTokenResponse RefreshAccessToken(string refreshtoken)
        {
            RefreshAccessTokenRequest request = new RefreshAccessTokenRequest { ClientID = clientId, ClientSecret = clientSecret, RefreshToken = refreshtoken };
            IDictionary<string, string> parameters = request.GetParameters();
            return Read<AccessTokenResponse>(request.GrantType, oauthServerUrl, parameters, executer.PostJson(oauthServerUrl, parameters));
        }

        private T Read<T>(string apiName, string url, IDictionary<string, string> parameters, string json) where T : PopBaseHttpResponse
        {
            T response = JsonConvert.DeserializeObject<T>(json);
            if (response.IsError && Logger != null)
            {
                Logger.TraceApiError(apiName, url, parameters, json);
            }
            return response;
        }
    }
}
