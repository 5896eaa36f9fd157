using System;
using System.Linq;
using System.Reflection;
using ixnotia.Util;

namespace alvonor.Listeners
{
    /// <summary>SQLite 语句生成：表名为类名，主键取 [PrimaryKey]（未标注时为 Id）。</summary>
    internal partial class StubRefListener
    {
        internal static string AwaitCS_SelectWhereSql(string where, Type type, string cols) =>
            "SELECT " + (string.IsNullOrWhiteSpace(cols) ? "*" : cols) + " FROM " + type.Name + (string.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where);

        internal static string AwaitCS_InsertSQL(Type type) => InsertOrReplace("INSERT", type);

        internal static string AwaitCS_ReplaceSQL(Type type) => InsertOrReplace("REPLACE", type);

        private static string InsertOrReplace(string verb, Type type)
        {
            var names = type.GetProperties().Where(AwaitCS_IsNotIgnoreDatabaseProperty).Select(p => p.Name).ToList();
            // Columns follow property order, e.g. Id, Name gives "INSERT INTO T (Id,Name) VALUES
            // (@Id,@Name)". The caller must supply a parameter for every name.
            return verb + " INTO " + type.Name + " (" + string.Join(",", names) + ") VALUES (" + string.Join(",", names.Select(n => "@" + n)) + ")";
        }

        internal static PropertyInfo AwaitCS_PrimaryProperty(Type type) =>
            type.GetProperty(type.GetPrimary() ?? "Id", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

        /// <summary>
        /// If no primary property is found, its Name is null and every property counts as
        /// non-primary.
        /// </summary>
        internal static bool AwaitCS_IsNotPrimaryProperty(PropertyInfo prop) => prop.Name != AwaitCS_PrimaryProperty(prop.ReflectedType)?.Name;

        /// <summary>只有简单类型的属性对应表字段。</summary>
        internal static bool AwaitCS_IsNotIgnoreDatabaseProperty(PropertyInfo prop) =>
            Type.GetTypeCode(Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType) != TypeCode.Object;

        /// <summary>cols 为要更新的列（空为全部非主键列）；where 为空时按主键 @主键名 更新。</summary>
        internal static string AwaitCS_UpdateSql<T>(PropertyInfo pri, string cols, string where)
        {
            // An explicit cols list is not checked against T, so it can include the key column in
            // SET.
            var names = string.IsNullOrWhiteSpace(cols)
                ? typeof(T).GetProperties().Where(p => AwaitCS_IsNotPrimaryProperty(p) && AwaitCS_IsNotIgnoreDatabaseProperty(p)).Select(p => p.Name)
                : cols.Split(',').Select(c => c.Trim()).Where(c => c.Length > 0);
            return "UPDATE " + typeof(T).Name + " SET " + string.Join(",", names.Select(n => n + "=@" + n))
                + " WHERE " + (string.IsNullOrWhiteSpace(where) ? pri.Name + "=@" + pri.Name : where);
        }

        internal static string AwaitCS_DeleteByIDSql(string priName, string table) => "DELETE FROM " + table + " WHERE " + priName + "=@" + priName;

        internal static string AwaitCS_DeleteSql(string table, string where) => "DELETE FROM " + table + " WHERE " + where;

        internal static string AwaitCS_LogicDelSql<T>(PropertyInfo pri, int isDeleted) => "UPDATE " + typeof(T).Name + " SET IsDeleted=" + isDeleted + " WHERE " + pri.Name + "=@D_ID";

        internal static string AwaitCS_SelectRowsSql<T>(string where, string order) =>
            AwaitCS_SelectWhereSql(where, typeof(T), "") + (string.IsNullOrWhiteSpace(order) ? "" : " ORDER BY " + order);

        internal static string AwaitCurrentDateTimeNowString() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }
}
