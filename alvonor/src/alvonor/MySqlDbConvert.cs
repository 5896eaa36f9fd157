/*
 * Declares conversions into objects of type T from MySQL query results, taken either as a filled
 * DataTable or DataRow or as a live MySqlDataReader. The list methods return null and the
 * single-object methods return default(T). None of them reads the row, table or reader, so a
 * reader passed in stays at its current position. The static constructor runs once, before any
 * static member is first used.
 */
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using alvonor.Workers;
using System.Runtime.CompilerServices;

namespace alvonor
{
    public class MySqlDbConvert
    {
        /// <summary>
        /// DataRow转换对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row"></param>
        /// <param name="ivk"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow row, string ivk)
        {
            return default(T);
        }

        /// <summary>
        /// DataTable数据 转换成强类型T的泛型集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <param name="reg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable dt, string reg)
        {
            return null;
        }

        /// <summary>
        /// MySqlDataReader 转换成 强类型T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="map"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T MySqlDataReaderToModel<T>(MySqlDataReader reader, string map)
        {
            return default(T);
        }

        /// <summary>
        /// MySqlDataReader 转换成 强类型T的泛型集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="counter"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> MySqlDataReaderToList<T>(MySqlDataReader reader, string counter)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateUtils<T>(T config, object vis, object @field)
        {
        }

        /// <summary>
        /// ReflectRepository runs before the class's own set-up calls InterruptSerializer,
        /// FillSerializer and PublishSerializer. A failure in any of them leaves the type
        /// uninitialised, so every later call into MySqlDbConvert throws
        /// TypeInitializationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MySqlDbConvert()
        {
            DicCallbackWorker.ReflectRepository();
            InterruptSerializer();
            FillSerializer();
            PublishSerializer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CalcSerializer()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MySqlDbConvert CollectSerializer()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InterruptSerializer()
        {
        }
        internal static MySqlDbConvert SearchSerializer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishSerializer()
        {
        }
    }

}
