using HttpCodeLib;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace BackEnd.Tests
{
    public class HttpCodeLibTests
    {
        [Fact]
        public async Task GetHtmlSendsGetAndPostWithCookieAndReadsStatusBodyAndCookies()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18766/");
            listener.Start();
            var seen = new List<string>();
            var server = Task.Run(() =>
            {
                // Serves exactly the two calls below, and GetContext blocks until each arrives, so
                // the await only ends if both calls are made.
                for (int i = 0; i < 2; i++)
                {
                    var context = listener.GetContext();
                    seen.Add(string.Join("|", context.Request.HttpMethod, context.Request.Url.PathAndQuery, context.Request.Headers["Cookie"], new StreamReader(context.Request.InputStream).ReadToEnd()));
                    context.Response.AppendHeader("Set-Cookie", "sid=new" + i + "; Path=/");
                    // The second reply is 403, and the asserts show that such a status still comes
                    // back in HttpResults with its body and is not thrown.
                    context.Response.StatusCode = i == 0 ? 200 : 403;
                    byte[] body = Encoding.UTF8.GetBytes("页面" + i);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
            var helper = new HttpHelpers();
            string cookie = "uid=7; sid=old";

            HttpResults get = helper.GetHtml(new HttpItems { URL = "http://127.0.0.1:18766/page?q=1" });
            HttpResults post = helper.GetHtml(new HttpItems { URL = "http://127.0.0.1:18766/form", Method = "POST", Postdata = "a=1&b=二" }, ref cookie);
            await server;
            listener.Stop();

            Assert.Equal("GET|/page?q=1||", seen[0]);
            Assert.Equal("POST|/form|uid=7; sid=old|a=1&b=二", seen[1]);
            Assert.Equal(HttpStatusCode.OK, get.StatusCode);
            Assert.Equal("页面0", get.Html);
            Assert.Equal("sid=new0", get.Cookie);
            Assert.Equal(HttpStatusCode.Forbidden, post.StatusCode);
            Assert.Equal("页面1", post.Html);
            // The new sid replaces the old one and uid is kept, so the Set-Cookie is merged into
            // the ref string.
            Assert.Equal("uid=7; sid=new1", cookie);
        }

        [Fact]
        public void StringHelpersGiveKnownValues()
        {
            var xj = new XJHTTP();

            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", xj.EncryptMD5String("abc"));
            Assert.Equal("5reY5a6d", xj.GetString2Base64("淘宝", null));
            Assert.Equal("123", xj.GetStringMid("__jp0({\"memberID\":123,\"nickName\":\"a\"})", "\"memberID\":", ",\"nickName\""));
            // GetStringMid gives the text between the two markers, and an empty string when the
            // end marker is absent.
            Assert.Equal("", xj.GetStringMid("{\"memberID\":123}", "\"memberID\":", ",\"nickName\""));
        }
    }
}
