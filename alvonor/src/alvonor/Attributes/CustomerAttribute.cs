using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace alvonor.Attributes
{
    /// <summary>表的映射：表名、主键名、表的种类。</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CustomerAttribute : Attribute
    {
        public string TableName { get; set; }
        public string PrimaryKeyName { get; set; }
        public ESQLType SQLType { get; set; }
    }

    public enum ESQLType { Normal, Histroy_Day, Histroy_Month, Histroy_Year }

    public enum ESQLFieldType { First_TS, TS }

    /// <summary>历史表整表删除的条件。</summary>
    public enum ESQLConditionType { [Description("1=1")] Histroy_Day_All_Delete, [Description("1=1")] Histroy_Month_All_Delete, [Description("1=1")] Histroy_Year_All_Delete }

    public static class AttributeManage
    {
        /// <summary>
        /// Null when the type has no CustomerAttribute.
        /// </summary>
        public static CustomerAttribute CustomerAttribute(Type type) => type.GetCustomAttribute<CustomerAttribute>();

        /// <summary>
        /// Returns all public properties, whether or not they map to a column.
        /// </summary>
        public static List<PropertyInfo> GetCustomerProperties(Type type) => type.GetProperties().ToList();
    }

    public static class SQLAttribute
    {
        /// <summary>
        /// Backticks let names that clash with MySQL keywords be used as column names.
        /// </summary>
        public static string PropertyToQuerySql(PropertyInfo property) => "`" + property.Name + "`";
    }

    /// <summary>
    /// GetDescription gives the [Description] text, such as "1=1" for the whole-table delete
    /// conditions, or else the member name.
    /// </summary>
    public static class EnumAttribute
    {
        /// <summary>枚举值的 [Description]，没有时为名称。</summary>
        public static string GetDescription(Enum value) => value.GetType().GetField(value.ToString()).GetCustomAttribute<DescriptionAttribute>()?.Description ?? value.ToString();
    }
}
