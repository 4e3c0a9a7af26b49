/*
 * Carries what one HTTP request returned: body text, raw bytes for a binary body, status code and
 * description, headers as text and as a collection, cookies as text and as a collection, and the
 * compression type. The request helper fills it and callers read it. GetMemberID, for example,
 * reads only Html.
 */
using System.Net;

namespace HttpCodeLib
{
    public class HttpResults
    {
        private bool _VarBinary;

        public bool VarBinary
        {
            get { return _VarBinary; }
            set { _VarBinary = value; }
        }
        /// <summary>
        /// Null unless the body was kept as bytes, so text consumers read Html instead.
        /// </summary>
        private byte[] _ByteArray;
        /// <summary>
        /// conent为byte[]时，此字段才有数值
        /// </summary>
        public byte[] ByteArray
        {
            get { return _ByteArray; }
            set { _ByteArray = value; }
        }

        /// <summary>
        /// Cookie对象集合
        /// </summary>
        public CookieCollection CookieCollection { get; set; }

        private string _Html;

        /// <summary>
        /// 根据请求返回的完整Html
        /// </summary>
        public string Html
        {
            get { return _Html; }
            set { _Html = value; }
        }

        /// <summary>
        /// HttpStatusCode is an enum, so before assignment this reads as 0, which matches no real
        /// status.
        /// </summary>
        private HttpStatusCode _StatusCode;

        /// <summary>
        /// 服务器返回码
        /// </summary>
        public HttpStatusCode StatusCode
        {
            get { return _StatusCode; }
            set { _StatusCode = value; }
        }

        private string _StatusDescription;
        /// <summary>
        /// 服务器返回代码描述
        /// </summary>
        public string StatusDescription
        {
            get { return _StatusDescription; }
            set { _StatusDescription = value; }
        }

        private string _ResultType;

        /// <summary>
        /// 返回类型
        /// </summary>
        public string ResultType
        {
            get { return _ResultType; }
            set { _ResultType = value; }
        }

        /// <summary>
        /// The whole header block as one string. WebHeader offers a keyed collection instead.
        /// </summary>
        private string _Header;

        /// <summary>
        /// 返回的完整Header
        /// </summary>
        public string Header
        {
            get { return _Header; }
            set { _Header = value; }
        }

        /// <summary>
        /// 请求时的Header值
        /// </summary>
        public WebHeaderCollection WebHeader { get; set; }

        private string _ContentEncoding;

        //返回的压缩方式
        public string ContentEncoding
        {
            get { return _ContentEncoding; }
            set { _ContentEncoding = value; }
        }

        /// <summary>
        /// Can be passed to CookieHelper.MergeCookie only in the "name=value; ..." shape that
        /// GetCookieCollection parses.
        /// </summary>
        private string _Cookie;

        public string Cookie
        {
            get { return _Cookie; }
            set { _Cookie = value; }
        }

    }
}
