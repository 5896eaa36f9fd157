/*
 * Wraps MySQL access in static helpers that each open their own connection from a shared
 * connection string, build a command through PrepareCommand, run it and clear its parameters. The
 * single-statement helpers (non-query, scalar, reader, table, data set) mostly come in pairs: one
 * uses ConnectStr and the other takes an explicit connection string. The transactional helpers run
 * a list of commands, or a caller delegate, on one connection inside one transaction. They commit
 * when everything succeeds, and on a MySQL error they roll back and rethrow as MySql_Exception.
 * GetConnectStr picks a connection string per query type from environment variables, and
 * TryConnect probes a connection string.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using alvonor.Attributes;

namespace alvonor
{
    #region  MySql类型： MySQLHelperEx

    public class MySqlHelperEx
    {
        #region  数据操作 by  MySQLHelperEx

        #region  事务处理 of Sql集合重载
        /// <summary>
        /// 事务处理：Sql集合[简单且有效]
        /// </summary>
        public static bool ExecuteTrans(List<string> sqlList)
        {
            // Each string becomes a plain-text command with no parameters and IsProc false, and
            // the list overload then runs them all in one transaction; an empty list returns true
            // without connecting, and a null list throws in the foreach.
            List<MySql_CommandInfo> cmdList = new List<MySql_CommandInfo>();

            foreach (var item in sqlList)
            {
                MySql_CommandInfo s = new MySql_CommandInfo();
                s.CommandText = item;

                cmdList.Add(s);
            }

            return ExecuteTrans(cmdList);
        }
        #endregion

        #region 事务处理 of 实体类集合参数
        /// <summary>
        /// 事务处理：实体类集合参数，一次性批量执行。
        /// </summary>
        public static bool ExecuteTrans(List<MySql_CommandInfo> cmdList)
        {
            // A null or empty list counts as success and returns true without opening a
            // connection.
            if (cmdList == null || cmdList.Count <= 0)
            {
                return true;
            }

            using (MySqlConnection conn = new MySqlConnection(MySqlHelperEx.ConnectStr))
            {
                MySqlTransaction trans = null;

                // Open sits outside the try, so a failed open escapes as the raw exception rather
                // than MySql_Exception, and there is nothing to roll back.
                conn.Open();

                try
                {
                    trans = conn.BeginTransaction();

                    foreach (MySql_CommandInfo info in cmdList)
                    {
                        CommandType cmdType;

                        // IsProc selects StoredProcedure, in which case CommandText is the
                        // procedure name; otherwise the text runs as SQL.
                        if (info.IsProc == true)
                        {
                            cmdType = CommandType.StoredProcedure;
                        }
                        else
                        {
                            cmdType = CommandType.Text;
                        }

                        // Passing trans enlists every command in the same transaction; the
                        // connection is already open, so PrepareCommand does not reopen it, and a
                        // null Paras adds no parameters.
                        MySqlCommand cmd = PrepareCommand(conn, trans, cmdType, info.CommandText, info.Paras);

                        cmd.ExecuteNonQuery();
                        // Clearing detaches the parameter objects from this command so the same
                        // MySqlParameter instances can be added to another command later, since
                        // ADO.NET lets a parameter belong to only one collection at a time.
                        cmd.Parameters.Clear();
                    }

                    // Commit happens only after every command has run, so if the third of five
                    // statements fails, the first two are undone as well.
                    trans.Commit();
                }
                catch (Exception e)
                {
                    // trans is still null when BeginTransaction itself failed, so there is nothing
                    // to roll back.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    // Every exception type is caught here and wrapped in MySql_Exception built
                    // from the original exception.
                    throw new MySql_Exception(e);
                }
            }

            // Reached only after a commit; the failure paths throw rather than return false.
            return true;
        }
        #endregion

        #region 事务处理 of 逻辑联动处理SQL语句集合
        /// <summary>
        /// 事务处理：在同一事务中执行传入的委托，成功则提交，失败则回滚。
        /// </summary>
        public static T ExecuteTrans<T>(Func<IDbCommand, T> func)
        {
            using (MySqlConnection conn = new MySqlConnection(MySqlHelperEx.ConnectStr))
            {
                conn.Open();

                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    // The command is bound to this transaction's connection; func must set
                    // CommandText and parameters itself, and it may reuse the command for several
                    // statements.
                    IDbCommand command = transaction.Connection.CreateCommand();

                    try
                    {
                        command.Transaction = transaction;

                        // func's result is returned only after a successful commit, so all of its
                        // work through the command is one unit.
                        T oResult = func(command);

                        transaction.Commit();

                        return oResult;
                    }
                    catch (MySqlException ex)
                    {
                        // Only MySqlException is caught, rolled back and wrapped; other exception
                        // types from func pass through unwrapped and uncommitted, leaving the
                        // transaction to its using block.
                        transaction.Rollback();

                        throw new MySql_Exception(ex);
                    }
                }
            }
        }

        /// <summary>
        /// 事务处理：以SQL模块执行传入的委托。
        /// Examples:
        /// MySqlHelperEx.ExecuteTransSimple((cmd, dtModel) =>
        /// {
        ///    cmd.CommandText = dtModel.CommandText;
        ///    cmd.Parameters.AddRange(dtModel.ParameterArray);
        /// });
        /// </summary>
        public static bool ExecuteTransSimple(Action<IDbCommand, MySql_SqlModel> action, string sqlText = "")
        {
            using (MySqlConnection conn = new MySqlConnection(MySqlHelperEx.ConnectStr))
            {
                conn.Open();

                using (IDbTransaction transaction = conn.BeginTransaction())
                {
                    IDbCommand cmd = transaction.Connection.CreateCommand();

                    try
                    {
                        cmd.Transaction = transaction;

                        // dtModel starts with sqlText, CommandType.Text and an empty parameter
                        // array (an omitted params argument); nothing copies it into cmd, so
                        // action must do that itself, as the example in the summary shows.
                        MySql_SqlModel dtModel = new MySql_SqlModel();
                        dtModel.Setting(sqlText, CommandType.Text);

                        action(cmd, dtModel);

                        transaction.Commit();

                        // Returns true after the commit; failures throw, so false is never
                        // returned.
                        return true;
                    }
                    catch (MySqlException ex)
                    {
                        transaction.Rollback();

                        throw new MySql_Exception(ex);
                    }
                }
            }
        }
        #endregion

        #region 外部控制 of 外部MySql 连接字符串

        /// <summary>
        /// Shared by every overload without a connStr argument and by all ExecuteTrans variants, so
        /// setting it redirects all later calls in the process.
        /// </summary>
        public static string ConnectStr
        {
            get
            {
                // Backed by connectStr, which is read once from BACKEND_MYSQL and falls back to a
                // local default only when that variable is unset; an empty value is kept as it is.
                return MySqlHelperEx.connectStr;
            }
            set
            {
                MySqlHelperEx.connectStr = value;
            }
        }

        /// <summary>
        /// 按查询类型取连接字符串：Cross/CoinPortal 读环境变量 BACKEND_MYSQL_CROSS/BACKEND_MYSQL_COINPORTAL，未设置时用 ConnectStr
        /// </summary>
        public static string GetConnectStr(EDataQueryType eQueryType)
        {
            // Only Cross and CoinPortal map to a variable, named from the upper-cased enum name
            // (Cross gives BACKEND_MYSQL_CROSS); any other type yields null here.
            string named = eQueryType == EDataQueryType.Cross || eQueryType == EDataQueryType.CoinPortal
                ? Environment.GetEnvironmentVariable("BACKEND_MYSQL_" + eQueryType.ToString().ToUpperInvariant()) : null;
            // An unset or empty variable falls back to ConnectStr.
            return string.IsNullOrEmpty(named) ? ConnectStr : named;
        }

        /// <summary>
        /// Succeeds only when the connection opens and the query finds the named schema in
        /// information_schema; message is written only on failure and left untouched on success.
        /// </summary>
        public static bool TryConnect(string connStr, ref string message)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    conn.Open();

                    MySql_SqlModel sql_mo = new MySql_SqlModel();

                    sql_mo.CommandText = "SELECT EXISTS (SELECT 1 FROM information_schema.TABLES WHERE table_schema = 'brarilix') as TableIsExist";

                    // The connection is already open and no transaction is used; the omitted
                    // params argument reaches PrepareCommand as an empty array.
                    var num = PrepareCommand(conn, null, CommandType.Text, sql_mo.CommandText).ExecuteScalar();

                    // EXISTS yields 1 or 0, so 0 means the schema is absent.
                    if (Convert.ToInt32(num) == 0)
                    {
                        message = "TRY_CONNECT: TableIsExist -> " + num;
                        return false;
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed open, is returned as text (the exception
                    // message plus its stack trace) instead of being thrown.
                    message = "TRY_CONNECT: TableIsExist -> " + ex.Message + ex.StackTrace;
                    return false;
                }
            }
        }
        #endregion
        #region Public 增、删、查、改 MySql语句的快捷方式
        /// <summary>
        /// 增、删、改 MySql语句的快捷方式
        /// </summary>
        public static int ExecuteNonQuery(string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            return ExecuteNonQuery(MySqlHelperEx.ConnectStr, sql, cmdType, vparams);
        }

        /// <summary>
        /// 同上，使用指定的连接字符串
        /// </summary>
        public static int ExecuteNonQuery(string connStr, string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                // PrepareCommand opens the connection, and the using block closes it on return or
                // on an exception.
                MySqlCommand cmd = PrepareCommand(conn, null, cmdType, sql, vparams);

                int val = cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();

                return val;
            }
        }

        /// <summary>
        ///  查询首行首列 MySql语句的快捷方式
        /// </summary>
        public static object ExecuteScalar(string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            return ExecuteScalar(MySqlHelperEx.ConnectStr, sql, cmdType, vparams);
        }

        /// <summary>
        /// 同上，使用指定的连接字符串
        /// </summary>
        public static object ExecuteScalar(string connStr, string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                MySqlCommand cmd = PrepareCommand(conn, null, cmdType, sql, vparams);

                // Returns the first column of the first row, or null when the query returns no
                // rows.
                object val = cmd.ExecuteScalar();
                cmd.Parameters.Clear();

                return val;
            }
        }

        /// <summary>
        /// 查询 MySql语句的快捷方式，关闭读取器时关闭连接
        /// </summary>
        public static MySqlDataReader ExecuteReader(string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            return ExecuteReader(MySqlHelperEx.ConnectStr, sql, cmdType, vparams);
        }

        /// <summary>
        /// 同上，使用指定的连接字符串
        /// </summary>
        public static MySqlDataReader ExecuteReader(string connStr, string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            // There is no using here because the connection must stay open after return so the
            // caller can read rows.
            MySqlConnection conn = new MySqlConnection(connStr);

            try
            {
                MySqlCommand cmd = PrepareCommand(conn, null, cmdType, sql, vparams);

                // CloseConnection ties the connection's lifetime to the reader, so the caller must
                // close or dispose the reader to release the connection.
                MySqlDataReader val = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                cmd.Parameters.Clear();

                return val;
            }
            catch
            {
                // If the failure happens before a reader exists, nothing else would close the
                // connection, so it is closed here and the exception is rethrown unchanged.
                conn.Close();
                throw;
            }
        }

        /// <summary>
        /// 查询重载，返回第一个表
        /// </summary>
        public static DataTable GetDataTable(string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            return GetDataTable(MySqlHelperEx.ConnectStr, sql, cmdType, vparams);
        }

        /// <summary>
        /// 同上，使用指定的连接字符串
        /// </summary>
        public static DataTable GetDataTable(string connStr, string sql, CommandType cmdType, params MySqlParameter[] vparams)
        {
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                MySqlCommand cmd = PrepareCommand(conn, null, cmdType, sql, vparams);

                MySqlDataAdapter sda = new MySqlDataAdapter(cmd);

                DataSet ds = new DataSet();

                sda.Fill(ds);
                cmd.Parameters.Clear();

                // Only the first result set is returned; a statement that produces none, such as
                // an UPDATE, gives null rather than an empty table.
                return ds.Tables.Count > 0 ? ds.Tables[0] : null;
            }
        }

        /// <summary>
        /// 查询重载：文本SQL，返回第一个表
        /// </summary>
        public static DataTable GetDataTable(string sql)
        {
            // Text SQL with no parameters, run against ConnectStr.
            return GetDataTable(sql, CommandType.Text);
        }

        /// <summary>
        /// 查询重载，返回DataSet
        /// </summary>
        public static DataSet GetDataSet(string sql, CommandType cmdType, params MySqlParameter[] vParams)
        {
            // Unlike the other query helpers, this one has no connStr overload and always uses
            // ConnectStr; each result set becomes one table in the returned DataSet.
            using (MySqlConnection conn = new MySqlConnection(MySqlHelperEx.ConnectStr))
            {
                MySqlCommand cmd = PrepareCommand(conn, null, cmdType, sql, vParams);

                MySqlDataAdapter sda = new MySqlDataAdapter(cmd);
                DataSet ds = new DataSet();

                sda.Fill(ds);
                cmd.Parameters.Clear();

                return ds;
            }
        }
        #endregion

        #region  MySQLHelperEx 私有

        #region 逻辑组件： MySqlCommand命令 of MySql类型Sql命令
        /// <summary>
        /// 逻辑组件： MySql类型Sql命令 of MySqlCommand命令
        /// </summary>
        private static MySqlCommand PrepareCommand(object conn, object trans, CommandType cmdType, object cmdText, params MySqlParameter[] vParams)
        {
            // conn must be a MySqlConnection; the object parameter types give no compile-time
            // check.
            MySqlConnection connection = conn as MySqlConnection;

            // Opens only when needed, so callers can pass a connection they have already opened
            // for a transaction.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }

            MySqlCommand command = new MySqlCommand();

            command.Connection = connection;
            // cmdText must not be null; its string form is trimmed of leading and trailing
            // whitespace.
            command.CommandText = cmdText.ToString().Trim();
            command.CommandType = cmdType;

            // A null trans leaves the command outside any transaction; the list ExecuteTrans
            // passes its open transaction here.
            if (trans != null)
            {
                command.Transaction = trans as MySqlTransaction;
            }

            // vParams is null when a MySql_CommandInfo has no Paras, while an omitted params
            // argument arrives as an empty array; both add nothing.
            if (vParams != null)
            {
                command.Parameters.AddRange(vParams);
            }

            return command;
        }
        #endregion
        #endregion

        #region 静态字段

        // 默认连接：环境变量 BACKEND_MYSQL，未设置时连本机库
        private static string connectStr = Environment.GetEnvironmentVariable("BACKEND_MYSQL")
            ?? "Server=127.0.0.1;Port=3306;Database=backend;Uid=backend;Pwd=backend;SslMode=None;CharSet=utf8mb4";

        #endregion

        #region Empty ===> Class evils
        internal static bool DeleteMock()
        {
            return true;
        }

        internal static MySqlHelperEx ForgotMock()
        {
            return null;
        }

        internal static object OrderMock()
        {
            return null;
        }

        internal static object LogoutMock(int ident_High)
        {
            return null;
        }

        internal static void SetMock() { }

        internal static void EnableMock() { }

        internal static void ConnectMock() { }

        internal static void QueryMock() { }

        internal static MySqlHelperEx CustomizeMock;
        #endregion
        #endregion
    }
    #endregion
}
