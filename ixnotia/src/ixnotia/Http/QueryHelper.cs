/*
 * Splits a URL's query string on '?', '&' and '=' and either pulls the values out or rebuilds the
 * query. The JArray method keeps only the values. The two string methods first copy the pairs into
 * a dictionary, so a repeated key throws, and then rebuild "base?k=v&...". The Python form also
 * drops the trailing '&' and appends an encoded req_json parameter, built by PopCallback from
 * constant values. A segment without '=' throws in all three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;
using Newtonsoft.Json.Linq;

namespace ixnotia.Http
{
    public class QueryHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static JArray BuildQueryJArrayOfCS(string url)
        {
            JArray arr = new JArray();
            // Throws IndexOutOfRangeException if there is no '?'; text after a second '?' is
            // dropped.
            string param = url.Split('?')[1];
            foreach (string s in param.Split('&'))
            {
                // Keeps the text between the first and second '=', so "a=1" adds "1" and "b=x=y"
                // adds "x".
                string tmp = s.Split('=')[1];
                arr.Add(tmp);
            }
            return arr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildQueryListOfCS(string url)
        {
            string[] arr = url.Split('?');
            if (arr.Length < 2)
            {
                return url;
            }
            string cgiParam = arr[1];
            string[] cgiSegments = cgiParam.Split('&');
            Dictionary<string, string> dics = new Dictionary<string, string>();
            string urlBase = arr[0];
            foreach (string segment in cgiSegments)
            {
                string lineKey = segment.Split('=')[0];
                string lineParam = segment.Split('=')[1];
                // Dictionary.Add throws ArgumentException if a key repeats, e.g. "a=1&a=2".
                dics.Add(lineKey, lineParam);
            }

            string realUrl = urlBase + "?";
            foreach (var keyValuePair in dics)
            {
                // The trailing '&' is kept, so "p?a=1&b=2" returns "p?a=1&b=2&".
                realUrl += (keyValuePair.Key + "=" + keyValuePair.Value + "&");
            }

            return realUrl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string BuildQueryListOfPython(string url)
        {
            string[] arr = url.Split('?');
            if (arr.Length < 2)
            {
                return url;
            }

            string cgiParam = arr[1];
            string[] cgiSegments = cgiParam.Split('&');
            Dictionary<string, string> dics = new Dictionary<string, string>();
            string urlBase = arr[0];
            foreach (string segment in cgiSegments)
            {
                string lineKey = segment.Split('=')[0];
                string lineParam = segment.Split('=')[1];
                dics.Add(lineKey, lineParam);
            }

            string realUrl = urlBase + "?";
            int segLength = dics.Count;

            for (int i = 0; i < segLength; i++)
            {
                KeyValuePair<string, string> keyValuePair = dics.ElementAt(i);
                realUrl += (keyValuePair.Key + "=" + keyValuePair.Value + "&");
            }

            // Removes the loop's final '&'. At least one pair exists here, because an empty query
            // already threw on the [1] index.
            realUrl = realUrl.Substring(0, realUrl.Length - 1);
            string dicreq = PopCallback(null);
            // UrlEncode escapes the braces, quotes and line breaks of the indented JSON text.
            realUrl += "&req_json=" + HttpUtility.UrlEncode(dicreq);
            return realUrl;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string PopCallback(object reference)
        {
            JObject info = new JObject();
            info.Add("dimensionId", 4);
            info.Add("eventId1", 8);
            info.Add("eventId", 2);
            info.Add("categoryId1", 11);
            info.Add("localThreshold4", "da");
            JObject req = new JObject();
            // Nests the info object under "req" beside two numeric fields.
            req.Add("appId", 20);
            req.Add("time1", 30);
            req.Add("req", info);
            return req.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static string ExcludeCallback(object setup)
        {
            // Formats local time with a colon before the milliseconds.
            string key = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff");
            return key;
        }
    }
}
