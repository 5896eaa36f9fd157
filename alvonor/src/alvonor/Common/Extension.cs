using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace alvonor.Common
{
    /// <summary>Imported with "using static" only; it has no members.</summary>
    internal static class AsyncProcess { }
}

namespace alvonor.Common.Extension
{
    public static class DataTableExtension
    {
        /// <summary>把表的行转为 T 的列表：同名列赋给同名属性，ignoreCols 所列的列不读。</summary>
        public static List<T> FormatList<T>(this DataTable dt, string[] ignoreCols) where T : new()
        {
            var props = typeof(T).GetProperties().Where(p => p.CanWrite).ToList();
            // Column-to-property pairs are matched once, ignoring case, and columns with no
            // writable property are dropped. ignoreCols must not be null.
            var cols = dt.Columns.Cast<DataColumn>().Where(c => !ignoreCols.Contains(c.ColumnName))
                .Select(c => new { c, p = props.FirstOrDefault(p => string.Equals(p.Name, c.ColumnName, StringComparison.OrdinalIgnoreCase)) })
                .Where(o => o.p != null).ToList();
            return dt.Rows.Cast<DataRow>().Select(r =>
            {
                var m = new T();
                foreach (var o in cols)
                {
                    // A DBNull cell leaves the property at its new T() default.
                    if (r[o.c] == DBNull.Value) continue;
                    // Convert.ChangeType rejects Nullable targets, so the value is converted to
                    // the underlying type.
                    Type t = Nullable.GetUnderlyingType(o.p.PropertyType) ?? o.p.PropertyType;
                    o.p.SetValue(m, t == typeof(string) ? Convert.ToString(r[o.c]) : Convert.ChangeType(r[o.c], t));
                }
                return m;
            }).ToList();
        }
    }
}
