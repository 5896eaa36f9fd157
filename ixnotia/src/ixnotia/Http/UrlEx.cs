/*
 * Parses query strings into a NameValueCollection or a JObject, URL-encodes text, fills a fixed
 * share-page URL template, rewrites a URL's scheme to http and checks whether a URL answers a HEAD
 * request through RequestEx.DoCommReq. The parsers split on '&' (or "&&") and then on '=', and
 * read arr[1], so a segment without '=' throws IndexOutOfRangeException. Values are URL-decoded
 * with the given encoding, while keys stay raw. GetUrlFileName and GetBaseUrl only combine
 * GetHostName with GetAbsolutePath or Formated.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace ixnotia.Http
{
    public partial class UrlEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string RemoveCallback(object text, object encoding, object control)
        {
            // encoding must be an Encoding, or the cast throws InvalidCastException.
            return HttpUtility.UrlEncode(text.ToString(), (Encoding)encoding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string PushCallback(object auditEnv, object servId, object servAreaIds)
        {
            // The three arguments go in as their ToString text with no URL-encoding.
            string urlFormat = "https://imgcache.qq.com/bossweb/share/dataH5/index.html?autologin=1&auditEnv={0}" +
                               "&servId={1}&servAreaIds={2}" +
                               "&qRoleId={3}&qRoleName={4}&vUserid={5}&v_serviceInfo={6}&v_channel={7}&v_token={8}" +
                               "&selectRoleId={9}";
            // Only {0} to {2} come from the arguments. {6} (v_serviceInfo) is fixed to "eapp" and
            // the other slots are empty.
            return string.Format(urlFormat, auditEnv, servId, servAreaIds, "", "", "", "eapp", "", "", "", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JObject FindCallback(object query, object encoding)
        {
            string webRse = query.ToString();
            JObject jo = new JObject();
            // Pairs here are joined by "&&", not by '&'.
            string[] arrStr = webRse.Split(new string[] { "&&" }, StringSplitOptions.None);
            // An empty query still gives one empty segment, which has no '=' and so throws at
            // arr[1].
            foreach (string str in arrStr)
            {
                string[] arr = new string[] { };
                string[] par = new string[] { "=" };
                arr = str.Split(par, StringSplitOptions.None);
                // Only the value is decoded. For "a=x%20y&&b=2" the result is {"a":"x y","b":"2"}.
                string tmpString = HttpUtility.UrlDecode(arr[1], (Encoding)encoding);
                // A repeated key throws, because JObject.Add rejects duplicate properties.
                jo.Add(arr[0], tmpString);
            }

            return jo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NameValueCollection DecodeUrlParams(string query, Encoding encoding = null)
        {
            NameValueCollection nv = new NameValueCollection();
            // A segment such as "flag" with no '=' throws at arr[1], and so does an empty query.
            string[] arrStr = query.Split('&');
            foreach (string str in arrStr)
            {
                string[] arr = str.Split('=');
                // Only the text between the first and second '=' is kept, so "a=b=c" gives "b".
                string val1 = HttpUtility.UrlDecode(arr[1], encoding);
                // NameValueCollection.Add keeps repeated keys, which DecodeUrlParams2 does not.
                nv.Add(arr[0], val1);
            }

            return nv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JObject DecodeUrlParams2(string query, Encoding encoding = null)
        {
            JObject jo = new JObject();
            string[] arrStr = query.Split('&');
            foreach (string str in arrStr)
            {
                string[] arr = str.Split('=');
                // Parsed the same way as in DecodeUrlParams, but a repeated key throws
                // ArgumentException from JObject.Add instead of being kept.
                string val1 = HttpUtility.UrlDecode(arr[1], encoding);
                jo.Add(arr[0], val1);
            }

            return jo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUrlFileName(string url)
        {
            // Joins the two parts directly, with no separator added between them.
            return GetHostName(url) + GetAbsolutePath(url);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AutoScheme(string url, bool overridecol = false)
        {
            if (!overridecol)
            {
                int slashIndex = url.IndexOf("/", StringComparison.Ordinal);
                url = url.Substring(slashIndex + 2, url.Length - slashIndex - 2);
            }

            return "http://" + url;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBaseUrl(string url)
        {
            return Formated(GetHostName(url));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UrlExist(string url)
        {
            try
            {

                // HEAD asks for headers only, with a timeout of 7 and a fixed desktop browser user
                // agent.
                HttpItem item = new HttpItem()
                {
                    URL = url,
                    Method = "HEAD",
                    Timeout = 7,
                    UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:91.0) Gecko/20100101 Firefox/91.0"
                };

                var resultHead = RequestEx.DoCommReq(url, item);
                // Only 200 counts as existing. Redirects and other codes give false, as does any
                // exception, timeouts included.
                if (resultHead.StatusCode != HttpStatusCode.OK)
                {
                    return false;
                }

                return true;

            }
            catch (Exception e)
            {
                return false;
            }

        }
    }
}
