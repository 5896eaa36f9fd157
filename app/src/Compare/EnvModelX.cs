using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BestOfficeSDK;
using ExcelCmpApp.Strategies;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace app
{
    /// <summary>
    /// The 两表对比 engine: the task folder of the day (OrderProperty.TaskDir\yyyyMMdd) holds Data.db with tables A and B;
    /// rows are matched on their key column C1 and get the state 一致 / 差异 / 成本表独有 (A only) / 电子表独有 (B only).
    /// Key-row settings live in setting.json of the task folder.
    /// </summary>
    public class EnvModelX
    {
        public const string 一致 = "一致", 差异 = "差异", 成本表独有 = "成本表独有", 电子表独有 = "电子表独有";

        public static ExcelBigData ExcelBigDataA = ExcelBigData.New("A");
        public static ExcelBigData ExcelBigDataB = ExcelBigData.New("B");
        /// <summary>
        /// Starts as the same instance as ExcelBigDataA.
        /// </summary>
        public static ExcelBigData m_ExcelBigData = ExcelBigDataA;
        /// <summary>
        /// Fixed when the type is first used, so a session running past midnight keeps the earlier
        /// day's folder.
        /// </summary>
        public static string strDate = DateTime.Now.ToString("yyyyMMdd");
        public static string OrderDir = "订单";
        public static string strPathA, strPathB;
        public static string strFilterSql = "";
        /// <summary>
        /// Alias for strFilterSql. Both names read and write the same value.
        /// </summary>
        public static string strWhereSql { get => strFilterSql; set => strFilterSql = value; }
        public static string strMoveCol = "";
        public static List<string> t1, t2;
        public static string Pre;
        public static List<string> left_join_sql = Enumerable.Repeat("状态 <> '一致' and '{0}' <> '' and", 12).ToList();
        public static List<string> left_join_sqla = Enumerable.Repeat("'{0}' <> '' and", 12).ToList();
        public static List<DataSourceItem> myDataSource;
        public static List<XColumnInfo> xColumnInfos_all = new List<XColumnInfo>();
        public static int FocusRow = -1;
        public static int CurrentProgressB;

        /// <summary>
        /// Each read parses setting.json again. A missing file or key gives 0.
        /// </summary>
        public static int iKeyStart => LoadSetting<int>("iKeyStart");
        public static int iKeyEnd => LoadSetting<int>("iKeyEnd");
        public static int iKeyStartB => LoadSetting<int>("iKeyStartB");
        public static int iKeyEndB => LoadSetting<int>("iKeyEndB");
        public static int iColStart => LoadSetting<int>("iColStart");
        public static int iColEnd => LoadSetting<int>("iColEnd");
        public static int iColStartB => LoadSetting<int>("iColStartB");
        public static int iColEndB => LoadSetting<int>("iColEndB");

        /// <summary>
        /// Built with '\' and converted by LocalPath.
        /// </summary>
        public static string TaskPath => LocalPath($"{UtilsConfigStrategy.OrderProperty.TaskDir}\\{strDate}");
        public static string DbPath => Path.Combine(TaskPath, "Data.db");
        private static string SettingPath => Path.Combine(TaskPath, "setting.json");

        /// <summary>The paths the page builds with '\' work on any system.</summary>
        public static string LocalPath(string path) => path.Replace('\\', Path.DirectorySeparatorChar);

        #region 设置
        public static T LoadSetting<T>(string key)
        {
            // A missing file reads as empty settings. A malformed file throws from JObject.Parse.
            var setting = File.Exists(SettingPath) ? JObject.Parse(File.ReadAllText(SettingPath)) : new JObject();
            return setting[key] == null ? default(T) : setting[key].ToObject<T>();
        }

        /// <summary>
        /// Read, change, write back. Keys not passed in keep their saved values.
        /// </summary>
        public static void SaveSetting(params KeyValuePair<string, int>[] values)
        {
            // WriteAllText needs the folder, which may not exist before the first save.
            Directory.CreateDirectory(TaskPath);
            var setting = File.Exists(SettingPath) ? JObject.Parse(File.ReadAllText(SettingPath)) : new JObject();
            foreach (var kv in values)
            {
                setting[kv.Key] = kv.Value;
            }
            File.WriteAllText(SettingPath, setting.ToString());
        }
        #endregion

        #region Data.db
        internal static SQLiteConnection Open()
        {
            // SQLite creates Data.db on open but not its folder.
            Directory.CreateDirectory(TaskPath);
            var conn = new SQLiteConnection($"Data Source={DbPath}");
            conn.Open();
            return conn;
        }

        internal static void Exec(SQLiteConnection conn, string sql, params object[] values)
        {
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                // Parameters are named by position as @p0, @p1 and so on. Null is written as SQL
                // NULL.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        private static DataTable Query(string sql)
        {
            var table = new DataTable();
            using (var conn = Open())
            using (var da = new SQLiteDataAdapter(sql, conn)) da.Fill(table);
            return table;
        }

        public static bool CheckTable(string tableName)
        {
            using (var conn = Open())
            using (var cmd = new SQLiteCommand("select count(*) from sqlite_master where type='table' and name=@p0", conn))
            {
                cmd.Parameters.AddWithValue("@p0", tableName);
                return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            }
        }
        #endregion

        #region 比较
        /// <summary>Key values (C1) of table A and table B.</summary>
        public static Tuple<List<string>, List<string>> GetKeys() => Tuple.Create(KeysOf("A"), KeysOf("B"));

        private static List<string> KeysOf(string table) =>
            CheckTable(table) ? Query($"select C1 from [{table}] order by rowno").Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToList() : new List<string>();

        public static string GetPre() => $"{strDate}_";

        public static List<string> GetT2() => KeysOf("B");

        /// <summary>Sets 状态 of both tables: rows are matched on C1 (or by row position when byKey is false).</summary>
        public static void CompareAll(bool byKey, bool setA = true, bool setB = true)
        {
            // If either table is missing, no state changes.
            if (!CheckTable("A") || !CheckTable("B")) return;
            var a = Query("select * from A order by rowno");
            var b = Query("select * from B order by rowno");
            // Only columns named with "C" that exist in both tables are compared.
            var cols = a.Columns.Cast<DataColumn>().Select(c => c.ColumnName).Where(n => n.StartsWith("C") && n != "created_at" && b.Columns.Contains(n)).ToList();
            // Without keys, rows pair by position: the nth row of A meets the nth row of B.
            Func<DataRow, int, string> key = (r, i) => byKey ? Convert.ToString(r["C1"]) : i.ToString();
            // For a duplicate key only the first row by rowno is kept, so later duplicates get no
            // new state.
            var mapA = a.Rows.Cast<DataRow>().Select((r, i) => new { k = key(r, i), r }).GroupBy(x => x.k).ToDictionary(g => g.Key, g => g.First().r);
            var mapB = b.Rows.Cast<DataRow>().Select((r, i) => new { k = key(r, i), r }).GroupBy(x => x.k).ToDictionary(g => g.Key, g => g.First().r);
            // Compared as trimmed strings. " 12" equals "12", NULL equals an empty cell, and
            // "12.0" differs from "12".
            Func<DataRow, DataRow, string> state = (x, y) => cols.All(c => Convert.ToString(x[c]).Trim() == Convert.ToString(y[c]).Trim()) ? 一致 : 差异;
            // All updates commit together, or none do.
            using (var conn = Open())
            using (var tr = conn.BeginTransaction())
            {
                if (setA) foreach (var kv in mapA) Exec(conn, "update A set 状态=@p0 where rowno=@p1", mapB.TryGetValue(kv.Key, out var rb) ? state(kv.Value, rb) : 成本表独有, kv.Value["rowno"]);
                if (setB) foreach (var kv in mapB) Exec(conn, "update B set 状态=@p0 where rowno=@p1", mapA.TryGetValue(kv.Key, out var ra) ? state(ra, kv.Value) : 电子表独有, kv.Value["rowno"]);
                tr.Commit();
            }
            // Refreshed for the counts in GetTabCount.
            t1 = KeysOf("A");
            t2 = KeysOf("B");
        }

        /// <summary>States are set when a table is loaded or by a compare mode; comparing again here would undo the mode's states.</summary>
        public static Task LoadData_Step2(bool onlyDiff, bool eTableWho) => Task.CompletedTask;

        public static void StartAllB(List<string> keyA, List<string> keyB, string strPathA, string strPathB) => CompareAll(true);
        public static void StartAllDirect(List<string> keyA, List<string> keyB, string strPathA, string strPathB) => CompareAll(false);
        /// <summary>
        /// Only A's states are written. B keeps its previous ones.
        /// </summary>
        public static void StartAllSingleA(List<string> keyA, List<string> keyB, string strPathA, string strPathB) => CompareAll(true, true, false);
        public static void StartAllSingleB(List<string> keyA, List<string> keyB, string strPathA, string strPathB) => CompareAll(true, false, true);

        public static EnvModelX RepeatOutput() => new EnvModelX();

        /// <summary>Counts of the last compare: A/B = rows of A/B whose key is found in the other table.</summary>
        public AllocationStrategy GetTabCount()
        {
            // The state goes into the SQL as text, so only the state constants are passed in.
            Func<string, string, int> count = (t, s) => CheckTable(t) ? Convert.ToInt32(Query($"select count(*) from [{t}] where 状态='{s}'").Rows[0][0]) : 0;
            int sameA = count("A", 一致), difA = count("A", 差异), sameB = count("B", 一致), difB = count("B", 差异);
            // The rate is over all rows of both tables. For example, difA 3 and difB 2 over 50 +
            // 50 rows give 5.00%.
            int all = (t1?.Count ?? 0) + (t2?.Count ?? 0);
            return new AllocationStrategy
            {
                A = sameA + difA,
                B = sameB + difB,
                StrA = t1 == null || t1.Count == 0 ? "--" : $"{差异} {difA}",
                StrB = t2 == null || t2.Count == 0 ? "--" : $"{差异} {difB}",
                DifRate = all == 0 ? "--" : $"差异率 {(difA + difB) * 100.0 / all:F2}%",
            };
        }
        #endregion

        #region 文件
        public static bool CheckFileExistsFilename(string path) => File.Exists(LocalPath(path));

        public static void DeleteDir(string path)
        {
            // A missing folder is ignored.
            if (Directory.Exists(LocalPath(path))) Directory.Delete(LocalPath(path), true);
        }

        /// <summary>
        /// Full-width commas also split. Non-numbers and negatives are dropped, so "1，2;x -3" gives
        /// [1, 2].
        /// </summary>
        public static List<int> splitStringList(string s) =>
            (s ?? "").Split(new[] { ',', '，', ';', ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => int.TryParse(x, out int n) ? n : -1).Where(n => n >= 0).ToList();

        public static string ToJson(object o) => JsonConvert.SerializeObject(o);
        #endregion

        #region 列
        /// <summary>The column titles of table A (A_cn), or of B when useB.</summary>
        public Task<List<XColumnInfo>> LoadJsonCols(bool useB) => Task.Run(() =>
        {
            var t = useB ? "B_cn" : "A_cn";
            // Null, not an empty list, when the title table is missing.
            return CheckTable(t) ? Query($"select * from [{t}]").Rows.Cast<DataRow>().Select((r, i) => new XColumnInfo(i, Convert.ToString(r["name"]), Convert.ToString(r["code"]))).ToList() : null;
        });

        /// <summary>Rows of A grouped by 状态 (one node per state, children = keys).</summary>
        public List<TreeModel3> ListingGroupCn() =>
            CheckTable("A") ? Query("select 状态, C1 from A").Rows.Cast<DataRow>().GroupBy(r => Convert.ToString(r[0]))
                .Select(g => new TreeModel3 { Name = g.Key, Children = g.Select(r => Convert.ToString(r[1])).ToList() }).ToList() : new List<TreeModel3>();
        #endregion
    }
}
