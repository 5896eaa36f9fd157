using System.Collections.Generic;
using System.Linq;
using ixnotia.Util;

namespace ixnotia.PO
{
    /// <summary>Column list of model T.</summary>
    public static class UtilMannager<T>
    {
        /// <summary>Signing token of model T.</summary>
        public static string Token { get; set; } = "";

        /// <summary>Property names in declaration order; conversion maps them through [Column].</summary>
        public static IEnumerable<string> GetSelectCols(bool conversion) =>
            typeof(T).GetProperties().Select(p => conversion ? p.GetColName() : p.Name);
    }
}
