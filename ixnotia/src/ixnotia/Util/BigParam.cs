/*
 * A serializable key/value holder shaped like a JSON object, with keys mapped to JToken values,
 * typed getters that take a fallback, merging through Update, and several text renderings. Every
 * member body is empty or returns a fixed value. Exist, Remove, IsOK and GetBoolValue answer true,
 * and lookups, Count and the renderings return null or 0, so no defaultValue argument is ever
 * returned. The static constructor runs once before the type is first used: it calls three
 * TestAnnotation methods and then ReflectClient.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ixnotia.Mappers;

namespace ixnotia.Util
{
    [Serializable]
	public class BigParam
    {
        /// <summary>
        /// No state is set here, so _ClientMerchant stays null.
        /// </summary>
        public BigParam()
        {
        }

        /// <summary>
        /// The setup object is not read or kept.
        /// </summary>
        public BigParam(JObject setup)
        {
        }

        /// <summary>
        /// Reads give null and assignments are discarded, so a value set here cannot be read back.
        /// </summary>
        public JObject JsonData
        {
            get => default;
            set
            {
            }
        }

        public void Add(string key, JToken value)
        {
        }

        /// <summary>
        /// Returns true even for a key that was never added.
        /// </summary>
        public bool Remove(string key)
        {
            return true;
        }

        public bool Exist(string key)
        {
            return true;
        }

        /// <summary>
        /// Count is a method, not a property, and returns 0 however many Add calls came before.
        /// </summary>
        public int Count()
        {
            return default;
        }

        public void Clear()
        {
        }

        /// <summary>
        /// The getter returns null and the setter drops the value, so p["a"] = 1 followed by p["a"]
        /// yields null.
        /// </summary>
        public JToken this[string key]
        {
            get => default;
            set
            {
            }
        }
        /// <summary>
        /// Returns null, not the fallback: GetStringValue("a", "x") gives null rather than "x".
        /// </summary>
        public string GetStringValue(string key, string defaultValue = "")
        {
            return default;
        }

        public int GetInt32Value(string key, int defaultValue = 0)
        {
            return default;
        }

        public long GetInt64Value(string key, long defaultValue = 0)
        {
            return default;
        }

        /// <summary>
        /// Answers true even when defaultValue is false and the key is absent.
        /// </summary>
        public bool GetBoolValue(string key, bool defaultValue = false)
        {
            return true;
        }

        public JToken GetValue(string key)
        {
            return default;
        }

        public string Dumps()
        {
            return default;
        }

        public string to_string()
        {
            return default;
        }
        public string format_string()
        {
            return default;
        }

        public string to_post_data()
        {
            return default;
        }

        /// <summary>
        /// Neither Update overload reads its argument, so nothing is merged.
        /// </summary>
        public void Update(JObject param)
        {
        }

        public void Update(BigParam key)
        {
        }

        public bool IsOK()
        {
            return true;
        }

        public void Print(String titile = "")
        {
        }
        private JObject _ClientMerchant;
        private static BigParam ListClient;
        /// <summary>
        /// Any exception thrown by these calls surfaces as a TypeInitializationException, and every
        /// later use of BigParam fails with it.
        /// </summary>
        static BigParam()
        {
            TestAnnotation.DisableAnnotation();
            TestAnnotation.IncludeAnnotation();
            TestAnnotation.CreateAnnotation();
            ReflectClient();
        }
        internal static void AddClient()
        {
        }
        internal static bool UpdateClient()
        {
            return true;
        }
        internal static BigParam MapClient()
        {
            return default;
        }
        internal static bool SelectClient(object b)
        {
            return true;
        }
        internal static bool PrintClient(object b, object c)
        {
            return true;
        }
        internal static object ForgotClient(object b)
        {
            return default;
        }
        internal static object SetupClient(object b)
        {
            return default;
        }
        internal static object EnableClient(int config_offset)
        {
            return default;
        }
        internal static bool CloneClient()
        {
            return true;
        }
        internal static object SortClient(object b)
        {
            return default;
        }
        internal static void ReflectClient()
        {
        }
    }
}
