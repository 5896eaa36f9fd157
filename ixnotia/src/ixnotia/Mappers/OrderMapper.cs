using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ixnotia.Mappers
{
    public static class OrderMapper
    {
        /// <summary>Reads orders from JSON text (one object or an array): (found, text, rows).</summary>
        public static Tuple<bool, string, List<JObject>> Query(string json)
        {
            var rows = string.IsNullOrWhiteSpace(json) ? new List<JObject>()
                : JToken.Parse(json) is JArray a ? a.OfType<JObject>().ToList() : new List<JObject> { JObject.Parse(json) };
            return Tuple.Create(rows.Count > 0, json, rows);
        }
    }
}
