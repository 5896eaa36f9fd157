/*
 * Provides static write and read calls for single values and lists. Both writes return true for
 * any input, and the reads give null or default(T).
 */
using System.Collections.Generic;

namespace ixnotia.Util
{
    /// <summary>
    /// 序列化帮助类
    /// </summary>
    public class ReBuilderHelper
    {
        public static bool WritData<T>(T task, string cust)
        {
            return true;
        }

        public static bool WriteListData<T>(List<T> list, string pol)
        {
            return true;
        }

        /// <summary>
        /// JSON反序列化
        /// </summary>
        public static T ReadData<T>(string i)
        {
            // This is null for a reference type and the zero value for a value type, for example 0
            // for int.
            return default(T);
        }

        public static List<T> ReadListData<T>(string ident)
        {
            return null;
        }
    }
}
