using DdjbSdk.Request;
using DdjbSdk.Response;
using Newtonsoft.Json;

namespace DdjbSdk.Client
{
    public abstract class AbstractPopClient
    {
        protected string clientSecret;
        protected string clientId;
        /// <summary>
        /// This is the default router endpoint. It is protected, so derived clients can replace it.
        /// </summary>
        protected string apiServerUrl = "https://gw-api.pinduoduo.com/api/router";
        /// <summary>
        /// The OAuth token endpoint, replaced the same way as the router endpoint.
        /// </summary>
        protected string oauthServerUrl = "https://open-api.pinduoduo.com/oauth/token";

    }
}
