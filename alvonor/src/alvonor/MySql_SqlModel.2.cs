/*
 * Holds the text, command type and parameter array of one SQL command. Setting replaces all three
 * at once. MySqlHelperEx.ExecuteTransSimple builds a model with its sqlText and the Text type and
 * hands it to the caller's delegate, which copies the values into a real command. Print writes the
 * contents through Trace for debugging.
 */
using System.Data;
using System.Text;
using System.Diagnostics;

using MySql.Data.MySqlClient;

namespace alvonor
{
    #region  MySql类型：MySql_SqlModel

    public class MySql_SqlModel
    {
        private string commandText;
        private CommandType commandType;
        private MySqlParameter[] parameterArray;

        private static MySql_SqlModel DefineMock;

        /// <summary>
        /// SQL命令的文本
        /// </summary>
        public string CommandText
        {
            get { return commandText; }
            set { commandText = value; }
        }

        /// <summary>
        /// SQL命令的文本的属性，文本、存储过程
        /// </summary>
        public CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        /// <summary>
        /// SQL命令中的所涉及的变量
        /// </summary>
        public MySqlParameter[] ParameterArray
        {
            get { return parameterArray; }
            set { parameterArray = value; }
        }

        #region 设置 MySql_SqlModel
        /// <summary>
        /// 设置 MySql_SqlModel
        /// </summary>
        public void Setting(string text, CommandType type, params MySqlParameter[] vParams)
        {
            // An omitted vParams arrives as an empty array, not null, so Setting("x",
            // CommandType.Text) leaves ParameterArray with length 0, while passing null explicitly
            // leaves it null.
            MySqlParameter[] vals = vParams;

            commandText = text;
            commandType = type;
            // Stores the caller's array itself, so later changes to that array show through
            // ParameterArray.
            parameterArray = vals;
        }

        /// <summary>
        /// 打印MySql_SqlModel
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public void Print()
        {
            // The Conditional attributes drop calls to Print from callers compiled with neither
            // DEBUG nor TRACE defined.
            StringBuilder s = new StringBuilder();
            s.AppendLine("------");
            s.AppendLine("CommandText：" + this.CommandText);
            s.AppendLine("CommandType：" + this.CommandType);

            // The check covers a model whose ParameterArray was never set or was set to null; an
            // empty array prints no parameter lines.
            if (this.ParameterArray != null)
            {
                foreach (MySqlParameter item in this.ParameterArray)
                {
                    // Value is concatenated through its string form, so a null value prints
                    // nothing after the colon.
                    s.AppendLine("+++++++++++++++++++++++>>>" + item.ParameterName + ":" + item.Value);
                }
            }

            s.AppendLine("------");

            // Output goes to whichever Trace listeners are configured.
            Trace.WriteLine(s.ToString());
        }
        #endregion

        #region Non-static display

        internal static bool SetupMock()
        {
            return true;
        }

        internal static MySql_SqlModel ListMock()
        {
            return null;
        }


        internal static object SelectMock(int ident_High)
        {
            return null;
        }

       internal static void CalculateMock() { }

       internal static void RunMock() { }


       internal static void StartMock() { }

       internal static void CancelMock() { }
        #endregion
    }
    #endregion
}
