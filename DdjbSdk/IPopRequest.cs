using DdjbSdk.Response;
using System.Collections.Generic;

namespace DdjbSdk
{
    /// <summary>
    /// 多多进宝web请求接口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IPopRequest<out T> where T : PopBaseHttpResponse
    {
        /// <summary>
        /// 时间戳
        /// </summary>
        /// <returns></returns>
        long GetTimestamp();

        /// <summary>
        /// 版本
        /// </summary>
        /// <returns></returns>
        string GetVersion();

        /// <summary>
        /// 数据类型，目前只支持json格式，设置xml类型无效
        /// </summary>
        /// <returns></returns>
        string GetDataType();


        /// <summary>
        /// 接口类型，每个接口特有
        /// </summary>
        /// <returns></returns>
        string GetType();

        /// <summary>
        /// 获取请求类型
        /// </summary>
        /// <returns></returns>
        string GetHttpMethod();

        /// <summary>
        /// 获取所有的多多进宝参数，包括自己扩展的
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetParameters();

        /// <summary>
        /// 获取所有需要的浏览器头
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetHeaderParameters();

        /// <summary>
        /// 头签名计算
        /// </summary>
        /// <returns></returns>
        string GetSign();
    }
}
