using Newtonsoft.Json;

namespace DdjbSdk.Response
{
    /// <summary>
    /// 多多进宝响应基类，出错时接口返回error_response
    /// </summary>
    public class PopBaseHttpResponse
    {
        /// <summary>
        /// 错误信息，成功时为null
        /// </summary>
        [JsonProperty(PropertyName = "error_response")]
        public ErrorResponse ErrorResponse { get; set; }

        /// <summary>
        /// 是否出错
        /// </summary>
        [JsonIgnore]
        public bool IsError
        {
            get { return ErrorResponse != null; }
        }
    }

    /// <summary>
    /// 错误信息
    /// </summary>
    public class ErrorResponse
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [JsonProperty(PropertyName = "error_code")]
        public int ErrorCode { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [JsonProperty(PropertyName = "error_msg")]
        public string ErrorMsg { get; set; }
    }
}
