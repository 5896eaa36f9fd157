using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class CollectionExtensions
{
    public static string JoinBy<T>(this IEnumerable<T> items, string sep) => string.Join(sep, items);

    public static string JoinByComma<T>(this IEnumerable<T> items) => string.Join(",", items);

    public static string Dumps(this List<string> items) => JsonConvert.SerializeObject(items);

    /// <summary>The first item, or "" when there is none.</summary>
    public static string TryToStr(this List<string> items) => items?.FirstOrDefault() ?? "";

    /// <summary>True when the array is null or empty.</summary>
    public static bool Nenhum(this string[] items) => items == null || items.Length == 0;

    /// <summary>start, start+1, ..., end-1.</summary>
    public static IEnumerable<int> Range(this int start, int end) => Enumerable.Range(start, end - start);

    public static string ToStr(this object o) => o?.ToString() ?? "";

    public static string GetStringValue(this JObject jo, string key, string def = "") => jo[key]?.ToString() ?? def;

    public static JArray ToJArray(this DataTable dt) => JArray.FromObject(dt);

    public static JObject ToJson(this Dictionary<string, string> dict) => JObject.FromObject(dict);

    public static void Deconstruct<TKey, TValue>(this KeyValuePair<TKey, TValue> kv, out TKey key, out TValue value)
    {
        key = kv.Key;
        value = kv.Value;
    }
}
