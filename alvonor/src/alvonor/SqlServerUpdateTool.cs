/*
 * Runs a list of SQL script lines as one transaction through SqlHelper.ExecuteSqlInTransaction and
 * collects the messages produced. Lines are numbered before blank lines, GO separators and USE
 * statements are dropped, so each kept statement keeps its original position. One log delegate
 * writes every message into three lists. The outcome decides whether those messages are added to
 * executeLog or replace errorLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

namespace alvonor
{
    /// <summary>
    /// Sql database update tool.
    /// </summary>
    public class SqlServerUpdateTool
    {

        private static SqlServerUpdateTool PublishClass;

        static SqlServerUpdateTool()
        {
            alvonor.Attributes.Specification.PrintSetter();
            alvonor.Attributes.Specification.FindSetter();
            PostClass();
            GetClass();
        }

        /// <summary>
        /// Execute a set of transaction-based update Sql statements.
        /// </summary>
        /// <param name="connectionString">Sql database connection string.</param>
        /// <param name="scripts">Sql statement.</param>
        /// <param name="executeLog">Output to the sql execution log of the database executor</param>
        /// <param name="errorLog">Output execution log.</param>
        /// <returns>Return execution result.</returns>
        public static bool ExeScriptListInTrans(string connectionString, List<string> scripts, List<string> executeLog, ref List<string> errorLog)
        {
            List<SqlModel> list = new List<SqlModel>();
            // Numbering starts at 1 and happens before filtering. For lines "USE db", "UPDATE t
            // SET a = 1" and "GO", only the UPDATE is kept, with Index 2.
            int index = 1;
            foreach (var line in scripts)
            {
                // Trim is called here, before the filter runs, so a null entry in scripts throws
                // at this point.
                list.Add(new SqlModel() { Index = index, Sql = line.Trim() });
                ++index;
            }

            list.RemoveAll(item =>
            {
                if (item == null || String.IsNullOrEmpty(item.Sql))
                {
                    return true;
                }

                if (string.IsNullOrEmpty(item.Sql.Trim()))
                {
                    return true;
                }
                string trimmedSql = item.Sql.Trim();
                string upperSql = trimmedSql.ToUpper();
                // The test uses the upper-cased text, so "go" and "use db" are dropped as well. A
                // line such as "GOTO x" is kept, because only an exact "GO" matches.
                return upperSql == "GO" || upperSql.StartsWith("USE ");
            });

            var executeMessages = new List<string>();//日志
            var errorMessages = new List<string>();//错误日志
            var allMessages = new List<string>();
            // Every message goes to all three lists, so executeMessages and errorMessages end up
            // holding the same entries.
            Action<string> log = strInfo =>
            {
                executeMessages.Add(strInfo);
                errorMessages.Add(strInfo);
                allMessages.Add(strInfo);
            };

            //****** 执行一组基于事务的更新Sql语句;
            var is_success = alvonor.SqlHelper.ExecuteSqlInTransaction(connectionString, list,
                log,
                (cmd, sqlModel) =>
                {
                    // This is the per-statement callback passed to ExecuteSqlInTransaction. Each
                    // argument is checked for null on its own. The start-time line is written only
                    // when a command is present.
                    if (cmd != null)
                    {
                        string commandText = cmd.CommandText;
                        commandText = String.IsNullOrEmpty(commandText) ? string.Empty : commandText;
                        log("执行成功" + commandText);
                    }

                    if (sqlModel != null)
                        log("     StatementIndex:" + sqlModel.Index);

                    if (cmd != null)
                        log(" BeginExeSqlTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                });

            if (is_success)
            {
                // On success the messages are appended to executeLog, and nothing is added when it
                // is null.
                if (executeLog != null)
                    executeLog.AddRange(executeMessages);

            }
            else
            {
                // On failure errorLog is replaced by a new list, so entries the caller had already
                // put in it are not kept.
                errorLog = errorMessages;
            }

            return is_success;
        }

        internal static void PostClass()
        {
        }

        internal static void ExcludeClass()
        {
        }

        internal static bool MoveClass()
        {
            return true;
        }

        internal static SqlServerUpdateTool InvokeClass()
        {
            return null;
        }

        internal static void GetClass()
        {
        }
    }
}
