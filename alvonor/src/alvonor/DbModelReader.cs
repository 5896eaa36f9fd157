using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using ixnotia.Util;

namespace alvonor
{
    /// <summary>读取器到模型：列按列名（[Column]，不分大小写）赋给属性；strCols 非空时只赋所列的列。</summary>
    internal static class DbModelReader
    {
        /// <summary>读出全部行并关闭读取器；NULL 保持默认值，DATETIME 读入 string 属性时为 "yyyy-MM-dd HH:mm:ss"。</summary>
        internal static List<M> ReadList<M>(DbDataReader reader, string strCols)
        {
            var list = new List<M>();
            // The reader is disposed even when a conversion throws partway through.
            using (reader)
            {
                // Names are trimmed of spaces and backticks, so "`Id`, Name" selects Id and Name.
                var cols = string.IsNullOrWhiteSpace(strCols) ? null : strCols.Split(',').Select(o => o.Trim(' ', '`')).ToList();
                var props = typeof(M).GetProperties().Where(p => p.CanWrite && (cols == null || cols.Contains(p.GetColName(), StringComparer.OrdinalIgnoreCase))).ToList();
                // map[i] is the property for reader column i, or null when no writable property
                // matches. If two properties share a column name, the first one wins.
                var map = Enumerable.Range(0, reader.FieldCount).Select(i => props.FirstOrDefault(p => string.Equals(p.GetColName(), reader.GetName(i), StringComparison.OrdinalIgnoreCase))).ToArray();
                while (reader.Read())
                {
                    M m = Activator.CreateInstance<M>();
                    for (int i = 0; i < map.Length; i++)
                    {
                        if (map[i] != null && !reader.IsDBNull(i)) map[i].SetValue(m, ToPropValue(reader.GetValue(i), map[i].PropertyType));
                    }
                    list.Add(m);
                }
            }
            return list;
        }

        private static object ToPropValue(object value, Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            // Nullable targets are unwrapped first, so an int value goes straight into an int?
            // property.
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(string)) return value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value);
            // Enums are built from the raw number. Convert.ChangeType throws when it cannot
            // convert, e.g. non-numeric text into int.
            return type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type);
        }
    }
}
