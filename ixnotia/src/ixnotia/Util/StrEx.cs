using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixnotia.Util
{
    public static class StrEx
    {
        /// <summary>Replaces each (old, new) pair in turn.</summary>
        public static string Replaces(string text, params string[] pairs)
        {
            for (int i = 0; i + 1 < pairs.Length; i += 2) text = text.Replace(pairs[i], pairs[i + 1]);
            return text;
        }
    }

    public static class DictEx
    {
        public static string JsonEncode(List<string> items) => JsonConvert.SerializeObject(items);
    }
}
