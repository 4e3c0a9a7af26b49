using DdjbSdk.Request;
using DdjbSdk.Response;

namespace DdjbSdk
{
    /// <summary>
    /// SyncInvoke takes PopBaseHttpRequest types only. The two token request classes do not derive
    /// from it, which is why they have separate methods.
    /// </summary>
    public interface IPopClient
    {

        /// <summary>
        /// 调用多多进宝Web API 如需获取access_token 请调用<see cref="GetAccessToken"/>
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="request"></param>
        /// <returns></returns>
        T SyncInvoke<T>(PopBaseHttpRequest<T> request) where T : PopBaseHttpResponse;


        /// <summary>
        /// 引导用户进行授权后拿code，其链接为：http://jinbao.pinduoduo.com/third-party/login?clientId=请求参数&amp;redirectUri=回调地址
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        AccessTokenResponse GetAccessToken(string code);

        /// <summary>
        /// 刷新access_token
        /// </summary>
        /// <param name="refreshtoken"></param>
        /// <returns></returns>
        AccessTokenResponse RefreshAccessToken(string refreshtoken);


    }
}
