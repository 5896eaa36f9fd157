using System;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixnotia.Http
{
    /// <summary>
    /// HttpWebRequest
    /// </summary>
    public static class HttpWebRequest_Extensions
    {
        #region 

        /// <summary>
        /// 打印 Web 请求头
        /// </summary>
        /// <param name="req"></param>
        public static void PrintHeaders(this HttpWebRequest req)
        {
            // Only headers already set on req appear here. WebHeaderCollection.Get returns
            // repeated values of one name joined by commas.
            JObject obj = req.GetHeadersJson();
            // Indented JSON is written to standard output, not returned.
            Console.WriteLine(JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented));
        }

        /// <summary>
        /// 获取 Headers  的Json 字符串
        /// </summary>
        /// <returns></returns>
        public static JObject GetHeadersJson(this HttpWebRequest req) =>
         req.Headers.Keys.OfType<string>()
            .ToDictionary(p=>p, p=>req.Headers.Get(p))
            .ToJson();
        #endregion
    }
}
