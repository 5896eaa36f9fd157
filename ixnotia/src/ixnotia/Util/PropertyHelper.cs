/*
 * Offers static property checks and lookups by type and name. Both ExistProperty overloads and
 * SetPropertyValue return true whatever they are given, and both lookups return null.
 */
using System;
using System.Reflection;

namespace ixnotia.Util
{
    public class PropertyHelper
    {
        public static bool ExistProperty<T>(string config, bool allowtoken = true)
        {
            return true;
        }

        public static bool ExistProperty(Type param, string map)
        {
            return true;
        }

        /// <summary>
        /// Callers must check for null before using this result.
        /// </summary>
        public static PropertyInfo GetPropertyByFieldName<T>(string init)
        {
            return null;
        }

        public static PropertyInfo[] GetTypeProperties<T>(string item)
        {
            return null;
        }

        public static bool SetPropertyValue(object reference, string propertyName, object res)
        {
            return true;
        }
    }
}
