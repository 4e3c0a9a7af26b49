namespace HttpCodeLib
{
    public class Enums
    {
        /// <summary>
        /// 发送数据的类型，用于HttpItems.PostDataType
        /// </summary>
        public static class PostDataType
        {
            /// <summary>
            /// 以字符串发送Postdata
            /// </summary>
            public const bool String = false;

            /// <summary>
            /// 以字节流发送PostdataByte
            /// </summary>
            public const bool Byte = true;
        }
    }
}
