/*
 * Tests the alvonor data layer against a live MySQL database and a temporary SQLite file. It
 * covers raw SQL helpers, transactions, generic BLL/DAL CRUD over attribute-mapped models, logical
 * delete, LIKE escaping, picking a connection by query type, the SQLite BLL/DAL, CtrlSaveData and
 * the LiteDB wrapper. Every MySQL test drops and recreates its own table through Create, so no
 * test depends on rows left by another test or an earlier run. The SQLite connection string is
 * static, and one test sets an environment variable, so the class runs in a collection that
 * disables parallel execution.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using alvonor;
using ixnotia.Util;
using MySql.Data.MySqlClient;
using Xunit;

namespace Backend.Tests
{
    /// <summary>AlvonorTests change process-wide settings (env, SQLite file), so they run alone.</summary>
    [CollectionDefinition("alvonor-settings", DisableParallelization = true)]
    public class AlvonorSettingsCollection { }

    /// <summary>
    /// Joining this collection is what keeps the class out of parallel runs; without it, the
    /// environment-variable test could change the connection another test resolves at the same
    /// moment.
    /// </summary>
    [Collection("alvonor-settings")]
    public class AlvonorTests
    {
        /// <summary>
        /// Property names must equal the column names, because the tests pass column lists such as
        /// "sName,nQty" that name them directly. sTime is a string over a DATETIME column, and the
        /// test expects "2024-03-15 10:20:30" to read back unchanged.
        /// </summary>
        [Table("alv_item"), PrimaryKey("nId")]
        public class AlvItem { public int nId { get; set; } public string sName { get; set; } public int nQty { get; set; } public string sTime { get; set; } }

        /// <summary>
        /// The IsDeleted column is what the logical-delete test depends on: there, Delete(id) with
        /// no delete type is expected to leave the row in place but report it as
        /// ExistButLogicDeleted.
        /// </summary>
        [Table("alv_soft"), PrimaryKey("Id")]
        public class AlvSoft { public int Id { get; set; } public string sName { get; set; } public int IsDeleted { get; set; } }

        /// <summary>SQLite row model: inserts read the raw text fields "_X", reads fill the properties.</summary>
        public class AlvNote
        {
            /// <summary>
            /// The summary above says inserts read these text fields and not the properties, so the
            /// test sets _nQty = "5" and expects nQty to read back as 5.
            /// </summary>
            public string _Id = "", _sName = "", _nQty = "";
            public int? Id { get; set; }
            public string sName { get; set; }
            public int? nQty { get; set; }
        }

        /// <summary>
        /// Maps the subclass onto the same AlvNote table with Id as the key. The SQLite test
        /// deletes ids[0] through this type with the default delete type, and the count then drops
        /// from 5 to 4.
        /// </summary>
        [alvonor.Attributes.Customer(TableName = "AlvNote", PrimaryKeyName = "Id")]
        public class AlvNoteMapped : AlvNote { }

        /// <summary>
        /// Document stored in the LiteDB collection "recs"; GetAllIdSet later collects its sKey
        /// values.
        /// </summary>
        public class LiteRec { public int Id { get; set; } public string sKey { get; set; } }

        static AlvonorTests()
        {
            // Runs once, before any test touches SQLiteTool, and gives each test run its own
            // database file in the temp folder. The random GUID in the name stops two runs from
            // sharing rows.
            SQLiteTool.ConnectStr = "Data Source=" + Path.Combine(Path.GetTempPath(), "alvonor_tests_" + Guid.NewGuid().ToString("N") + ".db");
        }

        static MySqlParameter P(string n, object v) => new MySqlParameter(n, v);

        static void Create(string table, string cols)
        {
            // Dropping first means each test starts from an empty table of the shape it declares.
            // The table name and column list are joined straight into the SQL, so callers pass
            // only literals.
            MySqlHelperEx.ExecuteNonQuery("DROP TABLE IF EXISTS " + table, CommandType.Text);
            // InnoDB supports transactions; the rollback test needs this, because an engine
            // without transactions would keep the first insert.
            MySqlHelperEx.ExecuteNonQuery("CREATE TABLE " + table + " (" + cols + ") ENGINE=InnoDB", CommandType.Text);
        }

        [Fact]
        public void RawSqlNonQueryScalarAndTable()
        {
            Create("alv_raw", "nId INT PRIMARY KEY, sName VARCHAR(20)");
            // One multi-row INSERT counts as 2 affected rows. The value "y'z" goes in as a
            // parameter, so its quote is stored as data and not read as SQL.
            Assert.Equal(2, MySqlHelperEx.ExecuteNonQuery("INSERT INTO alv_raw VALUES (@a,'x'),(@b,@s)", CommandType.Text, P("@a", 1), P("@b", 2), P("@s", "y'z")));
            Assert.Equal(2L, Convert.ToInt64(MySqlHelperEx.ExecuteScalar("SELECT COUNT(*) FROM alv_raw", CommandType.Text)));
            DataTable dt = MySqlHelperEx.GetDataTable("SELECT sName FROM alv_raw ORDER BY nId");
            Assert.Equal(new[] { "x", "y'z" }, dt.Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }

        [Fact]
        public void TransactionRollsBackOnErrorAndCommitsOtherwise()
        {
            Create("alv_tr", "nId INT PRIMARY KEY");
            // The second statement repeats key 1 and fails, so ExecuteTrans throws. The next line
            // then finds a count of 0, which shows the first, valid insert was rolled back too.
            Assert.Throws<MySql_Exception>(() => MySqlHelperEx.ExecuteTrans(new List<string> { "INSERT INTO alv_tr VALUES (1)", "INSERT INTO alv_tr VALUES (1)" }));
            Assert.Equal(0L, Convert.ToInt64(MySqlHelperEx.ExecuteScalar("SELECT COUNT(*) FROM alv_tr", CommandType.Text)));
            // With distinct keys, both inserts commit and ExecuteTrans returns true.
            Assert.True(MySqlHelperEx.ExecuteTrans(new List<string> { "INSERT INTO alv_tr VALUES (1)", "INSERT INTO alv_tr VALUES (2)" }));
            Assert.Equal(2L, Convert.ToInt64(MySqlHelperEx.ExecuteScalar("SELECT COUNT(*) FROM alv_tr", CommandType.Text)));
        }

        [Fact]
        public void TrioAddUpdateColsGetListPageDelete()
        {
            Create("alv_item", "nId INT AUTO_INCREMENT PRIMARY KEY, sName VARCHAR(50), nQty INT, sTime DATETIME NULL");
            var bll = new MySql_BaseBLL<AlvItem>();
            // Only the listed columns are inserted. AddReturnId returns the auto-increment key of
            // the new row, which later calls use as id.
            int id = bll.AddReturnId(new AlvItem { sName = "a", nQty = 1, sTime = "2024-03-15 10:20:30" }, "sName,nQty,sTime");
            Assert.True(bll.Add(new AlvItem { sName = "b", nQty = 2 }, "sName,nQty"));
            // With ERetunType.Obj the DAL call is expected to return 1; the logical-delete test
            // uses ERetunType.ReturnLastId to get the new key instead.
            Assert.Equal(1, new MySql_BaseDAL<AlvItem>().Add(new AlvItem { sName = "c", nQty = 3 }, ColListHelper.GetInsertCols<AlvItem>(), ERetunType.Obj));

            AlvItem m = bll.GetModelById(id, ColListHelper.GetSelectCols<AlvItem>());
            Assert.Equal("2024-03-15 10:20:30", m.sTime);
            m.sName = "changed"; m.nQty = 99;
            // Only nQty is listed, so the changed sName is not written. m2 therefore reads back as
            // ("a", 99).
            Assert.True(bll.Update(m, "nQty"));
            AlvItem m2 = bll.GetModel("sName,nQty", "nId=@id", new[] { P("@id", id) });
            Assert.Equal(("a", 99), (m2.sName, m2.nQty));

            // The filter nQty>=2 matches all three rows (99, 2, 3), and "nQty desc" orders them a,
            // c, b. Only sName is selected, so every nQty keeps its default of 0, which the next
            // assertion checks.
            List<AlvItem> list = bll.GetModelList("sName", "nQty>=@q", "nQty desc", new[] { P("@q", 2) });
            Assert.Equal(new[] { "a", "c", "b" }, list.Select(o => o.sName));
            Assert.All(list, o => Assert.Equal(0, o.nQty));
            // The expected b, c fits "1,2" meaning skip one row and take two of a, b, c.
            Assert.Equal(new[] { "b", "c" }, bll.GetRowsModelList("1,2", "", null).Select(o => o.sName));

            Assert.True(bll.Delete(id));
            // AlvItem has no IsDeleted column, so after Delete the row is gone: the lookup returns
            // null and two rows remain.
            Assert.Null(bll.GetModelById(id, ""));
            Assert.Equal(2, bll.GetCount(""));
            Assert.Equal(2, MySqlHelperEx.GetDataTable(CreateSql.GetSelectSql<AlvItem>("", "")).Rows.Count);
        }

        [Fact]
        public void LogicalDeleteHidesRowUntilReactivated()
        {
            Create("alv_soft", "Id INT AUTO_INCREMENT PRIMARY KEY, sName VARCHAR(50), IsDeleted INT NOT NULL DEFAULT 0");
            var dal = new MySql_BaseDAL<AlvSoft>();
            // Returns the new key because of ERetunType.ReturnLastId.
            int id = dal.Add(new AlvSoft { sName = "x" }, "sName", ERetunType.ReturnLastId);
            Assert.True(dal.Delete(id));
            // Once logically deleted, the name no longer counts as existing, yet GetExistType
            // still finds the row and reports it as ExistButLogicDeleted.
            Assert.False(dal.ExistByName("sName", "x"));
            Assert.Equal(EDataExistType.ExistButLogicDeleted, dal.GetExistType("sName", "x"));
            Assert.Single(dal.GetDeletedModelList(""));
            // SetRecordActive with a null first argument restores the row by id, so GetExistType
            // reports ExistAndEffective again.
            Assert.True(dal.SetRecordActive(null, id));
            Assert.Equal(EDataExistType.ExistAndEffective, dal.GetExistType("sName", "x"));
            Assert.True(dal.Delete(id, EDeleteType.RealDelete));
            // RealDelete removes the row itself. Counting with EDataQueryType.AllData includes
            // logically deleted rows, so 0 proves nothing is left.
            Assert.Equal(0, dal.GetCount("", null, EDataQueryType.AllData));
        }

        [Fact]
        public void LikeKeywordIsEscaped()
        {
            Create("alv_like", "sName VARCHAR(50)");
            // Under MySQL's default backslash escaping, the SQL literal 'a\\b' stores the three
            // characters a, backslash, b.
            MySqlHelperEx.ExecuteNonQuery("INSERT INTO alv_like VALUES ('50%_off'),('500 off'),('a\\\\b')", CommandType.Text);
            string sql = "SELECT sName FROM alv_like WHERE sName LIKE concat('%', @kw, '%')";
            // % and _ each get a backslash, so "0%_" becomes 0\%\_ and matches only those literal
            // characters.
            Assert.Equal("0\\%\\_", MySqlLikeHelper.GetSafedKeywrod("0%_"));
            // Unescaped, %0%_% would also match "500 off" (a 0 followed by any character).
            // Escaping leaves only "50%_off".
            Assert.Equal(new object[] { "50%_off" }, MySqlHelperEx.GetDataTable(sql, CommandType.Text, P("@kw", MySqlLikeHelper.GetSafedKeywrod("0%_"))).Rows.Cast<DataRow>().Select(r => r[0]));
            // The backslash in a\b is escaped as well, so the pattern matches the one stored row
            // a\b.
            Assert.Single(MySqlHelperEx.GetDataTable(sql, CommandType.Text, P("@kw", MySqlLikeHelper.GetSafedKeywrod("a\\b"))).Rows.Cast<DataRow>());
            sql = "SELECT sName FROM alv_like WHERE " + MySqlLikeHelper.GetLikeParamedSql("@a|@b", "sName") + " ORDER BY sName";
            // The result fits an OR of contains-matches: "500 off" contains "0 o" and "a\b"
            // contains "a", while "50%_off" contains neither.
            Assert.Equal(new object[] { "500 off", "a\\b" }, MySqlHelperEx.GetDataTable(sql, CommandType.Text, P("@a", "0 o"), P("@b", "a")).Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void NamedQueryTypePicksItsOwnConnectionSetting()
        {
            // With BACKEND_MYSQL_COINPORTAL unset, CoinPortal falls back to the default connection
            // string.
            Assert.Equal(MySqlHelperEx.ConnectStr, MySqlHelperEx.GetConnectStr(EDataQueryType.CoinPortal));
            Environment.SetEnvironmentVariable("BACKEND_MYSQL_COINPORTAL", "Server=localhost;Database=coin");
            // The variable is cleared in finally, so a failed assertion does not leave the process
            // pointing later tests at another database.
            try { Assert.Equal("Server=localhost;Database=coin", MySqlHelperEx.GetConnectStr(EDataQueryType.CoinPortal)); }
            finally { Environment.SetEnvironmentVariable("BACKEND_MYSQL_COINPORTAL", null); }
            Assert.Equal(MySqlHelperEx.ConnectStr, MySqlHelperEx.GetConnectStr(EDataQueryType.ValidData));
        }

        [Fact]
        public void SQLiteAddUpdateGetAndPhysicalDelete()
        {
            // SQLite treats INTEGER PRIMARY KEY as the rowid, so inserts that leave Id empty get
            // ascending keys.
            SQLiteTool.GetRef().ExecuteTrans(new[] { new SQLiteCommand("DROP TABLE IF EXISTS AlvNote"), new SQLiteCommand("CREATE TABLE AlvNote (Id INTEGER PRIMARY KEY, sName TEXT, nQty INTEGER)") }, out _);
            var bll = new SQLite_BaseBLL<AlvNote>();
            int id = bll.AddReturnId(new AlvNote { _sName = "a", _nQty = "5" }, "");
            bll.Add(new AlvNote { _sName = "z" }, "");
            AlvNote m = bll.GetModelById(id, "");
            Assert.Equal(("a", (int?)5), (m.sName, m.nQty));
            m.sName = "b"; m.nQty = 7;
            Assert.True(bll.Update(m, "sName"));
            AlvNote m2 = bll.GetModel("", "Id=@id", new[] { new SQLiteParameter("@id", id) });
            // Update listed only sName, so nQty stays at the inserted 5 and not the 7 set on m.
            Assert.Equal(("b", (int?)5), (m2.sName, m2.nQty));
            Assert.Equal(new[] { "b", "z" }, bll.GetModelList("sName", "", "Id").Select(o => o.sName));
            Assert.True(new SQLite_BaseDAL<AlvNote>().Delete("Id=@id", new[] { new SQLiteParameter("@id", id) }, EDeleteType.PhysicalDelete));
            // Rows "b" and "z" existed; the physical delete of "b" leaves 1.
            Assert.Equal(1, bll.GetCount("", null));

            var dal = new SQLite_BaseDAL<AlvNote>();
            int[] ids = Enumerable.Range(0, 4).Select(i => bll.AddReturnId(new AlvNote { _sName = "n" + i }, "")).ToArray();
            Assert.True(new SQLite_BaseDAL<AlvNoteMapped>().Delete(ids[0]));
            // One row plus four new ones makes 5; deleting ids[0] through the mapped type leaves
            // 4.
            Assert.Equal(4, bll.GetCount("", null));
            Assert.True(dal.DeleteList(new List<int> { ids[1], ids[2] }, EDeleteType.PhysicalDelete));
            Assert.True(dal.Delete(ids[3], EDeleteType.PhysicalDelete));
            // ids[1], ids[2] and ids[3] are removed next, so only the earlier "z" remains.
            Assert.Equal(new[] { "z" }, bll.GetModelList("sName", "", "Id").Select(o => o.sName));
        }

        [Fact]
        public void CtrlSaveDataInsertsOnceThenUpdates()
        {
            // var_columnconfig is a shared table, so a unique PageId is what lets the first count
            // start at 0.
            string page = "p" + Guid.NewGuid().ToString("N");
            Assert.Equal(0, CtrlSaveData.QueryRecordCount("var_columnconfig where PageId = '" + page + "'"));
            CtrlSaveData.ManuallyExecuteSql("INSERT INTO var_columnconfig (PageId,ConfigVersion,ConfigKey,ConfigValue) VALUES ('" + page + "','-1','column','{}')", "SQL");
            // In "SQL" mode the call is expected to return the affected-row count, here 1.
            Assert.Equal(1, CtrlSaveData.ManuallyExecuteSql("UPDATE var_columnconfig SET ConfigVersion = '3' WHERE PageId = '" + page + "'", "SQL"));
            Assert.Equal(1, CtrlSaveData.QueryRecordCount("var_columnconfig where PageId = '" + page + "'"));
            // Convert.ToDecimal accepts either a string or a numeric ConfigVersion, so the check
            // holds whichever column type the table uses.
            Assert.Equal(3m, Convert.ToDecimal(CtrlSaveData.ManuallyExecuteSql("SELECT ConfigVersion FROM var_columnconfig WHERE PageId = '" + page + "'", "ExecuteScalar")));
        }

        [Fact]
        public void LiteDbStoresCountsAndClears()
        {
            // Each test gets a new LiteDB file, so the counts start from zero.
            var lite = CSLiteTool.GetRef(Path.Combine(Path.GetTempPath(), "alvonor_" + Guid.NewGuid().ToString("N") + ".ldb"));
            lite.InsertRecord(new LiteRec { Id = 1, sKey = "k1" }, "recs");
            lite.InsertRecord(new LiteRec { Id = 2, sKey = "k2" }, "recs");
            Assert.Equal(2, lite.GetRecordCount<LiteRec>("recs"));
            Assert.Equal(new HashSet<string> { "k1", "k2" }, lite.GetAllIdSet<LiteRec>("sKey", "recs"));
            // RemoveAll is expected to return the number of documents removed, here 2.
            Assert.Equal(2, lite.RemoveAll<LiteRec>("recs"));
            Assert.Empty(lite.GetAllRecordList<LiteRec>("recs"));
        }
    }
}
