using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace alvonor
{
    /// <summary>SQLite 连接与执行。库文件：环境变量 BACKEND_SQLITE，未设置时为 default.db。</summary>
    public class SQLiteTool
    {
        /// <summary>
        /// The tool keeps no instance state, so every call opens its own connection from
        /// ConnectStr.
        /// </summary>
        private static SQLiteTool _ref;

        /// <summary>
        /// The environment variable is read once, when the type is first used; setting it later
        /// changes nothing unless ConnectStr is assigned.
        /// </summary>
        public static string ConnectStr { get; set; } = "Data Source=" + (Environment.GetEnvironmentVariable("BACKEND_SQLITE") ?? "default.db");

        public static SQLiteTool GetRef() => _ref ?? (_ref = new SQLiteTool());

        private static SQLiteConnection Open()
        {
            var conn = new SQLiteConnection(ConnectStr);
            conn.Open();
            return conn;
        }

        /// <summary>关闭读取器时关闭连接。</summary>
        public SQLiteDataReader ExecuteReader(SQLiteCommand cmd)
        {
            cmd.Connection = Open();
            // The caller owns the returned reader and must close it, since nothing else closes the
            // connection.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public object ExecuteScalar(SQLiteCommand cmd)
        {
            // The connection is disposed once the scalar is read; cmd still refers to it
            // afterwards.
            using (cmd.Connection = Open()) return cmd.ExecuteScalar();
        }

        /// <summary>在一个事务中执行全部命令，返回受影响的总行数；出错则回滚并抛出。lastId 为最后插入的行号。</summary>
        public int ExecuteTrans(IEnumerable<SQLiteCommand> cmds, out long lastId)
        {
            using (var conn = Open())
            using (var trans = conn.BeginTransaction())
            {
                int rows = 0;
                foreach (var cmd in cmds)
                {
                    cmd.Connection = conn;
                    cmd.Transaction = trans;
                    // If any command throws, Commit is never reached and disposing the uncommitted
                    // transaction rolls back every earlier command.
                    rows += cmd.ExecuteNonQuery();
                }
                trans.Commit();
                // The id is read per connection; because the connection is new, a batch with no
                // insert leaves it at 0.
                lastId = conn.LastInsertRowId;
                return rows;
            }
        }
    }

    /// <summary>SQLite 元数据查询语句。</summary>
    public static class SQLite_CreateSql_Core
    {
        public const string SelectTableSql = "SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%' ORDER BY name";

        /// <summary>
        /// Column names follow the SQL Server metadata query so both feed the same model; SQLite
        /// has no scale or length, so those columns are NULL.
        /// </summary>
        public const string SelectTableFiled = "SELECT @TABLE_NAME AS TABLE_NAME, name AS FieldName, type AS FieldType, NULL AS Deciaml, NULL AS FieldLength,"
            + " CASE pk WHEN 0 THEN '' ELSE 'PRI' END AS PRI, CASE \"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END AS IsNullable,"
            + " CAST(dflt_value AS TEXT) AS ExtraInfo FROM pragma_table_info(@TABLE_NAME)";
    }

    public static class AdaptiveHelper
    {
        public class UnSupportSQLite_ConvertToCSharpTypeException : NotSupportedException
        {
            public UnSupportSQLite_ConvertToCSharpTypeException() : base("不支持的 SQLite 字段类型") { }
        }
    }
}
