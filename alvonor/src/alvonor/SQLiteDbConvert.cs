/*
 * Declares conversions into objects of type T from SQLite query results, taken as a DataTable, a
 * DataRow or a SQLiteDataReader. The list methods return null and the single-object methods return
 * default(T) without touching their arguments, so a reader passed in keeps its position and its
 * rows. It has no static constructor, so first use of the type runs no set-up calls.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using alvonor.Workers;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class SQLiteDbConvert
    {
        /// <summary>
        /// DataRow转化Model 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow row, string col)
        {
            return default(T);
        }

        /// <summary>
        /// DataTable 转 Model 类
        /// 
        /// 没有容错，提高效率
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <param name="cfg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable dt, string cfg)
        {
            return null;
        }

        /// <summary>
        /// SQLiteDataReader 转 Model 类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="ivk"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T SQLiteDataReaderToModel<T>(SQLiteDataReader reader, string ivk)
        {
            return default(T);
        }

        /// <summary>
        /// SQLiteDataReader 转 Model 类
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="ord"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> SQLiteDataReaderToList<T>(SQLiteDataReader reader, string ord)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CollectUtils<T>(T item, object caller, object util)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QuerySerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IncludeSerializer()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLiteDbConvert CancelSerializer()
        {
            return null;
        }
        internal static SQLiteDbConvert AddSerializer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveSerializer()
        {
        }
    }
}
