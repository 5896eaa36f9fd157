using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixnotia.Http
{
    /// <summary>
    /// Extension methods for HttpItem, working on its HeaderCollection.
    /// </summary>
    public static class HttpItem_Extensions
    {
        #region 打印方法

        /// <summary>
        /// 打印 Headers 的 Json 字符串
        /// </summary>
        public static void PrintHeaders(this HttpItem item)
        {
            // Each header name appears once, and repeated values for that name are joined with ";"
            // into one string.
            JObject obj = item.GetHeadersJson();
            // Indented JSON is written to the console, not returned.
            Console.WriteLine(JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented));
        }

        #endregion

        #region 获取Headers的Json格式数据

        /// <summary>
        /// 获取 Headers  的Json 字符串
        /// </summary>
        /// <returns></returns>
        public static JObject GetHeadersJson(this HttpItem item) =>
        item.HeaderCollection.Select(p => p.Keys[0]).Distinct().ToDictionary(p => p, p => string.Join(";", item.HeaderCollection[p]))
        .ToJson();
        #endregion


        #region 添加请求头

        /// <summary>
        /// 每次添加请求头，都是一个数组
        /// 之前如果有相同的请求头信息，那么都会添加到数组上
        /// 发送请求的时，是将数组转为英文分号（;）拼接，然后set
        /// </summary>
        public static void AddHeaderStringEx(this HttpItem item,string str, bool replaceExisting = false)
        {
            // replaceExisting is passed unchanged to HeaderCollection.Add.
            item.HeaderCollection.Add(str, replaceExisting);
        }
        #endregion
    }
}
