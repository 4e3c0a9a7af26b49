/*
 * Turns an HttpItems description into one HttpWebRequest, sends it and copies status, headers,
 * cookies and body into an HttpResults. GetHtml writes a body for any non-GET method and treats
 * HTTP error statuses as ordinary results. It then hands the response to Read, which decompresses
 * the body and caps its length. The ref-cookie overload wraps that call so a caller can carry one
 * cookie string across requests.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace HttpCodeLib
{
    /// <summary>
    /// 按HttpItems发送请求，并把响应填入HttpResults
    /// </summary>
    public class HttpHelpers
    {
        /// <summary>
        /// 发送请求；出错的状态码也返回其状态和正文
        /// </summary>
        public HttpResults GetHtml(HttpItems item)
        {
            // The same encoding encodes Postdata and decodes the reply. The response's own charset
            // is never consulted, so a GBK page read with the UTF-8 default comes out garbled.
            Encoding encoding = item.Encoding ?? Encoding.UTF8;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
            request.Method = item.Method;
            request.Accept = item.Accept;
            request.ContentType = item.ContentType;
            request.UserAgent = item.UserAgent;
            request.Timeout = item.Timeout;
            request.ReadWriteTimeout = item.ReadWriteTimeout;
            request.AllowAutoRedirect = item.Allowautoredirect;
            if (!string.IsNullOrEmpty(item.Referer))
            {
                request.Referer = item.Referer;
            }
            if (!string.IsNullOrEmpty(item.Host))
            {
                request.Host = item.Host;
            }
            if (item.ProtocolVersion != null)
            {
                request.ProtocolVersion = item.ProtocolVersion;
            }
            int connectionLimit;
            // Connectionlimit is text, and a null or non-numeric value leaves the default.
            // ServicePoint is shared by requests to the same host, so a limit set here also
            // applies to later requests there.
            if (int.TryParse(item.Connectionlimit, out connectionLimit))
            {
                request.ServicePoint.ConnectionLimit = connectionLimit;
            }
            if (!string.IsNullOrEmpty(item.Accept_Encoding))
            {
                request.Headers[HttpRequestHeader.AcceptEncoding] = item.Accept_Encoding;
            }
            // These are copied after Accept-Encoding, so a matching entry in Header overrides it.
            // Restricted headers such as Content-Type cannot be set through this indexer and throw
            // ArgumentException.
            foreach (string key in item.Header.AllKeys)
            {
                request.Headers[key] = item.Header[key];
            }
            if (!string.IsNullOrEmpty(item.ProxyIp))
            {
                request.Proxy = new WebProxy(item.ProxyIp);
                if (!string.IsNullOrEmpty(item.ProxyUserName))
                {
                    request.Proxy.Credentials = new NetworkCredential(item.ProxyUserName, item.ProxyPwd);
                }
            }
            if (!string.IsNullOrEmpty(item.Certpath))
            {
                request.ClientCertificates.Add(X509Certificate.CreateFromCertFile(item.Certpath));
            }
            if (item.ClientCertificate != null)
            {
                request.ClientCertificates.Add(item.ClientCertificate);
            }
            // A new container per call means no cookies persist between calls, except those the
            // caller passes back in through Cookie or CookieCollection.
            request.CookieContainer = new CookieContainer();
            if (item.CookieCollection != null)
            {
                request.CookieContainer.Add(request.RequestUri, item.CookieCollection);
            }
            request.CookieContainer.Add(request.RequestUri, CookieHelper.GetCookieCollection(item.Cookie));
            // Every method other than GET, compared case-insensitively, gets a body; a null
            // Postdata sends an empty one with Content-Length 0.
            if (!item.Method.Equals("GET", StringComparison.OrdinalIgnoreCase))
            {
                byte[] data = item.PostDataType == Enums.PostDataType.Byte ? item.PostdataByte : encoding.GetBytes(item.Postdata ?? "");
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }

            HttpWebResponse response;
            // Error statuses such as 404 or 500 arrive as a WebException carrying a response,
            // which is then processed like a success. Timeouts and connection failures have no
            // response and propagate.
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            {
                HttpResults result = new HttpResults
                {
                    StatusCode = response.StatusCode,
                    StatusDescription = response.StatusDescription,
                    Header = response.Headers.ToString(),
                    WebHeader = response.Headers,
                    ResultType = response.ContentType,
                    ContentEncoding = response.ContentEncoding,
                    CookieCollection = response.Cookies,
                    Cookie = CookieHelper.MergeCookie("", response.Cookies),
                    VarBinary = item.VarBinary
                };
                byte[] bytes = Read(response, item.Contentlength);
                if (item.VarBinary)
                {
                    result.ByteArray = bytes;
                }
                else
                {
                    result.Html = encoding.GetString(bytes);
                }
                return result;
            }
        }

        /// <summary>
        /// 发送cookie，并把响应设置的Cookie合并回cookie
        /// </summary>
        public HttpResults GetHtml(HttpItems item, ref string cookie)
        {
            // The passed string replaces any Cookie already on item. Afterwards the variable holds
            // it merged with the cookies the server set.
            item.Cookie = cookie;
            HttpResults result = GetHtml(item);
            cookie = CookieHelper.MergeCookie(cookie, result.CookieCollection);
            return result;
        }

        /// <summary>
        /// 读取正文（按Content-Encoding解压），最多读取maxLength字节
        /// </summary>
        private static byte[] Read(HttpWebResponse response, int maxLength)
        {
            Stream stream = response.GetResponseStream();
            string contentEncoding = (response.ContentEncoding ?? "").ToLowerInvariant();
            // gzip is tested before deflate, and the test is a substring match, so a value such as
            // "x-gzip" also decompresses.
            if (contentEncoding.Contains("gzip"))
            {
                stream = new GZipStream(stream, CompressionMode.Decompress);
            }
            else if (contentEncoding.Contains("deflate"))
            {
                stream = new DeflateStream(stream, CompressionMode.Decompress);
            }
            using (stream)
            using (MemoryStream memory = new MemoryStream())
            {
                byte[] buffer = new byte[8192];
                int read;
                // The cap counts decompressed bytes. With maxLength 10000, the first read asks for
                // up to 8192 bytes and the next for at most 1808; the loop then stops even if more
                // remains. A maxLength of 0 or less returns an empty array.
                while (memory.Length < maxLength && (read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, maxLength - memory.Length))) > 0)
                {
                    memory.Write(buffer, 0, read);
                }
                return memory.ToArray();
            }
        }
    }
}
