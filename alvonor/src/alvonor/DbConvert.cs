/*
 * Declares conversion from DataTable and DataRow data to objects of a caller-chosen type T.
 * DataTableToList returns null and DataRowToModel returns default(T) without reading their
 * arguments. Callers therefore get null for a reference type T and the type's default for a value
 * type T. The static constructor runs once, before any static member is first used.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using alvonor.Workers;

namespace alvonor
{
    public class DbConvert
    {

        #region IDataResdaer conver

        /// <summary>
        /// DataTable数据 转换成强类型T的泛型集合
        /// 这里对DataTable的数据列对象名称与
        /// 实体类的属性名是大小写敏感，
        /// 这会带来 映射不到高效率问题 
        /// 关闭大小写敏感
        /// 是考虑使用realtype方式存储时只知道db原始上的列名
        /// Serializable 可查看原始字段名是什么
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> DataTableToList<T>(DataTable dt, string result, string res = "")
        {
            return null;
        }

        /// <summary>
        /// DataRow转换对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row"></param>
        /// <param name="cfg"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T DataRowToModel<T>(DataRow row, string cfg, string tag = "")
        {
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T CountUtils<T>(object v, List<string> connection, object control)
        {
            return default(T);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoginUtils<T>(T var1, object token, object control)
        {
        }
        #endregion


        /// <summary>
        /// The order is fixed: ReflectRepository, PrepareRepository, ConnectSerializer and then
        /// ExpressionAdapter.LogoutTokenizer. An exception from any of them surfaces as
        /// TypeInitializationException at the first call to DataTableToList or DataRowToModel, and
        /// the type stays unusable afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DbConvert()
        {
            DicCallbackWorker.ReflectRepository();
            alvonor.Workers.DicCallbackWorker.PrepareRepository();
            ConnectSerializer();
            alvonor.Adapter.ExpressionAdapter.LogoutTokenizer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReflectSerializer()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ChangeSerializer()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DbConvert SelectSerializer()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectSerializer()
        {
        }
        private static DbConvert VisitSerializer;
    }
}
