namespace DdjbSdk.Response
{
    /// <summary>
    /// 推广链接生成响应类
    /// </summary>
    public class PddDdkRpPromUrlGenerateResponse : PopBaseHttpResponse
    {
    }
}
