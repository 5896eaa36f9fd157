using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ixnotia.Http;
using ixnotia.Http.Helper;
using ixnotia.Util;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    public class IxnotiaTests
    {
        public class Src { public string sName { get; set; } public int nAge { get; set; } public string sMail { get; set; } }
        /// <summary>
        /// nAge is long so the int source is not copied; sMail starts as "keep" to show untouched
        /// columns.
        /// </summary>
        public class Dst { public string sName { get; set; } public long nAge { get; set; } public string sMail { get; set; } = "keep"; }

        [Fact]
        public void DesRoundTripWithOwnAndDefaultKey()
        {
            // Non-ASCII text checks that the round trip keeps the encoding.
            string enc = DESEncrypt.Encrypt("hello 数据", "k3y!");
            Assert.NotEqual("hello 数据", enc);
            Assert.Equal("hello 数据", DESEncrypt.Decrypt(enc, "k3y!"));
            Assert.Equal("abc", DESEncrypt.Decrypt(DESEncrypt.Encrypt("abc")));
        }

        [Fact]
        public void JsonHelpersParseReadAndConvert()
        {
            JObject jo = "{\"a\":\"x\",\"n\":2}".ReadStr();
            Assert.Equal("x", jo.GetStringValue("a"));
            Assert.Equal("def", jo.GetStringValue("missing", "def"));
            // An empty string gives an empty object instead of throwing.
            Assert.Empty(JsonHelper.StrToJObject(""));
            Assert.Equal(2, JObject.Parse(JsonHelper.Dumps(jo))["n"].Value<int>());

            var dt = new DataTable();
            dt.Columns.Add("sDate");
            dt.Rows.Add("2024-01-02");
            Assert.Equal("2024-01-02", ((JObject)dt.ToJArray()[0]).GetStringValue("sDate"));
            Assert.Equal("[\"a\",\"b\"]", new List<string> { "a", "b" }.Dumps());
        }

        [Fact]
        public void ModelHelperCopiesSameNamedPropertiesOfMatchingType()
        {
            var src = new Src { sName = "n", nAge = 3, sMail = "m" };
            var dst = new Dst();
            ModelHelper.ConvertModel(src, dst, "sName,nAge");
            Assert.Equal("n", dst.sName);
            Assert.Equal(0, dst.nAge);      // int is not assignable to long: left alone
            Assert.Equal("keep", dst.sMail); // not in cols
            Assert.Equal("sName,nAge,sMail", ModelHelper.GetAllCols(typeof(Src)).JoinByComma());
        }

        [Fact]
        public void ColumnListsKeepPayloadColumnsInModelOrder()
        {
            Assert.Equal("sName,nAge,sMail", ColListHelper.GetSelectCols<Src>());
            // "zz" has no model property and is dropped; the result follows model order, not
            // payload order.
            Assert.Equal("nAge,sMail", ColListHelper.GetInsertCols<Src>("{\"sMail\":1,\"nAge\":2,\"zz\":3}"));
            Assert.Equal(new List<int> { 1, 2 }, ListEx.GetList(1, 2));
        }

        [Fact]
        public void RegexGroupAcceptsPythonNamedGroups()
        {
            // The pattern uses Python's (?P<name>) group form rather than .NET's (?<name>), so
            // this depends on Group accepting it.
            const string p = @"(?:\w+?Setup_)(?P<sVersion>.*?)(?:\.exe)";
            Assert.Equal("2.1.0", RegexEx.Group("http://x/FooSetup_2.1.0.exe", p, "sVersion"));
            // A failed match gives an empty string, not null.
            Assert.Equal("", RegexEx.Group("http://x/foo.zip", p, "sVersion"));
            Assert.Equal("/FooAppSetup_V1", "/FooApp_V1".ReplaceByRegex("FooApp", "FooAppSetup"));
        }

        [Fact]
        public void HttpGetPostAndErrorStatusOverLoopback()
        {
            // Binding port 0 lets the OS pick a free port; the TcpListener is stopped right away
            // so HttpListener can take that port.
            var tl = new TcpListener(IPAddress.Loopback, 0);
            tl.Start();
            int port = ((IPEndPoint)tl.LocalEndpoint).Port;
            tl.Stop();
            string url = $"http://127.0.0.1:{port}/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                Task.Run(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext ctx;
                        // GetContext throws once the listener stops, and that ends the background
                        // loop.
                        try { ctx = listener.GetContext(); } catch { return; }
                        string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/missing" ? 404 : 200;
                        // Echoes the method, content type, body and user agent so the asserts can
                        // check what the client actually sent.
                        byte[] b = Encoding.UTF8.GetBytes($"{ctx.Request.HttpMethod} {ctx.Request.ContentType} {body} {ctx.Request.UserAgent}");
                        ctx.Response.OutputStream.Write(b, 0, b.Length);
                        ctx.Response.Close();
                    }
                });

                Assert.StartsWith("GET", RequestEx.Get(url + "a", 3, 10).Html);
                var item = new HttpItem { Method = "POST", Timeout = 10, PostData = "{\"k\":\"值\"}", ContentType = "application/json", UserAgent = UserAgentConf.GetRandomUA() };
                string html = RequestEx.DoCommReq(url + "p", item).Html;
                // The random user agent must begin with "Mozilla/" for this prefix to match.
                Assert.StartsWith("POST application/json {\"k\":\"值\"} Mozilla/", html);
                Assert.Equal(HttpStatusCode.NotFound, RequestEx.Get(url + "missing").StatusCode);
                listener.Stop();
            }
        }
    }
}
