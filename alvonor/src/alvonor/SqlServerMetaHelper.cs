/*
 * Reads SQL Server catalog metadata through a connection string: names of user functions, stored
 * procedures, user tables, views and databases, plus routine and view definition text, table
 * descriptions and per-column field metadata. Each public method sends a fixed catalog query
 * through SqlServerHelper and copies one or two columns of the returned DataTable into a list or a
 * JObject. The Exist* and *DefineText methods first call the matching list method, so each call
 * makes a fresh round trip and nothing is kept between calls. The MD5 methods hash whatever
 * definition text comes back, which is an empty string when the routine is not found.
 */
using alvonor.Common;
using alvonor.Common.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using alvonor.Common.Extension;
using System.Data;
using static alvonor.Common.AsyncProcess;

namespace alvonor
{
    /// <summary>
    /// 从sqlserver 中读取下列信息： 
    /// 
    /// SELECT name FROM sysobjects WHERE (xtype = 'P')  存储过程
    /// SELECT name FROM sysobjects WHERE (xtype = 'FN')  函数
    /// SELECT name FROM sysobjects WHERE (xtype = 'U') 表
    /// SELECT name FROM sysobjects WHERE (xtype = 'V') 视图
    /// SELECT name FROM sysdatabases --获取所有db
    /// 
    /// </summary>
    public class SqlServerMetaHelper
    {
        private static SqlServerMetaHelper PrepareMock;

        /// <summary>
        /// Runs once, before the first static member of the class is used; if any call here throws,
        /// the runtime wraps it in a TypeInitializationException and every later use of the class
        /// fails with it.
        /// </summary>
        static SqlServerMetaHelper()
        {
            alvonor.Workers.DicCallbackWorker.ReflectRepository();
            RevertMock();
            RunMock();
            LoginSingleton();
        }

        #region 函数区

        #region GetFuncList 获取函数列表
        /// <summary>
        /// 获取函数列表 
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static List<string> GetFuncList(string connectionString)
        {
            // INFORMATION_SCHEMA.ROUTINES filtered on ROUTINE_TYPE 'FUNCTION' covers the
            // user-defined scalar and table-valued functions of the connection's current database;
            // only ROUTINE_NAME is kept, so a name used in two schemas appears twice.
            List<string> funcList = new List<string>();

            /*
                跟下列信息的区别
                
                System_Function ，比如 sUser_Name 是系统函数，用于返回用户的名称 
                Table_Valued_Function
             
             */

            string sql = @"SELECT * FROM INFORMATION_SCHEMA.ROUTINES Where ROUTINE_TYPE = 'FUNCTION';";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);

            DataRowCollection drc = dt.Rows;
            string routineName = null;
            string routineType = null; 
            foreach (DataRow row in drc)
            {
                routineName = row["ROUTINE_NAME"].ToString();
                routineType = row["ROUTINE_TYPE"].ToString(); 

                // Names are added in the order the server returns rows, and no sorting or
                // de-duplication is done.
                funcList.Add(routineName);
            }

            return funcList;
        }
        #endregion

        #region GetFunctionParam 获取函数参数 
        /// <summary>
        /// 获取函数参数 
        /// </summary>
        public static List<string> GetFuncParams(string funcName, string connectionString)
        {
            // The subquery finds the object id of a scalar function (xtype 'FN') with this exact
            // name, and syscolumns rows under that id are read back by name; an unknown name gives
            // an empty list.
            List<string> paramList = new List<string>();

            // 获取参数
            string sql = @"select name from syscolumns c where 
            id=(select id from sysobjects o where (xtype = 'FN') and name='" + funcName.ToStr().Replace("'", "''") + "')";


            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                paramList.Add(row["name"].ToString());
            }

            return paramList;
        }
        #endregion

        #region GetFuncDefineText 获取内容 
        public static string GetFuncDefineText(string funcName, string connectionString)
        {
            // Returns an empty string when the name is not in GetFuncList; List.Contains compares
            // with ordinal string equality, so a name differing only in letter case is treated as
            // missing even on a case-insensitive server.
            string funcContent = "";

            // 第一步 获取对应的函数的名称 
            List<string> funcNameList = GetFuncList(connectionString);

            // 第二步 判断是否存在这个函数 
            if (!funcNameList.Contains(funcName)) return "";

            // 第三步 判断到底是哪一个函数
            // 并获取其定义部分
            string sql = @"SELECT * FROM INFORMATION_SCHEMA.ROUTINES Where (ROUTINE_TYPE = 'FUNCTION') AND (ROUTINE_NAME = '" + funcName.Replace("'", "''") + "')";

            // Only the first returned row is used; ROUTINE_DEFINITION in
            // INFORMATION_SCHEMA.ROUTINES holds at most the first 4000 characters of the body, so
            // longer functions come back shortened.
            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                funcContent = row["ROUTINE_DEFINITION"].ToString();
                break;
            }

            return funcContent;
        }
        #endregion

        #region GetFuncTextMd5Id 函数文本的 md5 编码 (目前我主要用于做文件名) 
        public static string GetFuncTextMd5Id(string funcName, string connectionString)
        {
            // Equal definition text always gives the same id, so comparing ids shows whether a
            // function body changed; a missing function and one with an empty definition give the
            // same id.
            string funcText = GetFuncDefineText(funcName, connectionString);

            string res = FileHelper.GetMD5ByString(funcText);

            return res;
        }
        #endregion 

        #region 判断数据中是否存在指定的存储函数
        public static bool ExistFuncName(string funcName, string connectionString)
        {
            // Each call runs the full function-list query again; callers testing many names should
            // fetch GetFuncList once and test it themselves.
            return GetFuncList(connectionString).Contains(funcName);
        }
        #endregion 

        #endregion

        #region 存储过程区

        #region GetProcedureList 获取存储过程列表
        /// <summary>
        /// 获取存储过程列表
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static List<string> GetProcedureList(string connectionString)
        {
            List<string> procList = new List<string>();

            // xtype 'P' selects T-SQL stored procedures only; names are returned without their
            // schema.
            string sql = @"
            select name from sysobjects o where xtype='P'
            ";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                procList.Add(row["name"].ToString());
            }

            return procList;
        }
        #endregion

        #region ExistProcedureName 判断数据中是否存在指定的Procedure
        public static bool ExistProcedureName(string procName, string connectionString)
        {

            // Same exact, case-sensitive comparison as ExistFuncName, against a freshly fetched
            // procedure list.
            return GetProcedureList(connectionString).Contains(procName);
        }
        #endregion

        #region GetProcedureParams 获取多个procedure的参数
        public static List<string> GetProcedureParams(string procName, string connectionString)
        {
            List<string> paramList = new List<string>();

            // 获取参数
            string sql = @"select name from syscolumns c where 
            id=(select id from sysobjects o where xtype='P' and name='" + procName.ToStr().Replace("'", "''") + "')";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                paramList.Add(row["name"].ToString());
            }

            return paramList;
        }
        #endregion

        #region 获取指定的存储过程的文本 
        /// <summary>
        /// 获取指定的存储过程的文本
        /// </summary>
        /// <param name="procName"></param>
        /// <returns></returns>
        public static string GetProcedureDefineText(string procName, string connectionString)
        {
            // Follows the same three steps as GetFuncDefineText: list the procedures, return an
            // empty string if the name is absent, then read the first ROUTINE_DEFINITION row,
            // limited to 4000 characters.
            string procContent = "";

            // 第一步 获取对应的存储过程的名称 
            List<string> procNameList = GetProcedureList(connectionString);

            // 第二步 判断是否存在这个存储过程 
            if (!procNameList.Contains(procName)) return "";

            // 第三步 判断到底是哪一个存储过程
            // 并获取其定义部分
            string sql = @"SELECT * FROM INFORMATION_SCHEMA.ROUTINES Where (ROUTINE_TYPE = 'PROCEDURE') AND (ROUTINE_NAME = '" + procName.Replace("'", "''") + "')";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                procContent = row["ROUTINE_DEFINITION"].ToString();
                break;
            }

            return procContent;
        }
        #endregion

        #region 存储过程文本的 md5 id ，可以进行文本比较
        public static string GetProcedureTextMd5Id(string procName, string connectionString)
        {
            // The id depends only on the text returned above, so it changes whenever the stored
            // body changes.
            string procText = GetProcedureDefineText(procName, connectionString);

            string res = FileHelper.GetMD5ByString(procText);

            return res;
        }
        #endregion         
        #endregion

        #region 表格区

        #region 获取数据库中所有的表名称 
        public static List<string> GetTableList(string connectionString)
        {
            List<string> tableList = new List<string>();

            // xtype 'U' selects user tables; names carry no schema, so a table name used in two
            // schemas is listed twice.
            string sql = @"
                        select name from sysobjects o where xtype = 'U';
                        ";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                tableList.Add(row["name"].ToString());
            }

            return tableList;
        }
        #endregion 

        #region 判断数据中是否存在指定的表格
        public static bool ExistTableName(string tableName, string connectionString)
        {
            // Fetches the whole table list on each call and compares names exactly, including
            // letter case.
            return GetTableList(connectionString).Contains(tableName);
        }
        #endregion

        #region 表格注释
        public static JObject GetTableRemarkDct(string connectionString)
        {
            // The LEFT JOIN keeps tables with no description, and minor_id = 0 picks properties on
            // the table itself rather than on its columns; is_ms_shipped = 0 leaves out tables
            // shipped with SQL Server.
            string sql = @"

            SELECT obj.name 表名, tr1.value 表描述
            FROM sys.tables obj
            LEFT JOIN sys.extended_properties tr1 
            ON tr1.major_id = obj.object_id AND tr1.minor_id = 0
            WHERE obj.type = 'U' and obj.is_ms_shipped = 0";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            string tableName;
            string tableCnName;

            JObject jobj = new JObject();
            foreach (DataRow row in drc)
            {
                tableName = row["表名"].ToString();
                // A table without a description has a DBNull value, whose ToString gives an empty
                // string, so every user table still gets a key.
                tableCnName = row["表描述"].ToString();

                // Keys are table names, so when one table has two table-level extended properties
                // the row read last overwrites the first one.
                jobj[tableName] = tableCnName;
            }

            return jobj;
        }

        public static string GetTableRemark(string tableName, string connectionString)
        {
            // Builds the whole description map and reads one key; a name not in the map yields
            // null.
            string res = GetTableRemarkDct(connectionString).Value<string>(tableName);
            return res;
        }

        #endregion

        #region 获取单个表格的字段信息
        public static List<FieldMetaModel> GetTableFieldMetaList(string tableName, string connectionString)
        {
            // The server version is fetched with a separate call and passed with the table name to
            // build the column query.
            string sqlcmd = TableMetaCommandBuilder.BuildGetTableFieldMetaSql27(SqlServerManage.GetServerVersion(connectionString), tableName);

            DataTable dt = SqlServerHelper.GetDataTable(sqlcmd, connectionString);

            // Runs before FormatList, so whatever it adds to the table is visible when rows are
            // mapped to FieldMetaModel.
            alvonor.MigrationAlgorithm.DataHelper.AddExtendedProperties(dt);

            List<FieldMetaModel> fieldMetaModelList = dt.FormatList<FieldMetaModel>(new string[] { "Schema", "C_HKey", "F_HKey" });

            return fieldMetaModelList;
        }

        /// <summary>
        /// 获取视图的字段类型
        /// </summary>
        public static List<FieldMetaModel> GetViewFieldMetaModelList(string viewName, string connectionString, Action<string, Color> writeConsole)
        {
            // A view is read with the same column-metadata query used for tables.
            List<FieldMetaModel> fieldMetaModelList = GetTableFieldMetaList(viewName, connectionString);

            // writeConsole is only invoked while a debugger is attached and the list is not empty;
            // otherwise the list is returned without any output.
            if (Debugger.IsAttached)
            {
                foreach (var item in fieldMetaModelList)
                {
                    writeConsole("<<< HK(" + item.HKeys + ") " + item.Column_Chinese_Name + ") : >>>", Color.Yellow);
                }
            }

            return fieldMetaModelList;
        }
        #endregion 

        #endregion

        #region 视图区 

        #region GetViewList 获取所有的视图列表
        /// <summary>
        /// 获取所有的视图列表
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public static List<string> GetViewList(string connectionString)
        {
            List<string> viewList = new List<string>();

            // xtype 'V' selects views; names are returned without schema.
            string sql = @"select name from sysobjects o where xtype = 'V'";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                viewList.Add(row["name"].ToString());
            }

            return viewList;
        }
        #endregion

        #region GetViewDefineDct 获取所有视图的定义
        public static JObject GetViewDefineDct(string connectionString)
        {
            // sys.sql_modules holds the full definition text, unlike the 4000-character
            // ROUTINE_DEFINITION used for routines; the join keeps only objects whose type is 'V'.
            string sql = @"SELECT name, definition FROM sys.sql_modules AS m JOIN sys.all_objects AS o ON m.object_id=o.object_id AND type='V';";

            DataTable dt = SqlServerHelper.GetDataTable(sql, connectionString);
            DataRowCollection drc = dt.Rows;
            JObject jobj = new JObject();
            foreach (DataRow row in drc)
            {
                string name = row["name"].ToString();
                string definition = row["definition"].ToString();

                // Keyed by view name only, so two views with the same name in different schemas
                // leave only the one read last.
                jobj[name] = definition;
            }

            return jobj;
        }
        #endregion

        #endregion 

        #region 数据库

        #region 获取数据所有的列表
        /// <summary>
        /// 获取数据所有的列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetDataBaseList(string connectionString)
        {
            List<string> dbList = new List<string>();

            // 取出所有数据库名称
            const string query = "EXECUTE sp_databases";
           

            IDataReader myReader = null;

            try
            {
                var cmdText = query;

                myReader = SqlServerHelper.ExecuteReader(connectionString, CommandType.Text, cmdText);

                while (myReader.Read())
                {
                    dbList.Add(myReader["database_name"].ToString());
                }
            }
            finally
            {
                // Runs in finally, so the reader is closed whether the read loop completes or
                // throws.
                if (myReader != null)
                    myReader.Close();
            }

            return dbList;
        }
        #endregion

        #endregion 

        internal static bool CreateMock()
        {
            return true;
        }

        internal static SqlServerMetaHelper ViewMock()
        {
            return null;
        }

        internal static object LogoutMock(int position)
        {
            return null;
        }

        internal static object ListMock(object first, object second)
        {
            return null;
        }

        internal static object DisableMock(object value)
        {
            return null;
        }

        internal static void RunMock()
        {

        }

        internal static void RegisterMock()
        {

        }

        internal static void RevertMock()
        {

        }

        internal static void LoginSingleton()
        {

        }
    }
}
