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

        /// <summary>
        /// Runs once, before the first use of the type.
        /// </summary>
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
            int index_sq = 1;
            // Each index is the script's 1-based position in the input, given before blank lines
            // are removed, so log indexes match the caller's list.
            foreach (var line in scripts)
            {
                // A null entry in scripts throws NullReferenceException on Trim here.
                list.Add(new SqlModel() { Index = index_sq, Sql = line.Trim() });
                ++index_sq;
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
                string remoteString = item.Sql.Trim();
                string upini = remoteString.ToUpper();
                // "GO" is a client batch separator and not valid T-SQL, and USE would change the
                // database inside the transaction, so both are dropped.
                return upini == "GO" || upini.StartsWith("USE ");
            });

            var _bridge = new List<string>();//日志
            var _visitor = new List<string>();//错误日志
            var _reponse = new List<string>();
            // Each message goes to three lists at once, so the run log and the error log hold the
            // same text.
            Action<string> _thread = strInfo =>
            {
                _bridge.Add(strInfo);
                _visitor.Add(strInfo);
                _reponse.Add(strInfo);
            };

            //****** 执行一组基于事务的更新Sql语句;
            var is_success = alvonor.SqlHelper.ExecuteSqlInTransaction(connectionString, list,
                _thread,
                (cmd, sqlModel) =>
                {
                    // Callback for each statement; it logs the command text, the statement index
                    // and the current time.
                    if (cmd != null)
                    {
                        string occupied = cmd.CommandText;
                        occupied = String.IsNullOrEmpty(occupied) ? string.Empty : occupied;
                        _thread("执行成功" + occupied);
                    }

                    if (sqlModel != null)
                        _thread("     StatementIndex:" + sqlModel.Index);

                    if (cmd != null)
                        _thread(" BeginExeSqlTime:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                });

            if (is_success)
            {
                // On success the messages are appended to the caller's list; a null executeLog is
                // skipped.
                if (executeLog != null)
                    executeLog.AddRange(_bridge);

            }
            else
            {
                // On failure errorLog is replaced with a new list, not added to, so the caller's
                // earlier entries are not in it.
                errorLog = _visitor;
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
