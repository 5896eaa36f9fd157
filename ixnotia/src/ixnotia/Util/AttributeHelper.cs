/*
 * Maps entity types and their properties to table, column and primary-key names by reading custom
 * attributes through reflection. When the matching attribute is absent, the table and column
 * lookups fall back to the CLR type or property name. Attributes are read again on every call;
 * nothing is cached. The primary key is declared once at class level, so GetPrimaryKeyValue first
 * resolves the key name with GetPrimary and then reads that property from the instance.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public static class AttributeHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type GetFieldType<T>(string propertyName)
        {
            // propertyName must name a public property of T; otherwise GetProperty yields null and
            // the next line throws.
            var propertyInfo = typeof(T).GetProperty(propertyName);
            return propertyInfo.PropertyType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFieldRemark<T>(string propertyName)
        {
            var propertyInfo = typeof(T).GetProperty(propertyName);
            // Returns the RemarkAttribute text if the property has one, otherwise the property's
            // own name.
            return propertyInfo.GetCustomAttributes().FirstOrDefault(o => o is RemarkAttribute) is RemarkAttribute att ? att.Remark : propertyInfo.Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTableName(this Type type) => type.GetCustomAttributes().FirstOrDefault(o => o is TableAttribute) is TableAttribute att ? att.Name : type.Name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetColName(this PropertyInfo pi) => pi.GetCustomAttributes().FirstOrDefault(o => o is ColumnAttribute) is ColumnAttribute att ? att.ColName : pi.Name;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsIncrement(this Type type) => type.GetCustomAttributes().FirstOrDefault(o => o is PrimaryKeyAttribute) is PrimaryKeyAttribute att && att.autoIncrement;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetPrimary(this Type type) => type.GetCustomAttributes().FirstOrDefault(o => o is PrimaryKeyAttribute) is PrimaryKeyAttribute att ? att.Name : null;
        /// <summary>
        /// The property name is compared case-sensitively with the name given in the class-level
        /// PrimaryKeyAttribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsPrimary(this Type type, PropertyInfo pi) => type.GetCustomAttributes().FirstOrDefault(o => o is PrimaryKeyAttribute) is PrimaryKeyAttribute att && att.Name == pi.Name;
        /// <summary>
        /// Only a public property named exactly "IsDeleted" counts; its type and any
        /// ColumnAttribute are not checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistIsDeletedColumn(this Type type) => type.GetProperty("IsDeleted") != null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPrimaryKeyValue<T>(T o)
        {
            // T must carry a PrimaryKeyAttribute whose Name matches a public property, or the
            // reflection lookup fails.
            return typeof(T).GetProperty(typeof(T).GetPrimary()).GetValue(o);
        }
    }

}
