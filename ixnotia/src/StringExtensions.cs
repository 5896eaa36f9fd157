using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using ixnotia.Util;

public static class StringExtensions
{
    /// <summary>Has content (not null or "").</summary>
    public static bool IsTrue(this string s) => !string.IsNullOrEmpty(s);

    public static bool IsFalse(this string s) => string.IsNullOrEmpty(s);

    public static bool IsNotEmpty(this string s) => !string.IsNullOrEmpty(s);

    public static bool IsNullOrEmpty(this string s) => string.IsNullOrEmpty(s);

    public static bool ExistSubStr(this string s, string sub) => s != null && s.Contains(sub);

    public static string ReplaceByRegex(this string s, string pattern, string replacement) => Regex.Replace(s, pattern, replacement);

    public static JObject ReadStr(this string s) => JsonHelper.StrToJObject(s);

    public static int ToInt(this string s, int def) => int.TryParse(s, out int v) ? v : def;

    public static int TryParseInt32(this string s, int def) => int.TryParse(s, out int v) ? v : def;

    public static int? ToInt32Nullable(this string s) => int.TryParse(s, out int v) ? v : (int?)null;
}
