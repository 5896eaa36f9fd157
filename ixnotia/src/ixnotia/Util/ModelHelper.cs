using System;
using System.Collections.Generic;
using System.Linq;

namespace ixnotia.Util
{
    public static class ModelHelper
    {
        /// <summary>Copies same-named properties from src to dst; cols (comma list) limits them.</summary>
        public static void ConvertModel<TSrc, TDst>(TSrc src, TDst dst, string cols = "")
        {
            var only = string.IsNullOrEmpty(cols) ? null : cols.Split(',').Select(c => c.Trim()).ToList();
            foreach (var sp in typeof(TSrc).GetProperties().Where(p => p.CanRead && (only == null || only.Contains(p.Name))))
            {
                var dp = typeof(TDst).GetProperty(sp.Name);
                if (dp != null && dp.CanWrite && dp.PropertyType.IsAssignableFrom(sp.PropertyType))
                    dp.SetValue(dst, sp.GetValue(src));
            }
        }

        public static List<string> GetAllCols(Type type) => type.GetProperties().Select(p => p.Name).ToList();
    }
}
