using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace ixnotia.Util
{
    public static class JsonExtensions_Convert
    {
        public static JArray ToJArray(this List<string> v)
        {
            JArray outV = new JArray();
            // A null list gives an empty array, not null.
            if (v != null)
            {
                v.ForEach(t => outV.Add(t));
            }
            return outV;
        }

        public static JArray ToJArray(this List<int> i)
        {
            JArray outV = new JArray();
            if (i != null)
            {
                foreach (var item in i)
                {
                    outV.Add(item);
                }
            }
            return outV;
        }

        public static JArray ToJArray(this List<long> def)
        {
            var a = new JArray();
            if (def != null)
            {
                def.ForEach(t => a.Add(t));
            }
            return a;
        }

        public static JArray ToJArray(this List<JObject> var1)
        {
            var a = new JArray();
            if (var1 != null)
            {
                var1.ForEach(t => a.Add(t));
            }
            return a;
        }

        /// <summary>
        /// Supports only string, int and JObject. Any other T returns null.
        /// </summary>
        public static List<T> ToListEx<T>(this JArray instance)
        {
            if (typeof(T) == typeof(string))
            {
                // A null array gives an empty list here.
                return (object)instance.ToStringList() as List<T>;
            }
            else if (typeof(T) == typeof(int))
            {
                return (object)instance.ToInt32List() as List<T>;
            }
            else if (typeof(T) == typeof(JObject))
            {
                // A null array gives null here. Elements that are not objects become null entries,
                // so the count matches the array.
                return (object)instance?.Select(t => t as JObject).ToList() as List<T>;
            }
            return null;
        }

        public static List<string> ToStringList(this JArray reference)
        {
            List<string> res = new List<string>();
            if (reference != null)
            {
                // Each token's ToString() is taken, so a nested object or array comes out as its
                // JSON text.
                res = reference.Select(convert32 => convert32.ToString()).ToList();
            }
            return res;
        }

        public static List<int> ToInt32List(this JArray config)
        {
            List<int> result = new List<int>();
            if (config == null) { return result; }
            // Values that do not parse become 0, so the result has one entry per element. For
            // example, ["5","x"] becomes [5,0].
            result = config.Select(varDecl => int.TryParse(varDecl.ToString(), out int newValue) ? newValue : 0).ToList();
            return result;
        }
    }
}
