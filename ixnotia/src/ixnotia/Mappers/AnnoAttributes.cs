using System;

namespace ixnotia.Mappers
{
    /// <summary>表名与主键</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CustomTableAnnoAttribute : Attribute
    {
        public string TableName { get; }
        public string PrimaryKey { get; }
        public CustomTableAnnoAttribute(string tableName, string primaryKey) { TableName = tableName; PrimaryKey = primaryKey; }
    }

    /// <summary>列名</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnAnnoAttribute : Attribute
    {
        public string ColName { get; }
        public ColumnAnnoAttribute(string colName) { ColName = colName; }
    }
}
