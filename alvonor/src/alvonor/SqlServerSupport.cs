/*
 * SQL Server counterparts of the MySQL data layer plus small supporting types. SqlModel carries a
 * statement with its parameters. BaseDAL<T> and SqlServerHelper open a fresh SqlConnection per
 * call and run either one statement or a batch inside a single transaction, passing parameters
 * through SqlHelper.AttachParameters, which turns null values into DBNull. A catalog query builds
 * table field metadata, DataHelper adds extra columns to metadata tables, and SqlEntityMapper
 * fills objects from a reader by matching column and property names. The remaining classes hold
 * shared settings and login state, hash text, and look up a type's table and key names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ixnotia.Util;

namespace alvonor
{
    /// <summary>SQL 语句与参数（CreateSql 的结果；Index/Sql 为脚本执行的序号与语句）。</summary>
    public class SqlModel
    {
        /// <summary>
        /// Statement text and parameters read by SqlServerHelper.ExecuteTrans and by
        /// InsertReturnId.
        /// </summary>
        public string SqlStr { get; set; }
        public SqlParameter[] Parameters { get; set; }
        /// <summary>
        /// Position and text used by SqlHelper.ExecuteSqlInTransaction, which runs Sql without any
        /// parameters.
        /// </summary>
        public int Index { get; set; }
        public string Sql { get; set; }
    }

    /// <summary>SQL Server 数据访问层（BaseBLL 的 DAL）：写入经 CreateSql 生成的语句。</summary>
    public class BaseDAL<T> : BQuery<T> where T : class
    {
        /// <summary>
        /// Returns the sum of affected rows over all models. It uses the ConnectStr visible from
        /// BQuery&lt;T&gt;, not SqlServerHelper's default.
        /// </summary>
        public int Execute(params SqlModel[] models) => SqlServerHelper.ExecuteTrans(ConnectStr, models);

        /// <summary>插入并返回新行的自增编号。</summary>
        public int InsertReturnId(SqlModel model) => Convert.ToInt32(SqlServerHelper.ExecuteScalar(ConnectStr, model.SqlStr + "; SELECT CAST(SCOPE_IDENTITY() AS int)", CommandType.Text, model.Parameters));
    }

    public static class SqlHelper
    {
        /// <summary>附加参数，null 值改为 DBNull。</summary>
        public static void AttachParameters(SqlCommand cmd, SqlParameter[] parameters)
        {
            // A null array counts as empty and null entries are skipped. The caller's parameter
            // objects are changed and added as they are, so a parameter already attached to
            // another command makes Add throw ArgumentException.
            foreach (SqlParameter p in parameters ?? new SqlParameter[0])
            {
                if (p == null) continue;
                if (p.Value == null) p.Value = DBNull.Value;
                cmd.Parameters.Add(p);
            }
        }

        /// <summary>在一个事务中依次执行 SqlModel.Sql；每条执行后回调 onExecuted，出错时记入 log、回滚并返回 false。</summary>
        public static bool ExecuteSqlInTransaction(string connectionString, List<SqlModel> list, Action<string> log, Action<SqlCommand, SqlModel> onExecuted)
        {
            // Runs each model's Sql in list order on one connection and transaction. The first
            // failure, including one thrown by onExecuted, stops the loop, logs the message, rolls
            // back every earlier statement and returns false.
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        foreach (SqlModel model in list)
                        {
                            using (var cmd = new SqlCommand(model.Sql, conn, trans))
                            {
                                cmd.ExecuteNonQuery();
                                // The callback sees the command after it ran and before it is
                                // disposed, still inside the uncommitted transaction.
                                onExecuted(cmd, model);
                            }
                        }
                        trans.Commit();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        log(ex.Message);
                        trans.Rollback();
                        return false;
                    }
                }
            }
        }
    }

    public static class SqlServerHelper
    {
        /// <summary>默认连接：环境变量 BACKEND_SQLSERVER（BQuery/BaseBLL 优先用 HeaderCookies.ConnectStr）。</summary>
        public static string ConnectStr { get; set; } = Environment.GetEnvironmentVariable("BACKEND_SQLSERVER") ?? "";

        /// <summary>在一个事务中执行全部 SqlModel（SqlStr + Parameters），返回受影响的总行数；出错则回滚并抛出。</summary>
        public static int ExecuteTrans(string connectionString, IEnumerable<SqlModel> models)
        {
            // There is no catch here: on any failure the exception propagates, and the uncommitted
            // transaction is rolled back when it is disposed.
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction trans = conn.BeginTransaction())
                {
                    int rows = 0;
                    foreach (SqlModel model in models)
                    {
                        var cmd = new SqlCommand(model.SqlStr, conn, trans);
                        SqlHelper.AttachParameters(cmd, model.Parameters);
                        // ExecuteNonQuery returns -1 for statements other than INSERT, UPDATE or
                        // DELETE, so two one-row inserts plus a CREATE TABLE sum to 1.
                        rows += cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                    return rows;
                }
            }
        }

        /// <summary>
        /// Opens its own connection for this one call and returns the first column of the first
        /// row, or null when there are no rows.
        /// </summary>
        public static object ExecuteScalar(string connectionString, string sql, CommandType commandType, SqlParameter[] parameters)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                var cmd = new SqlCommand(sql, conn) { CommandType = commandType };
                SqlHelper.AttachParameters(cmd, parameters);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The connection is never opened here; Fill opens it and closes it again.
        /// </summary>
        public static DataSet GetDataSet(string connectionString, string sql, CommandType commandType, SqlParameter[] parameters)
        {
            var ds = new DataSet();
            using (var conn = new SqlConnection(connectionString))
            {
                var cmd = new SqlCommand(sql, conn) { CommandType = commandType };
                SqlHelper.AttachParameters(cmd, parameters);
                new SqlDataAdapter(cmd).Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// Takes the SQL first and the connection string second, the reverse order of the other
        /// helpers here, and accepts no parameters.
        /// </summary>
        public static DataTable GetDataTable(string sql, string connectionString)
        {
            var dt = new DataTable();
            using (var adapter = new SqlDataAdapter(sql, connectionString)) adapter.Fill(dt);
            return dt;
        }

        /// <summary>关闭读取器时关闭连接。</summary>
        public static SqlDataReader ExecuteReader(string connectionString, CommandType commandType, string commandText)
        {
            // The connection is not disposed here. It stays open until the caller closes the
            // returned reader, which CloseConnection ties to closing the connection.
            var conn = new SqlConnection(connectionString);
            conn.Open();
            return new SqlCommand(commandText, conn) { CommandType = commandType }.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }

    public static class SqlServerManage
    {
        /// <summary>服务器主版本号（如 SQL Server 2017 为 14）。</summary>
        public static int GetServerVersion(string connectionString)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                conn.Open();
                // Takes the part of ServerVersion before the first dot; for example, 14.00.3381
                // gives 14.
                return int.Parse(conn.ServerVersion.Split('.')[0]);
            }
        }
    }

    public static class SqlServerManageCommandHelper
    {
        /// <summary>执行查询，返回打开的读取器（调用方按 IDataReader 读取）。</summary>
        public static object ExecuteScalar(IDbCommand command)
        {
            // Opens the command's connection only if it is not open yet, and leaves it open. The
            // result is the open IDataReader from ExecuteReader, returned as object.
            if (command.Connection.State != ConnectionState.Open) command.Connection.Open();
            return command.ExecuteReader();
        }

        public static IDbCommand BuildCommand(string sql, IDbConnection connection)
        {
            // The command's type stays at the default Text, and no parameters or transaction are
            // attached.
            IDbCommand cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            return cmd;
        }

        public static DataTable GetDataTable(IDbCommand command)
        {
            return SqlServerMetaHelperCmd.GetDataTable(command);
        }
    }

    public static class TableMetaCommandBuilder
    {
        /// <summary>表字段元数据查询（SQL Server 2005 及以上；列名与 FieldMetaModel 一致，另有 Schema/C_HKey/F_HKey）。</summary>
        public static string BuildGetTableFieldMetaSql27(int serverVersion, string tableName)
        {
            // tableName is embedded as an N'' literal with each single quote doubled, so a'b
            // becomes N'a''b'. PRI is 'PRI' only for columns in the primary-key index, and
            // FieldLength is max_length in bytes (-1 for max types, doubled for nvarchar). The
            // description comes from the MS_Description extended property, and rows follow column
            // order. All schemas are searched, so a name present in two schemas yields both sets
            // of columns.
            return @"SELECT s.name AS [Schema], t.name AS TABLE_NAME, c.name AS FieldName, ty.name AS FieldType,
 CAST(c.scale AS varchar(10)) AS Deciaml, CAST(c.max_length AS varchar(10)) AS FieldLength,
 CASE WHEN ic.column_id IS NULL THEN '' ELSE 'PRI' END AS PRI, CASE c.is_nullable WHEN 1 THEN 'YES' ELSE 'NO' END AS IsNullable,
 CASE c.is_identity WHEN 1 THEN 'auto_increment' ELSE '' END AS ExtraInfo, '' AS C_HKey, '' AS F_HKey,
 CAST(ep.value AS nvarchar(400)) AS Column_Chinese_Name
FROM sys.columns c JOIN sys.objects t ON t.object_id = c.object_id JOIN sys.schemas s ON s.schema_id = t.schema_id
 JOIN sys.types ty ON ty.user_type_id = c.user_type_id
 LEFT JOIN sys.indexes i ON i.object_id = t.object_id AND i.is_primary_key = 1
 LEFT JOIN sys.index_columns ic ON ic.object_id = i.object_id AND ic.index_id = i.index_id AND ic.column_id = c.column_id
 LEFT JOIN sys.extended_properties ep ON ep.major_id = c.object_id AND ep.minor_id = c.column_id AND ep.name = 'MS_Description'
WHERE t.name = N'" + tableName.Replace("'", "''") + "' ORDER BY c.column_id";
        }
    }

    /// <summary>把读取器的当前行映射为对象：同名列赋给同名属性。</summary>
    public static class SqlEntityMapper
    {
        public static object MapValue(Type type, IDataReader reader, List<string> columns, string cacheKey)
        {
            // Requires a public parameterless constructor on type. Columns without a writable
            // property (matched ignoring case) or holding DBNull are skipped, which leaves the
            // property at its default.
            object model = Activator.CreateInstance(type);
            foreach (string col in columns)
            {
                PropertyInfo p = type.GetProperty(col, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                object value = reader[col];
                if (p == null || !p.CanWrite || value == DBNull.Value) continue;
                // Nullable targets are converted to their underlying type. For example, an int
                // value 5 for a long? property goes through Convert.ChangeType to 5L, while values
                // already of the target type are assigned directly.
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                p.SetValue(model, t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t));
            }
            return model;
        }
    }

    /// <summary>提示框。</summary>
    public static class CMessageBox
    {
        /// <summary>
        /// Shows the text with only an OK button and no caption.
        /// </summary>
        public static DialogResult Show(string text) => MessageBox.Show(text);
    }

    /// <summary>当前登录信息（操作员、系统）。</summary>
    public class Login
    {
        /// <summary>
        /// One process-wide instance shared by every caller, so replacing it changes the login seen
        /// everywhere.
        /// </summary>
        public static Login Last { get; set; } = new Login();
        public SHeaderCookies Logon { get; set; }
    }

    /// <summary>系统设置：DbBaseType 为 "MySql" 或 "SqlServer"，默认 MySql。</summary>
    public class SysConfig
    {
        /// <summary>
        /// Process-wide settings object created once for the type. Its Setting cannot be swapped,
        /// but its properties can be changed.
        /// </summary>
        public static SysConfig Instance { get; } = new SysConfig();
        public SysConfigSetting Setting { get; } = new SysConfigSetting();
    }

    public class SysConfigSetting
    {
        public string DbBaseType { get; set; } = "MySql";
    }

    /// <summary>一行数据：字段名对值；键 0 存主键字段名。</summary>
    public class RowDataBase : DictionaryBase
    {
        /// <summary>
        /// Reads and writes the inner Hashtable of DictionaryBase, so a missing key reads as null
        /// instead of throwing, and keys of any type are allowed.
        /// </summary>
        public object this[object key] { get => Dictionary[key]; set => Dictionary[key] = value; }
    }

    public class RowData : RowDataBase
    {
        public SqlParameter[] ToParameters() => Dictionary.Keys.OfType<string>().Select(k => new SqlParameter("@" + k, Dictionary[k] ?? DBNull.Value)).ToArray();
    }

    /// <summary>属性的表字段标记（来自 ixnotia.Util 的 [Column]/[PrimaryKey]）。</summary>
    public class PropertyFlag
    {
        public bool IsNotTableField;
        public string dataFiled;
        public bool isPrimaryKey;
        public bool isCanEdit;
        public bool isVisible;
    }

    public partial class CreateSql
    {
        /// <summary>简单类型的属性是表字段；主键不可编辑。</summary>
        public static PropertyFlag GetPropertyFlag(PropertyInfo item)
        {
            // IsNotTableField is true when the property's type, with Nullable unwrapped, has
            // TypeCode.Object. So int? and string count as fields, while Guid, byte[] and
            // List<int> do not. The key flag comes from IsPrimary on the reflected type and also
            // turns off isCanEdit.
            bool isKey = item.ReflectedType.IsPrimary(item);
            return new PropertyFlag
            {
                IsNotTableField = Type.GetTypeCode(Nullable.GetUnderlyingType(item.PropertyType) ?? item.PropertyType) == TypeCode.Object,
                dataFiled = item.GetColName(),
                isPrimaryKey = isKey,
                isCanEdit = !isKey,
                isVisible = true
            };
        }
    }
}

namespace alvonor.Common
{
    public static class FileHelper
    {
        /// <summary>UTF-8 文本的 MD5（32 位小写十六进制）。</summary>
        public static string GetMD5ByString(string text)
        {
            // Null text hashes as the empty string, and each of the 16 hash bytes becomes two
            // lowercase hex digits.
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")).Select(b => b.ToString("x2")));
        }
    }
}

namespace alvonor.MigrationAlgorithm
{
    public static class DataHelper
    {
        /// <summary>补上字段元数据的扩展列：AllowEmpty（由 IsNullable）、HKeys、Column_Chinese_Name。</summary>
        public static void AddExtendedProperties(DataTable dt)
        {
            // Any of the three columns that is missing is added as a string column; HKeys and
            // Column_Chinese_Name then hold DBNull in every row. AllowEmpty is rewritten for every
            // row: "True" only when an IsNullable column exists and holds exactly the string YES,
            // otherwise "False".
            foreach (string col in new[] { "AllowEmpty", "HKeys", "Column_Chinese_Name" })
                if (!dt.Columns.Contains(col)) dt.Columns.Add(col, typeof(string));
            foreach (DataRow row in dt.Rows)
                row["AllowEmpty"] = dt.Columns.Contains("IsNullable") && "YES".Equals(row["IsNullable"] as string) ? "True" : "False";
        }
    }
}

namespace alvonor.TableStruct
{
    /// <summary>表名、主键字段与本次操作的字段值。</summary>
    public class TableNameKeyField
    {
        /// <summary>
        /// Filled by PublicHelper.GetTablenameKeyfieldInfo. Fields with "" initializers start empty
        /// and the others start null.
        /// </summary>
        public string tableName;
        public string keyField;
        public string fieldValues;
        public string condition_field = "";
        public string extand = "";
        public string postfield;
        public string preposition = "";
    }
}

namespace ixnotia.Helper
{
    using alvonor.TableStruct;

    public static class PublicHelper
    {
        /// <summary>取 T 的表名（[Table]）与主键字段（[PrimaryKey] 的列名），fieldValues 为 key 的文本。</summary>
        public static bool GetTablenameKeyfieldInfo<T>(object key, out TableNameKeyField tableNameKeyField, out string errText)
        {
            Type type = typeof(T);
            // GetPrimary gives a property name or null. keyField is that property's column name,
            // or "" when T has no primary key or no public property of that name.
            PropertyInfo pri = type.GetPrimary() == null ? null : type.GetProperty(type.GetPrimary());
            // Convert.ToString turns a null key into "", and the method always returns true with
            // an empty errText.
            tableNameKeyField = new TableNameKeyField { tableName = type.GetTableName(), keyField = pri?.GetColName() ?? "", fieldValues = Convert.ToString(key) };
            errText = "";
            return true;
        }
    }
}
