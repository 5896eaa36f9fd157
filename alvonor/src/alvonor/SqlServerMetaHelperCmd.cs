/*
 * Reads the same kinds of SQL Server catalog data as SqlServerMetaHelper, but works from an
 * IDbCommand the caller has already built instead of a connection string. The list methods execute
 * the command they are given and read a fixed column from its result, so the caller picks the
 * query and must return ROUTINE_NAME and ROUTINE_TYPE for functions, or name for tables and
 * procedures. The definition-text methods first run the caller's command to confirm the name
 * exists, then build a second command on the same connection to read INFORMATION_SCHEMA.ROUTINES.
 * GetDataTable copies a reader's column schema and rows into a DataTable for the table and
 * procedure lists.
 */
using alvonor.Common;
using alvonor.Common.Model;
using System;
using System.Collections.Generic;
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
    /// 基于命令行进行查询的方式
    /// sqlserver 运行 sql 的方式
    /// 
    /// </summary>
    public class SqlServerMetaHelperCmd
    {
        internal static SqlServerMetaHelperCmd StopMock;

        #region 函数区

        #region GetFuncList 获取函数列表
        /// <summary>
        /// 获取函数列表 
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static List<string> GetFuncList(System.Data.IDbCommand command)
        {
            List<string> funcList = new List<string>();

            /*
                跟下列信息的区别
                
                System_Function ，比如 sUser_Name 是系统函数，用于返回用户的名称 
                Table_Valued_Function
             
             */

            // 更换方式 ， 直接调用sql的方式是不稳定的 
            // 实在不行可以分段执行 

            DataTable dt = SqlServerManageCommandHelper.GetDataTable(command);

            DataRowCollection drc = dt.Rows;
            string routineName = null;
            string routineType = null;
            foreach (DataRow row in drc)
            {
                routineName = row["ROUTINE_NAME"].ToString();
                routineType = row["ROUTINE_TYPE"].ToString();

                funcList.Add(routineName);
            }

            return funcList;
        }
        #endregion

        #region GetFuncDefineText 获取内容 
        public static string GetFuncDefineText(IDbCommand command, string funcName)
        {
            // The command passed in must be a function-list query, because GetFuncList executes it
            // to check the name before the definition is read.
            string funcContent = "";

            // 第一步 获取对应的函数的名称 
            List<string> funcNameList = GetFuncList(command);

            // 第二步 判断是否存在这个函数 
            if (!funcNameList.Contains(funcName)) return "";

            // 第三步 判断到底是哪一个函数
            // 并获取其定义部分
            var sql = string.Format(@"SELECT * FROM INFORMATION_SCHEMA.ROUTINES Where (ROUTINE_TYPE = 'FUNCTION') AND (ROUTINE_NAME = '{0}')", funcName.Replace("'", "''"));
            // The second command is built on command.Connection, so that connection must still be
            // usable after the first query has run.
            var cmd = SqlServerManageCommandHelper.BuildCommand(sql, command.Connection);
            DataTable dt = SqlServerManageCommandHelper.GetDataTable(cmd);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                // Only the first row is taken; the definition is limited to the first 4000
                // characters of the function body.
                funcContent = row["ROUTINE_DEFINITION"].ToString();
                break;
            }

            return funcContent;
        }
        #endregion

        #region 判断数据中是否存在指定的存储函数
        public static bool ExistFuncName(IDbCommand command, string funcName)
        {
            // Executes the caller's command again on every call and compares names exactly,
            // including letter case.
            return GetFuncList(command).Contains(funcName);
        }
        #endregion

        #region GetFuncTextMd5Id 函数文本的 md5 编码 (目前我主要用于做文件名) 
        public static string GetFuncTextMd5Id(IDbCommand command, string funcName)
        {
            // A name that is not found gives an empty text, so its id matches that of any empty
            // definition.
            string funcText = GetFuncDefineText(command, funcName);

            string res = FileHelper.GetMD5ByString(funcText);

            return res;
        }
        #endregion 
        #endregion

        #region 存储过程区

        #region 表格区

        #region 获取数据库中所有的表名称 
        public static List<string> GetTableList(IDbCommand command)
        {
            List<string> tableList = new List<string>();

            // 命令
            DataTable dt = GetDataTable(command);

            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                tableList.Add(row["name"].ToString());
            }

            return tableList;
        }
        #endregion

        #region GetProcedureList 获取存储过程列表
        /// <summary>
        /// 获取存储过程列表
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static List<string> GetProcedureList(IDbCommand command)
        {
            List<string> procList = new List<string>();

            // Expects a command that returns procedure names in a name column, such as select name
            // from sysobjects where xtype='P'.
            DataTable dt = GetDataTable(command);

            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                procList.Add(row["name"].ToString());
            }

            return procList;
        }
        #endregion



        #region 辅助函数 补齐一些预设的配置需求
        public static DataTable GetDataTable(IDbCommand command)
        {
            // The value returned by ExecuteScalar is used as an IDataReader; any other kind of
            // object makes the cast below throw InvalidCastException.
            object obj = SqlServerManageCommandHelper.ExecuteScalar(command);

            DataTable dt = new DataTable();

            // The schema table has one row per result column in ordinal order, and each becomes a
            // DataColumn with the same name and read-only flag.
            DataTable columnSchema = ((IDataReader)obj).GetSchemaTable();

            foreach (DataRow row in columnSchema.Rows)
            {
                string columnName = Convert.ToString(row["ColumnName"]);
                DataColumn column = new DataColumn();
                column.ColumnName = columnName;
                column.ReadOnly = (bool)row["IsReadOnly"];
                // The columns are given no DataType, so they keep DataColumn's default string
                // type; a result with two columns of the same name makes Add throw
                // DuplicateNameException.
                dt.Columns.Add(column);
            }

            while (((IDataReader)obj).Read())
            {
                DataRow dataRow = dt.NewRow();
                // Values are copied by ordinal, which lines up with the columns because both
                // follow the schema row order.
                for (int i = 0; i < columnSchema.Rows.Count; i++)
                {
                    dataRow[i] = ((IDataReader)obj)[i];
                }
                dt.Rows.Add(dataRow);
            }

            return dt;
        }
        #endregion 


        #region 判断数据中是否存在指定的表格
        public static bool ExistTableName(IDbCommand command, string tableName)
        {

            // Runs the caller's table-list command on each call; the match is exact and
            // case-sensitive.
            return GetTableList(command).Contains(tableName);
        }
        #endregion

        #region 判断数据中是否存在指定的Procedure
        public static bool ExistProcedureName(IDbCommand command, string procName)
        {

            // Runs the caller's procedure-list command on each call; the match is exact and
            // case-sensitive.
            return GetProcedureList(command).Contains(procName);
        }
        #endregion

        #region 获取指定的存储过程的文本 
        /// <summary>
        /// 获取指定的存储过程的文本
        /// </summary>
        /// <param name="procName"></param>
        /// <returns></returns>
        public static string GetProcedureDefineText(IDbCommand command, string procName)
        {
            // The command must list procedure names in a name column, since GetProcedureList
            // executes it; the definition is then read with a new command on the same connection.
            string procContent = "";

            // 第一步 获取对应的存储过程的名称 
            List<string> procNameList = GetProcedureList(command);

            // 第二步 判断是否存在这个存储过程 
            if (!procNameList.Contains(procName)) return "";

            // 第三步 判断到底是哪一个存储过程
            // 并获取其定义部分
            var sql = string.Format(@"SELECT * FROM INFORMATION_SCHEMA.ROUTINES Where (ROUTINE_TYPE = 'PROCEDURE') AND (ROUTINE_NAME = '{0}')", procName.Replace("'", "''"));
            var cmd = SqlServerManageCommandHelper.BuildCommand(sql, command.Connection);

            DataTable dt = SqlServerManageCommandHelper.GetDataTable(cmd);
            DataRowCollection drc = dt.Rows;
            foreach (DataRow row in drc)
            {
                // Only the first row is used, and ROUTINE_DEFINITION carries at most 4000
                // characters of the procedure body.
                procContent = row["ROUTINE_DEFINITION"].ToString();
                break;
            }

            return procContent;
        }
        #endregion

        #region 存储过程文本的 md5 id ，可以进行文本比较
        public static string GetProcdureTextMd5Id(IDbCommand command, string procName)
        {
            // The hash covers only the returned text, so a missing procedure and an empty body
            // give the same id.
            string procText = GetProcedureDefineText(command, procName);

            string res = FileHelper.GetMD5ByString(procText);

            return res;
        }
        #endregion 
        #endregion

        #endregion 

        #region 假设 

        #region AssetMock

        internal static bool AssetMock(object first, object second)
        {
            return true;
        }

        #endregion

        #region InvokeMock
        internal static object InvokeMock(int position)
        {
            return null;
        }
        #endregion

        #region MoveMock
        internal static bool MoveMock()
        {
            return true;
        }

        #endregion

        #region PushMock
        internal static SqlServerMetaHelperCmd PushMock()
        {
            return null;
        }
        #endregion

        #region ManageMock
        internal static object ManageMock(object first, object second)
        {
            return null;
        }
        #endregion

        #region ReadMock
        internal static bool ReadMock(object first, object second)
        {
            return true;
        }
        #endregion 

        
        internal static void CallMock()
        {

        }

        internal static void InstantiateMock()
        {

        }

        internal static void MapMock()
        {

        }

        internal static object StartMock(object value)
        {
            return null;
        }

        internal static object GetMock(object first, object second)
        {
            return null;
        }
        #endregion
    }
}
