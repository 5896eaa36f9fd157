/*
 * Converts between Json.NET arrays and typed lists in both directions. Each list-to-array overload
 * adds elements in order and returns an empty array for a null list. ToStringList and ToInt32List
 * return empty lists for a null array. ToListEx picks a helper by the requested element type and
 * returns null for any type other than string, int or JObject.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ixnotia.Util
{
    public static class JsonExtensions_Convert
    {
        public static JArray ToJArray(this List<string> list)
        {
            JArray outV = new JArray();
            if (list != null)
            {
                list.ForEach(t => outV.Add(t));
            }
            return outV;
        }

        public static JArray ToJArray(this List<int> list)
        {
            JArray outV = new JArray();
            if (list != null)
            {
                foreach (var item in list)
                {
                    outV.Add(item);
                }
            }
            return outV;
        }

        public static JArray ToJArray(this List<long> list)
        {
            var a = new JArray();
            if (list != null)
            {
                list.ForEach(t => a.Add(t));
            }
            return a;
        }

        public static JArray ToJArray(this List<JObject> list)
        {
            var a = new JArray();
            if (list != null)
            {
                list.ForEach(t => a.Add(t));
            }
            return a;
        }

        public static List<T> ToListEx<T>(this JArray ja)
        {
            if (typeof(T) == typeof(string))
            {
                // The cast through object lets the concrete list be returned as List<T> once T is
                // known to match.
                return (object)ja.ToStringList() as List<T>;
            }
            else if (typeof(T) == typeof(int))
            {
                return (object)ja.ToInt32List() as List<T>;
            }
            else if (typeof(T) == typeof(JObject))
            {
                // Elements that are not objects become null entries, and a null array gives null
                // rather than an empty list.
                return (object)ja?.Select(t => t as JObject).ToList() as List<T>;
            }
            return null;
        }

        public static List<string> ToStringList(this JArray ja)
        {
            List<string> res = new List<string>();
            if (ja != null)
            {
                // Calling ToString on a nested object or array yields its JSON text, so non-string
                // entries still produce strings.
                res = ja.Select(t => t.ToString()).ToList();
            }
            return res;
        }

        public static List<int> ToInt32List(this JArray ja)
        {
            List<int> result = new List<int>();
            if (ja == null) { return result; }
            // Each token's text is parsed, and any entry that fails to parse becomes 0; for
            // example ["7","x",3.5] gives [7, 0, 0].
            result = ja.Select(t => int.TryParse(t.ToString(), out int newValue) ? newValue : 0).ToList();
            return result;
        }
    }
}
