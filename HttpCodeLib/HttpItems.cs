/*
 * Holds the settings for one HTTP request as a plain property bag: address, method, headers, body
 * as text or bytes, cookies, proxy, timeouts, certificate and encoding. A caller fills an instance
 * and passes it to a request helper, as GetMemberID does with GetHtml. The properties store values
 * as given and check nothing. Anything left unset keeps the default from its field initializer.
 */
using System;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace HttpCodeLib
{
    public class HttpItems
    {
        /// <summary>
        /// Defaults to int.MaxValue, the largest int, rather than zero.
        /// </summary>
        private int _contentlength = int.MaxValue;
        public int Contentlength
        {
            get { return _contentlength; }
            set { _contentlength = value; }
        }
        /// <summary>
        /// No default, so it stays null until a caller sets it.
        /// </summary>
        string _URL;
        /// <summary>
        /// 请求URL必须填写
        /// </summary> 
		public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }

        /// <summary>
        /// Starts as Enums.PostDataType.String. Per the summary, the other value takes the body
        /// from PostdataByte instead of Postdata.
        /// </summary>
        bool _PostDataType = Enums.PostDataType.String;

        /// <summary>
        /// 发送数据的类型，一种是字符串，一种是字节流,当类型是字节流是以Byte[]取值
        /// </summary>
        public bool PostDataType
        {
            get { return _PostDataType; }
            set { _PostDataType = value; }
        }

        /// <summary>
        /// Null until set. Per the PostDataType summary, it is used as the body only when the byte
        /// form is chosen.
        /// </summary>
        byte[] _PostdataByte;
        /// <summary>
        /// 发送的字节流
        /// </summary>
        public byte[] PostdataByte
        {
            get { return _PostdataByte; }
            set { _PostdataByte = value; }
        }

        /// <summary>
        /// Off by default. GetMemberID turns it on for its request.
        /// </summary>
        bool _Allowautoredirect = false;
        public bool Allowautoredirect
        {
            get { return _Allowautoredirect; }
            set { _Allowautoredirect = value; }
        }

        /// <summary>
        /// 请求方式默认为GET方式,当为POST方式时必须设置Postdata的值
        /// </summary>
        string _Method = "GET";
        public string Method
        {
            get { return _Method; }
            set { _Method = value; }
        }

        /// <summary>
        /// 请求标头值 默认为*/*
        /// </summary>
        string _Accept = "*/*";
        public string Accept
        {
            get { return _Accept; }
            set { _Accept = value; }
        }

        /// <summary>
        /// 请求返回类型默认 text/html
        /// </summary>
        string _ContentType = "text/html";
        public string ContentType
        {
            get { return _ContentType; }
            set { _ContentType = value; }
        }
        /// <summary>
        /// 客户端访问信息默认Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)
        /// </summary> 
		string _UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";
        public string UserAgent
        {
            get { return _UserAgent; }
            set { _UserAgent = value; }
        }
		/// <summary>
		/// Kept as a string, not a number. Null means no limit was given.
		/// </summary>
		string _Connectionlimit = null;
        public string Connectionlimit
        {
            get { return _Connectionlimit; }
            set { _Connectionlimit = value; }
        }

        int _Timeout = 100000;

        /// <summary>
        /// 连接超时时间默认为100000
        /// </summary>
        public int Timeout
        {
            get { return _Timeout; }
            set { _Timeout = value; }
        }

        int _ReadWriteTimeout = 30000;

        /// <summary>
        /// 写入Post数据超时时间默认为30000
        /// </summary>
        public int ReadWriteTimeout
        {
            get { return _ReadWriteTimeout; }
            set { _ReadWriteTimeout = value; }
        }

        /// <summary>
        /// The proxy address, password and user name all start null, meaning no proxy details were
        /// supplied.
        /// </summary>
        string _ProxyIp = null;

        /// <summary>
        /// 代理服务器ID
        /// </summary>
        public string ProxyIp
        {
            get { return _ProxyIp; }
            set { _ProxyIp = value; }
        }
        string _ProxyPwd = null;

        /// <summary>
        /// 代理服务器密码
        /// </summary>
        public string ProxyPwd
        {
            get { return _ProxyPwd; }
            set { _ProxyPwd = value; }
        }
        string _ProxyUserName = null;
        public string ProxyUserName
        {
            get { return _ProxyUserName; }
            set { _ProxyUserName = value; }
        }

        /// <summary>
        /// 设置Post数据
        /// </summary> 
		string _Postdata;
        /// <summary>
        /// Text body. The Method summary says POST needs it, but nothing here enforces that.
        /// </summary>
        public string Postdata
        {
            get { return _Postdata; }
            set { _Postdata = value; }
        }
        /// <summary>
        /// Cookie对象集合
        /// </summary>
        private CookieCollection _CookieCollection = null;
        /// <summary>
        /// Starts null, unlike Cookie, which starts as an empty string, so a reader must check for
        /// null before enumerating it.
        /// </summary>
        public CookieCollection CookieCollection
        {
            get { return _CookieCollection; }
            set { _CookieCollection = value; }
        }

        /// <summary>
        /// Cookie对象集合
        /// </summary>
        private string _Cookie = "";
        /// <summary>
        /// One "a=1; b=2" string, the shape CookieHelper.GetCookieCollection parses and MergeCookie
        /// returns. GetMemberID fills it from DT.Cookie.
        /// </summary>
        public string Cookie
        {
            get { return _Cookie; }
            set { _Cookie = value; }
        }

        /// <summary>
        /// 来源地址，上次访问地址
        /// </summary>
        private string _Referer = "";
        public string Referer
        {
            get { return _Referer; }
            set { _Referer = value; }
        }


        /// <summary>
        /// Empty by default, meaning no Accept-Encoding value was chosen.
        /// </summary>
        private string _Accept_Encoding = "";
        public string Accept_Encoding
        {
            get { return _Accept_Encoding; }
            set { _Accept_Encoding = value; }
        }

        /// <summary>
        /// 获取或设置用于请求的 HTTP 版本。返回结果:用于请求的 HTTP 版本。默认为 System.Net.HttpVersion.Version11。
        /// </summary>
        private Version _ProtocolVersion;
        /// <summary>
        /// The backing field starts null and stays null until a caller assigns a version.
        /// </summary>
        public Version ProtocolVersion
        {
            get { return _ProtocolVersion; }
            set { _ProtocolVersion = value; }
        }
        /// <summary>
        /// 设置证书
        /// </summary> 
		string _Certpath;
        public string Certpath
        {
            get { return _Certpath; }
            set { _Certpath = value; }
        }

        private X509Certificate _ClientCertificate;

        /// <summary>
        /// 设置509证书集合
        /// </summary>
        public X509Certificate ClientCertificate
        {
            get { return _ClientCertificate; }
            set { _ClientCertificate = value; }
        }
        /// <summary>
        /// 设置或获取Post参数编码,默认的为UTF-8
        /// </summary>
        private Encoding _Encoding = null;
        /// <summary>
        /// Starts null, so code that reads it must pick an encoding when none was set.
        /// </summary>
        public Encoding Encoding
        {
            get { return _Encoding; }
            set { _Encoding = value; }
        }

        private string _Host;

        public string Host
        {
            get { return _Host; }
            set { _Host = value; }
        }

        /// <summary>
        /// 请求时的Header值
        /// </summary>
        private WebHeaderCollection _Header = new WebHeaderCollection();

        /// <summary>
        /// Each instance creates its own empty collection, so callers can add headers at once.
        /// Assigning null replaces it.
        /// </summary>
        public WebHeaderCollection Header
        {
            get { return _Header; }
            set { _Header = value; }
        }

        private bool _VarBinary;
        public bool VarBinary
        {
            get { return _VarBinary; }
            set { _VarBinary = value; }
        }
    }
}
