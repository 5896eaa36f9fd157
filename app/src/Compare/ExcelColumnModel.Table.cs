using System.Linq;

namespace app
{
    public partial class ExcelColumnModel
    {
        /// <summary>Creates table [name] in Data.db when missing: rowno plus one column per schema column.</summary>
        public bool CreateTable(string name, TableSchemeaModel schema)
        {
            using (var conn = EnvModelX.Open())
            {
                EnvModelX.Exec(conn, $"create table if not exists [{name}] (rowno integer{string.Concat(schema.XColumnInfos.Select(c => $", [{c.sColumnShow}]"))})");
            }
            return true;
        }
    }
}
