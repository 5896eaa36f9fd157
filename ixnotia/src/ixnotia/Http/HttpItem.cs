using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;

namespace ixnotia.Http
{
    /// <summary>
    /// Http请求参数类
    /// </summary>
    public class HttpItem
    {
        public string URL { get; set; }
        public string Method { get; set; } = "GET";
        /// <summary>Timeout in seconds (RequestEx passes 10, UrlEx 7); the default 100 equals HttpWebRequest's 100000 ms.</summary>
        public int Timeout { get; set; } = 100;
        public string ContentType { get; set; } = "text/html";
        public string Referer { get; set; }
        public IPEndPoint IPEndPoint { get; set; }
        public bool ProxyIp { get; set; }
        public int ProxyIpModel { get; set; }
        public ResultType ResultType { get; set; } = ResultType.String;
        public PostDataType PostDataType { get; set; } = PostDataType.String;
        public string Postdata { get; set; }
        public string PostData { get => Postdata; set => Postdata = value; }
        public byte[] PostdataByte { get; set; }
        public string UserAgent_src { get; set; }
        public string UserAgent { get; set; }
        public bool Keep_alive { get; set; } = true;
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public HeaderCollection HeaderCollection { get; set; } = new HeaderCollection();
    }

    /// <summary>
    /// 请求头集合: one entry per header name, holding every value added for it.
    /// </summary>
    public class HeaderCollection : List<HeaderCollection.Entry>
    {
        public class Entry : List<string>
        {
            public string[] Keys { get; }
            public Entry(string name) { Keys = new[] { name }; }
        }

        public string[] this[string name] => this.Where(p => p.Keys[0] == name).SelectMany(p => p).ToArray();

        /// <summary>Adds "Name: value"; replaceExisting replaces the values already held for that name.</summary>
        public void Add(string str, bool replaceExisting = false)
        {
            int i = str.IndexOf(':');
            string name = (i < 0 ? str : str.Substring(0, i)).Trim(), val = i < 0 ? "" : str.Substring(i + 1).Trim();
            Entry e = this.FirstOrDefault(p => p.Keys[0] == name);
            if (e == null) Add(e = new Entry(name));
            else if (replaceExisting) e.Clear();
            e.Add(val);
        }
    }

    /// <summary>
    /// Http请求: sends an HttpItem through HttpWebRequest.
    /// </summary>
    public class HttpHelper
    {
        public HttpResult GetHtml(HttpItem item)
        {
            HttpResult result = new HttpResult { item = item };
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(item.URL);
                req.Method = item.Method;
                req.Timeout = req.ReadWriteTimeout = item.Timeout * 1000;
                req.ContentType = item.ContentType;
                req.Referer = item.Referer;
                req.UserAgent = string.IsNullOrEmpty(item.UserAgent) ? item.UserAgent_src : item.UserAgent;
                req.KeepAlive = item.Keep_alive;
                req.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                if (!item.ProxyIp) req.Proxy = null;
                if (item.IPEndPoint != null) req.ServicePoint.BindIPEndPointDelegate = (s, r, n) => item.IPEndPoint;
                req.Headers.AddHeaders(item.HeaderCollection);
                byte[] body = item.PostdataByte ?? (item.PostDataType == PostDataType.FilePath && item.Postdata != null
                    ? File.ReadAllBytes(item.Postdata) : item.Postdata == null ? null : item.Encoding.GetBytes(item.Postdata));
                if (body != null && req.Method != "GET" && req.Method != "HEAD")
                {
                    req.ContentLength = body.Length;
                    using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                }
                HttpWebResponse resp;
                try { resp = (HttpWebResponse)req.GetResponse(); }
                catch (WebException ex) when (ex.Response is HttpWebResponse r) { resp = r; }
                using (resp)
                {
                    result.StatusCode = resp.StatusCode;
                    result.StatusDescription = resp.StatusDescription;
                    result.Header = resp.Headers;
                    result.ResponseUri = resp.ResponseUri.ToString();
                    result.CookieCollection = resp.Cookies;
                    result.Cookie = resp.Headers["Set-Cookie"];
                    using (Stream s = resp.GetResponseStream())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        byte[] bytes = ms.ToArray();
                        if (item.ResultType != ResultType.String) result.ResultByte = bytes;
                        if (item.ResultType != ResultType.Byte) result.Html = item.Encoding.GetString(bytes);
                    }
                }
            }
            catch (Exception ex)
            {
                result.Html = ex is WebException we && we.Status == WebExceptionStatus.Timeout ? "操作超时" : ex.Message;
            }
            return result;
        }
    }
}
