/*
 * Copies headers into a WebHeaderCollection from either a HeaderCollection or a string dictionary,
 * adding only names not already present, so existing values are kept. For HeaderCollection
 * entries, the first key names the header and the entry's values are joined with semicolons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;

namespace ixnotia.Http
{
    /// <summary>
    /// WebHeaderCollection 的扩展方法
    /// </summary>
    public static class WebHeaderCollection_Extensions
    {
        #region 添加请求头

        /// <summary>
        /// 增加请求头
        /// </summary>
        /// <returns></returns>
        public static void AddHeaders(this WebHeaderCollection collection, HeaderCollection headers)=>
        headers.ForEach(p =>
        {
            // AllKeys is read again for each entry, so a name added earlier in this call blocks
            // later entries with it.
            if (!collection.AllKeys.Contains(p.Keys[0]))
            {
                collection.Add(p.Keys[0], string.Join(";", p));
            }
        });

        /// <summary>
        /// 添加 字典
        /// </summary>
        /// <returns></returns>
        public static void AddDict(this WebHeaderCollection collection, Dictionary<string,string> dict) =>
        dict?.ToList().ForEach(p=>
        {
            // Same rule for dictionary pairs: a present name keeps its value.
            if(!collection.AllKeys.Contains(p.Key))
            {
                collection.Add(p.Key, p.Value);
            }
        });
        #endregion
    }
}
