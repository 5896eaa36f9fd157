using System.Data.SQLite;

namespace alvonor
{
    /// <summary>控件设置的本地保存（SQLite，见 SQLiteTool.ConnectStr），表 var_columnconfig 首次使用时建立。</summary>
    public static class CtrlSaveData
    {
        static CtrlSaveData()
        {
            // PageId is the primary key, so the table keeps one row per page. IF NOT EXISTS lets
            // this run against a database file that already has the table.
            ManuallyExecuteSql("CREATE TABLE IF NOT EXISTS var_columnconfig (PageId TEXT PRIMARY KEY, ConfigVersion TEXT, ConfigKey TEXT, ConfigValue TEXT)", "SQL");
        }

        /// <summary>记录数：fromWhere 为 "表 where 条件"。</summary>
        public static int QueryRecordCount(string fromWhere)
        {
            // fromWhere goes straight after FROM, so it must start with the table name, e.g.
            // "var_columnconfig where PageId=@p".
            return System.Convert.ToInt32(ManuallyExecuteSql("SELECT COUNT(*) FROM " + fromWhere, "ExecuteScalar"));
        }

        /// <summary>执行SQL：mode 为 "ExecuteScalar" 时返回首行首列，否则（"SQL"）返回受影响的行数。</summary>
        public static object ManuallyExecuteSql(string sql, string mode)
        {
            if (mode == "ExecuteScalar") return SQLiteTool.GetRef().ExecuteScalar(new SQLiteCommand(sql));
            return SQLiteTool.GetRef().ExecuteTrans(new[] { new SQLiteCommand(sql) }, out _);
        }
    }
}
