/*
 * Builds comma-separated column lists for a type T by keeping those of UtilMannager<T>'s converted
 * select columns whose names appear as keys in an optional JSON payload. It also assembles a
 * remark object for the first order returned by the order query. The three public column methods
 * all go through FilterCols, so an empty or null payload keeps every column. GetRemarkJson gathers
 * copies of the order's batches, empty ExpressInfo and Logistics objects, the order itself, and a
 * signature keyed by the order's SupplierId and UtilMannager<T>.Token.
 */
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
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string GetSelectCols<T>(string json = "")
        {
            return String.Join(",", FilterCols<T>(false, json));
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string GetInsertCols<T>(string json = "")
        {
            return String.Join(",", FilterCols<T>(true, json));
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string GetUpdateCols<T>(string json = "")
        {
            return String.Join(",", FilterCols<T>(true, json));
        }
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        private static List<string> FilterCols<T>(bool forInsert, string json = "")
        {
            var payload = JsonHelper.StrToJObject(json);
            // The output keeps this column order, not the payload's key order.
            var cols = UtilMannager<T>.GetSelectCols(conversion: true);
            var result = new List<string>();
            foreach (string col in cols)
            {
                // For example, with columns Id, Name, Age and payload {"Age":1,"Name":"x"}, the
                // result is Name,Age; with an empty payload it is Id,Name,Age. Text that is not a
                // JSON object makes StrToJObject throw.
                if (payload.Count == 0 || payload.ContainsKey(col)) result.Add(col);
            }
            return result;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JObject GetRemarkJson<T>(bool withBatches = true, string orderJson = "")
        {
            var queryResult = Mappers.OrderMapper.Query(json: orderJson);
            var ret_jo = new JObject();
            var anotherInfo = new JObject();
            JObject singleOrder = queryResult.Item3.Count >= 1 ? queryResult.Item3[0] : null;//集合是列的集合，如果只有一家的话
            // No matching order gives null rather than an empty object, so callers must check for
            // it.
            if (singleOrder == null) return null;



            if (withBatches)
            {
                var retInfoList = new JArray();

                // When withBatches is true, the order must carry BatchInfo as an array, or this
                // loop throws.
                foreach (var item in (JArray)singleOrder["BatchInfo"])
                {
                    // The copy constructor gives each batch its own object, so later edits to the
                    // result leave the queried order's batch entries alone.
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

            var arr = new JArray() { };
            // A missing SupplierId makes this line throw.
            var signSource = $"{singleOrder["SupplierId"].ToString()}_{UtilMannager<T>.Token}";
            var signKey = DecryptHelper.Base64Encode(text: signSource);
            var digest = DataDigestHelper.ComputSha1Cipher(arr, signKey);

            // The digest is Base64 encoded a second time before it is stored, on top of the Base64
            // encoding already applied to the key.
            ret_jo["Sign"] = DecryptHelper.Base64Encode(text: digest);
            ret_jo["OrderInfo"] = singleOrder;
            return ret_jo;
        }
    }
}
