using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ixnotia.Security
{
    public static class DecryptHelper
    {
        public static string Base64Encode(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
    }

    public static class DataDigestHelper
    {
        /// <summary>HMAC-SHA1 (lower-case hex) of the compact JSON of data, keyed by key.</summary>
        public static string ComputSha1Cipher(JArray data, string key)
        {
            using (var h = new HMACSHA1(Encoding.UTF8.GetBytes(key)))
                return string.Concat(h.ComputeHash(Encoding.UTF8.GetBytes(data.ToString(Formatting.None))).Select(b => b.ToString("x2")));
        }
    }
}
