/*
 * Merge and emptiness helpers for Newtonsoft.Json JObject, JArray and JToken. Update writes each
 * property of new_jo into jo by name, replacing values with the same name, and Extend appends the
 * items of new_ja to the end of ja in order. IsNullOrEmpty treats a null reference, JSON null, an
 * empty array or object, and an empty string as empty, while 0, false and whitespace strings count
 * as present. IsEmpty treats null as empty, so IsNotEmpty returns false for null.
 */
using System;

// Json格式参数专用扩展方法
public static class JsonExtensions
{
    // 更新Json对象
    public static void Update(this Newtonsoft.Json.Linq.JObject jo, Newtonsoft.Json.Linq.JObject new_jo)
    {
        foreach (var item in new_jo)
        {
            jo[item.Key] = item.Value;
        }
    }

    // 在数组后面扩展数组
    public static void Extend(this Newtonsoft.Json.Linq.JArray ja, Newtonsoft.Json.Linq.JArray new_ja)
    {
        foreach (var item in new_ja)
        {
            ja.Add(item);
        }
    }

    // JToken是Null或空的
    public static bool IsNullOrEmpty(this Newtonsoft.Json.Linq.JToken token)
    {
        return (token == null) ||
               (token.Type == Newtonsoft.Json.Linq.JTokenType.Array && !token.HasValues) ||
               (token.Type == Newtonsoft.Json.Linq.JTokenType.Object && !token.HasValues) ||
               (token.Type == Newtonsoft.Json.Linq.JTokenType.String && token.ToString() == string.Empty) ||
               (token.Type == Newtonsoft.Json.Linq.JTokenType.Null);
    }

    // JObject是Empty的
    public static bool IsEmpty(this Newtonsoft.Json.Linq.JObject jo)
    {
        if (jo == null)
        {
            return true;
        }
        int item_count = jo.Count;
        return item_count.IsZero0();
    }

    // JArray是Empty的
    public static bool IsEmpty(this Newtonsoft.Json.Linq.JArray ja)
    {
        if (ja == null)
        {
            return true;
        }
        int item_count = ja.Count;
        return item_count.IsZero0();
    }

    // JArray有数据
    public static bool IsNotEmpty(this Newtonsoft.Json.Linq.JArray ja)
    {
        return !IsEmpty(ja);
    }

}
