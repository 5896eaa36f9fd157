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
        static string RemoveCallback(object def, object connection, object control)
        {
            // connection must be an Encoding, or the cast throws InvalidCastException.
            return HttpUtility.UrlEncode(def.ToString(), (Encoding)connection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string PushCallback(object first, object second, object serv)
        {
            string urlFormat = "https://imgcache.qq.com/bossweb/share/dataH5/index.html?autologin=1&auditEnv={0}" +
                               "&servId={1}&servAreaIds={2}" +
                               "&qRoleId={3}&qRoleName={4}&vUserid={5}&v_serviceInfo={6}&v_channel={7}&v_token={8}" +
                               "&selectRoleId={9}";
            // Only {0} to {2} come from the arguments. {6} (v_serviceInfo) is fixed to "eapp" and
            // the other slots are empty.
            string productUrl = string.Format(urlFormat, first, second, serv, "", "", "", "eapp", "", "", "", "");
            return productUrl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JObject FindCallback(object var1, object result)
        {
            string webRse = var1.ToString();
            JObject aff = new JObject();
            // Pairs here are joined by "&&", not by '&'.
            string[] arrStr = webRse.Split(new string[] { "&&" }, StringSplitOptions.None);
            foreach (string str in arrStr)
            {
                string[] arr = new string[] { };
                string[] par = new string[] { "=" };
                arr = str.Split(par, StringSplitOptions.None);
                string tmpString = HttpUtility.UrlDecode(arr[1], (Encoding)result);
                // A repeated key throws, because JObject.Add rejects duplicate properties.
                aff.Add(arr[0], tmpString);
            }

            return aff;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static NameValueCollection DecodeUrlParams(string item, Encoding ivk = null)
        {
            NameValueCollection nv = new NameValueCollection();
            string[] arrStr = item.Split('&');
            foreach (string str in arrStr)
            {
                string[] arr = str.Split('=');
                // Only the text between the first and second '=' is kept, so "a=b=c" gives "b".
                string val1 = HttpUtility.UrlDecode(arr[1], ivk);
                // NameValueCollection.Add keeps repeated keys, which DecodeUrlParams2 does not.
                nv.Add(arr[0], val1);
            }

            return nv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JObject DecodeUrlParams2(string reference, Encoding cfg = null)
        {
            JObject jo = new JObject();
            string[] arrStr = reference.Split('&');
            foreach (string str in arrStr)
            {
                string[] arr = str.Split('=');
                string val1 = HttpUtility.UrlDecode(arr[1], cfg);
                jo.Add(arr[0], val1);
            }

            return jo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetUrlFileName(string first)
        {
            string zip = GetHostName(first);
            string next = GetAbsolutePath(first);

            return zip + next;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AutoScheme(string value, bool overridecol = false)
        {
            if (!overridecol)
            {
                int yup = value.IndexOf("/", StringComparison.Ordinal);
                value = value.Substring(yup + 2, value.Length - yup - 2);
            }

            return "http://" + value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBaseUrl(string info)
        {
            string duple = GetHostName(info);
            string homeP = Formated(duple);

            return homeP;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool UrlExist(string key)
        {
            try
            {

                HttpItem fres = new HttpItem()
                {
                    URL = key,
                    Method = "HEAD",
                    Timeout = 7,
                    UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64; rv:91.0) Gecko/20100101 Firefox/91.0"
                };

                var resultHead = RequestEx.DoCommReq(key, fres);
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
