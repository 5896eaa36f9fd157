using ixnotia.PO;
using ixnotia.Security;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{


    public class ColListHelper
    {
        /// <summary>
        /// Column names here are joined with commas, in the order UtilMannager gives them.
        /// </summary>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string GetSelectCols<T>(string v = "")
        {
            var scl_list = SearchCallback<T>(false, v);
            return String.Join(",", scl_list);
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string GetInsertCols<T>(string task = "")
        {
            var isl_list = SearchCallback<T>(true, task);
            return String.Join(",", isl_list);
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string GetUpdateCols<T>(string res = "")
        {
            var isl_list = SearchCallback<T>(true, res);
            return String.Join(",", isl_list);
        }
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        private static List<string> SearchCallback<T>(bool insertvar1, string b = "")
        {
            var respmp = JsonHelper.StrToJObject(b);
            // Keeps only the model's columns that appear as keys in the payload, in model order,
            // so key order in the payload has no effect.
            var csl_list = UtilMannager<T>.GetSelectCols(conversion: true);
            var ret_csl_list = new List<string>();
            foreach (string col in csl_list)
            {
                // An empty or missing payload keeps every column rather than none.
                if (respmp.Count == 0 || respmp.ContainsKey(col)) ret_csl_list.Add(col);
            }
            return ret_csl_list;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JObject GetRemarkJson<T>(bool acceptinfo = true, string reg = "")
        {
            var acceptanceinfo = acceptinfo;
            var progressingorder = Mappers.OrderMapper.Query(old_str: reg);
            var ret_jo = new JObject();
            var anotherInfo = new JObject();
            // Only the first row of the query result is used; with no rows the method returns
            // null.
            JObject singleOrder = progressingorder.Item3.Count >= 1 ? progressingorder.Item3[0] : null;//集合是列的集合，如果只有一家的话
            if (singleOrder == null) return null;



            if (acceptanceinfo)
            {
                var retInfoList = new JArray();

                // Each batch is copied, so later edits to the result leave the query row
                // unchanged.
                foreach (var item in (JArray)singleOrder["BatchInfo"])
                {
                    var retItem = new JObject((JObject)item);

                    retInfoList.Add(retItem);
                }
                anotherInfo.Add("Batches", retInfoList);
            }
            else
            {
                anotherInfo.Add("Batches", new JArray());
            }
            anotherInfo.Add("ExpressInfo", new JObject() { });
            anotherInfo.Add("Logistics", new JObject() { });


            ret_jo.Add("AnotherInfo", anotherInfo);

            // An empty array is passed as the first argument of the digest.
            var arr = new JArray() { };
            // The signature covers only the supplier id and the token, not the order or its
            // batches, so the same supplier always gets the same Sign.
            var rechange = $"{singleOrder["SupplierId"].ToString()}_{UtilMannager<T>.Token}";
            var rechanged = DecryptHelper.Base64Encode(text: rechange);
            var rechangee = DataDigestHelper.ComputSha1Cipher(arr, rechanged);

            ret_jo["Sign"] = DecryptHelper.Base64Encode(text: rechangee);
            // The order itself is attached as is, not copied.
            ret_jo["OrderInfo"] = singleOrder;
            return ret_jo;
        }
    }
}
