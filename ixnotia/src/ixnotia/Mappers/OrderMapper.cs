using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ixnotia.Mappers
{
    public static class OrderMapper
    {
        /// <summary>Reads orders from JSON text (one object or an array): (found, text, rows).</summary>
        public static Tuple<bool, string, List<JObject>> Query(string old_str)
        {
            var rows = string.IsNullOrWhiteSpace(old_str) ? new List<JObject>()
                : JToken.Parse(old_str) is JArray a ? a.OfType<JObject>().ToList() : new List<JObject> { JObject.Parse(old_str) };
            return Tuple.Create(rows.Count > 0, old_str, rows);
        }
    }
}
