namespace HttpCodeLib
{
    /// <summary>
    /// 专门针对于Cookie操作的一个工具类
    /// </summary>
    public class CookieHelper
    {
    }
}
