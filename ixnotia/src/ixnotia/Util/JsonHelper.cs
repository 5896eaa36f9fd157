/*
 * Collects Newtonsoft.Json helpers for copying, formatting, logging, converting and merging JSON
 * values. Most members are static; only the two DeepCopy overloads are instance methods, and they
 * copy by writing the value out as text and parsing it back. StrToJObject maps null or empty text
 * to an empty object, and the column filters use that empty object to mean no filter. Union merges
 * later objects into the first one in place, so the caller's first argument is changed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace ixnotia.Util
{
    public class JsonHelper
    {
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public JObject DeepCopy(JObject source)
        {
            try
            {
                // Round-trips through text so the copy shares no tokens with the source; a null
                // source throws inside the try and comes back as null.
                return JObject.Parse(source.ToString());
            }
            catch (Exception error)
            {
                return null;
            }

        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public JArray DeepCopy(JArray source)
        {
            try
            {
                // Uses the same text round trip as the JObject overload, and a null source
                // likewise ends as null.
                return JArray.Parse(source.ToString());
            }
            catch (Exception error)
            {
                return null;
            }

        }
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string FormatJson(string strJson)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                int count = 0;
                int index = 0;
                // Breaks the text after every brace and comma, including commas inside string
                // values, without parsing it. The depth changes only after the tabs are written,
                // so indentation trails by one level. Tracing {"a":1}: '{' gives "{\n" with no tab
                // and depth 1, then "a":1 is copied, then '}' gives "}\n\t" and depth 0.
                while (index < strJson.Length)
                {
                    char c = strJson[index];
                    if (c == '{' || c == '}' || c == ',')
                        sb.Append(c).Append('\n').Append(new string('\t', count));
                    else
                        sb.Append(c);
                    if (c == '{') count++;
                    if (c == '}') count--;
                    ++index;

                }
                return sb.ToString();

            }
            catch (Exception error)
            {
                LogHelper.Error("FormatJson", error);
                // Null text throws inside the try, is logged, and comes back as null.
                return strJson;
            }



        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string FormatJson(JToken jToken)
        {
            try
            {
                return jToken.ToString(Formatting.Indented);
            }
            catch (Exception error)
            {
                LogHelper.Error("FormatJson:", error);
                return jToken.ToString();
            }
        }


        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string FormatJsonCustomIndent(JToken token)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                using (JsonTextWriter jw = new JsonTextWriter(sw))
                {
                    // Each nesting level gets exactly one tab.
                    jw.Formatting = Formatting.Indented; //用缩进方式进行格式化，否则为一行显示
                    jw.IndentChar = '\t'; //指定格式化的缩进字符
                    jw.Indentation = 1; //指定字符数

                    token.WriteTo(jw);

                    return sb.ToString();
                }
            }
            catch (Exception ext)
            {
                // On failure the output falls back to Newtonsoft's default indentation instead of
                // tabs.
                return token.ToString(Formatting.Indented);
            }
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string FormatOrderedJson(JObject item)
        {
            var jsn = new StringBuilder();
            var jsonwriter = new StringWriter(jsn);
            using (var jsonTextWriter = new JsonTextWriter(jsonwriter))
            {
                var jsonSerializer = new JsonSerializer() { Formatting = Formatting.Indented };
                // Only the top-level properties are sorted, by name; nested objects keep their
                // order. Properties that already belong to item are copied into the new object, so
                // item itself is left unchanged.
                var ordered = new JObject(item.Properties().OrderBy(p => p.Name));

                jsonSerializer.Serialize(jsonTextWriter, ordered);
                string ordJson = jsonwriter.ToString();
                return ordJson;
            }
        }
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string Dumps(JToken value)
        {
            JsonSerializerSettings jsonSettings = new JsonSerializerSettings();
            // The enum converter only matters for enum values met during serialization. The JToken
            // itself is written as it stands, indented.
            jsonSettings.Converters.Add(new Newtonsoft.Json.Converters.StringEnumConverter());
            string jsonString = JsonConvert.SerializeObject(value, Newtonsoft.Json.Formatting.Indented, jsonSettings);
            return jsonString;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static void Print(JObject jsnRoot)
        {
            foreach (var item in jsnRoot)
            {
                var name = item.Key;
                // Only string, integer and boolean leaves are logged, each as its own key and
                // value. Floats, nulls, dates and other types are skipped. Nested objects and
                // arrays are walked recursively, so their contents are logged without the parent
                // key.
                if (item.Value.Type == JTokenType.String)
                {
                    LogHelper.Info($"{name}:{item.Value.Value<string>()}");
                }

                if (item.Value.Type == JTokenType.Integer)
                {
                    // Integers are logged from their text form, so values of any size print.
                    LogHelper.Info($"{name}:{item.Value.ToString()}");
                }
                if (item.Value.Type == JTokenType.Boolean)
                {
                    LogHelper.Info($"{name}:{item.Value.Value<bool>()}");
                }
                if (item.Value.Type == JTokenType.Array)
                {
                    Print(item.Value as JArray);
                }

                if (item.Value.Type == JTokenType.Object)
                {
                    Print(item.Value as JObject);
                }
            }
        }
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static void Print(JArray jsnArr)
        {
            // Array items are logged without any name. Unlike the object overload, this one does
            // not log booleans.
            foreach (var item in jsnArr)
            {
                if (item.Type == JTokenType.String)
                {
                    LogHelper.Info($"{item.Value<string>()}");
                }

                if (item.Type == JTokenType.Integer)
                {
                    LogHelper.Info($"{item.ToString()}");
                }

                if (item.Type == JTokenType.Array)
                {
                    Print(item as JArray);
                }

                if (item.Type == JTokenType.Object)
                {
                    Print(item as JObject);
                }
            }

        }


        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static Dictionary<string, object> StrToDict(string json)
        {
            if (json == null)
            {
                return new Dictionary<string, object>() { };
            }

            // Nested objects and arrays come back as JObject and JArray values rather than
            // dictionaries.
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static String DictToStr(Dictionary<string, Object> dict)
        {

            return JsonConvert.SerializeObject(dict,
                Newtonsoft.Json.Formatting.Indented);
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JObject DictToJObject(Dictionary<string, object> dict)
        {
            // Round-trips through indented text, so every value must serialize to JSON.
            return JObject.Parse(DictToStr(dict));
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static Dictionary<string, object> JObjectToDict(
            JObject jo)
        {
            return jo.ToObject<Dictionary<string, object>>();
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JObject StrToJObject(string json)
        {
            // Non-empty text must hold a JSON object; an array such as [1] makes Parse throw.
            if (string.IsNullOrEmpty(json)) return new JObject();
            return JObject.Parse(json);

        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JArray StrToJArray(string json)
        {
            // There is no empty-text shortcut here, so null or empty input goes straight to
            // JArray.Parse.
            return JArray.Parse(json);
        }



        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string JObjectToStr(JObject jo)
        {
            return jo.ToString(Newtonsoft.Json.Formatting.Indented);
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static string JArraytoStr(JArray ja)
        {
            return ja.ToString(Newtonsoft.Json.Formatting.Indented);
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JArray ListToJArray(List<string> list)
        {
            var ret_arr = new JArray();

            foreach (var item in list)
                ret_arr.Add(item);
            return ret_arr;
        }



        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JArray ListToJArray(List<int> list)
        {
            var ret_arr = new JArray();

            foreach (var item in list)
                ret_arr.Add(item);
            return ret_arr;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JArray ListToJArray(List<long> list)
        {
            var ret_arr = new JArray();

            foreach (var item in list)
                ret_arr.Add(item);
            return ret_arr;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JArray ListToJArray(List<JObject> list)
        {
            var ret_arr = new JArray();

            // A JObject with no parent is added as the same instance, so later edits to it show
            // through the array. One that already belongs to a container is copied instead.
            foreach (var item in list)
                ret_arr.Add(item);
            return ret_arr;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static List<string> JArrayToList(JArray ja)
        {
            var ret_arr = new List<string>();
            // Each element is cast to JValue, so a nested array or object in ja throws
            // InvalidCastException. Numbers come back as their text.
            foreach (JValue item in ja)
            {
                ret_arr.Add(item.Value<string>());
            }
            return ret_arr;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static List<int> JArrayToInt32List(JArray ja)
        {
            var ret_arr = new List<int>();
            foreach (JValue item in ja)
            {
                // Each value is converted to int, so a numeric string such as "12" works, but text
                // that is not a number, or a value beyond the Int32 range, throws.
                ret_arr.Add(item.Value<int>());
            }
            return ret_arr;
        }

        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static List<long> JArrayToInt64List(JArray ja)
        {
            var ret_arr = new List<long>();
            foreach (JValue item in ja)
            {
                ret_arr.Add(item.Value<long>());
            }
            return ret_arr;
        }

        /// <summary>
        /// 支持对JObject对象进行合并处理
        /// </summary>
        /// <param name="jobj_lst"></param>
        /// <returns></returns>
        [MethodImpl(methodImplOptions: MethodImplOptions.NoInlining)]
        public static JObject Union(params JObject[] jobj_lst)//支持多个合并
        {
            // With no arguments, a new empty object is returned.
            if (jobj_lst == null || jobj_lst.Count() == 0) return new JObject();
            var base_jobj = jobj_lst.First();
            int cnt = 1;
            int i = 0;

            foreach (var jobj_item in jobj_lst)
            {
                if (i <= 0)
                {
                    i++;
                    continue;
                }
                cnt += 1;
                // This uses the default merge settings. Later scalar values overwrite earlier
                // ones, arrays are concatenated, nested objects merge key by key, and null values
                // do not overwrite. For example, {"a":1,"l":[1]} merged with {"a":2,"l":[2]} gives
                // {"a":2,"l":[1,2]}.
                base_jobj.Merge(jobj_item);//合并共用键值对
            }

            // Both branches return the first argument, which now holds the merged result.
            if (cnt == 1)
            {
                return jobj_lst.First();
            }
            else
            {
                return base_jobj;
            }
        }
    }
}
