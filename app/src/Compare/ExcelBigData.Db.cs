using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace app
{
    /// <summary>One column of a loaded sheet: Cells = code (C1..Cn), title, type.</summary>
    public class XBigColumn
    {
        public List<string> Cells { get; } = new List<string> { "", "", "TEXT" };
    }

    /// <summary>
    /// A loaded sheet (table A or B) kept in the task's Data.db as table DbName:
    /// rowno, created_at, 状态 and one column per sheet column (C1..Cn, C1 = key).
    /// </summary>
    public partial class ExcelBigData
    {
        internal static ExcelBigData New(string dbName) => new ExcelBigData { DbName = dbName };

        public string DbName { get; set; }
        public List<XBigColumn> Columns { get; } = new List<XBigColumn>();
        public List<List<string>> Rows { get; } = new List<List<string>>();
        public string SheetName { get; private set; }
        public int currentColumn { get; set; }
        public bool? IsRepeaterA { get; set; }
        private List<string> m_PrimaryKeys;

        public ExcelBigData LoadCommName() => this;
        public string LoadTable() => DbName;

        public ExcelBigData setPrimaryKey()
        {
            m_PrimaryKeys = new List<string> { "C1" };
            return this;
        }

        public List<string> getPrimaryKeys() => m_PrimaryKeys;

        public void AddColumn(List<string> row) => Rows.Add(row);

        /// <summary>A column is REAL when every non-empty value in it is a number.</summary>
        public void CommitType(string sheetName)
        {
            SheetName = sheetName;
            for (int c = 0; c < Columns.Count; c++)
            {
                var values = Rows.Select(r => c < r.Count ? r[c] : "").Where(v => v != "").ToList();
                Columns[c].Cells[2] = values.Count > 0 && values.All(v => double.TryParse(v, out _)) ? "REAL" : "TEXT";
            }
        }

        /// <summary>Writes the rows into Data.db (table DbName, replaced), then compares A and B when both are there.</summary>
        public void SaveSchemea()
        {
            using (var conn = EnvModelX.Open())
            using (var tr = conn.BeginTransaction())
            {
                EnvModelX.Exec(conn, $"drop table if exists [{DbName}]");
                EnvModelX.Exec(conn, $"create table [{DbName}] (rowno integer, created_at text, 状态 text{string.Concat(Columns.Select(c => $", {c.Cells[0]} {c.Cells[2]}"))})");
                var cmd = new SQLiteCommand($"insert into [{DbName}] values (@rowno, @created_at, null{string.Concat(Columns.Select(c => ", @" + c.Cells[0]))})", conn, tr);
                for (int i = 0; i < Rows.Count; i++)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@rowno", i + 1);
                    cmd.Parameters.AddWithValue("@created_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    for (int c = 0; c < Columns.Count; c++)
                    {
                        var v = c < Rows[i].Count ? Rows[i][c] : "";
                        cmd.Parameters.AddWithValue("@" + Columns[c].Cells[0], v == "" ? (object)DBNull.Value : v);
                    }
                    cmd.ExecuteNonQuery();
                }
                tr.Commit();
            }
            EnvModelX.m_ExcelBigData = setPrimaryKey();
            EnvModelX.CompareAll(true);
        }

        /// <summary>Keeps the column titles in Data.db (table DbName_cn: code, name, type).</summary>
        public void SaveSchemeaCn()
        {
            using (var conn = EnvModelX.Open())
            {
                EnvModelX.Exec(conn, $"drop table if exists [{DbName}_cn]");
                EnvModelX.Exec(conn, $"create table [{DbName}_cn] (code text, name text, type text)");
                foreach (var c in Columns)
                {
                    EnvModelX.Exec(conn, $"insert into [{DbName}_cn] values (@p0, @p1, @p2)", c.Cells[0], c.Cells[1], c.Cells[2]);
                }
            }
        }

        public XDataTable GetDataTable(string sql, Control page = null)
        {
            var table = new DataTable(DbName);
            using (var conn = EnvModelX.Open())
            {
                // The B filter of Frm两表对比 is MySQL ("m20150611.Cn RLIKE '...'"): on SQLite it is "Cn REGEXP '...'",
                // and it is left out when the table has no column Cn.
                var cols = conn.GetSchema("Columns", new[] { null, null, DbName }).Rows.Cast<DataRow>().Select(r => Convert.ToString(r["COLUMN_NAME"])).ToList();
                sql = Regex.Replace(sql, @"m20150611\.(C\d+) RLIKE ('[^']*')", m => cols.Contains(m.Groups[1].Value) ? $"{m.Groups[1].Value} REGEXP {m.Groups[2].Value}" : "1=1");
                conn.BindFunction(new SQLiteFunctionAttribute("REGEXP", 2, FunctionType.Scalar), (SQLiteInvokeDelegate)((n, a) => a[1] is DBNull ? null : (object)Regex.IsMatch(Convert.ToString(a[1]), Convert.ToString(a[0]))), null);
                using (var da = new SQLiteDataAdapter(sql, conn)) da.Fill(table);
            }
            return new XDataTable(table).Show(page);
        }
    }

    /// <summary>A query result: saved into a database and shown in the grid of a page.</summary>
    public class XDataTable
    {
        public DataTable Table { get; }
        public XDataTable(DataTable table) { Table = table; }

        /// <summary>Shows the rows in the first GridControl on the page (on the thread of the page's form).</summary>
        public XDataTable Show(Control page)
        {
            var grid = page?.Controls.OfType<GridControl>().FirstOrDefault();
            if (grid == null) return this;
            Action show = () => { grid.DataSource = Table; if (page is TabPage tab && tab.Parent is TabControl tabs) tabs.SelectedTab = tab; };
            var owner = (Control)page.FindForm() ?? page;
            if (owner.InvokeRequired) owner.Invoke(show);
            else show();
            return this;
        }

        /// <summary>Stores the rows as table [name] of the database at path.</summary>
        public XDataTable LoadTable(string path, string name = null)
        {
            path = EnvModelX.LocalPath(path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var conn = new SQLiteConnection($"Data Source={path}"))
            {
                conn.Open();
                Save(conn, name ?? Table.TableName);
            }
            return this;
        }

        public XDataTable RemoveColumn(string name)
        {
            if (Table.Columns.Contains(name)) Table.Columns.Remove(name);
            return this;
        }

        /// <summary>Stores the rows as a result table of Data.db and shows them on the page.</summary>
        public XDataTable CreateTable(string name, Control page)
        {
            using (var conn = EnvModelX.Open())
            {
                Save(conn, Path.GetFileNameWithoutExtension(name));
            }
            return Show(page);
        }

        private void Save(SQLiteConnection conn, string name)
        {
            var cols = Table.Columns.Cast<DataColumn>().ToList();
            EnvModelX.Exec(conn, $"drop table if exists [{name}]");
            EnvModelX.Exec(conn, $"create table [{name}] ({string.Join(", ", cols.Select(c => $"[{c.ColumnName}]"))})");
            foreach (DataRow row in Table.Rows)
            {
                EnvModelX.Exec(conn, $"insert into [{name}] values ({string.Join(", ", cols.Select((c, i) => "@p" + i))})", row.ItemArray);
            }
        }
    }
}
