/*
 * Carries one command for the list overload of MySqlHelperEx.ExecuteTrans: its text, optional
 * parameters, and whether the text names a stored procedure.
 */
using MySql.Data.MySqlClient;

namespace alvonor
{
    #region  MySql类型： MySql_CommandInfo

    public class MySql_CommandInfo
    {
        public string CommandText;
        /// <summary>
        /// May stay null, as it does with the first two constructors, and PrepareCommand then adds
        /// no parameters.
        /// </summary>
        public MySqlParameter[] Paras;
        /// <summary>
        /// When true, ExecuteTrans runs CommandText as a procedure name using
        /// CommandType.StoredProcedure.
        /// </summary>
        public bool IsProc = false;

        #region  构造函数 MySql_CommandInfo

        /// <summary>
        /// 构造函数 MySql_CommandInfo
        /// </summary>
        public MySql_CommandInfo()
        {

        }

        /// <summary>
        /// 构造函数 MySql_CommandInfo
        /// </summary>
        public MySql_CommandInfo(string commandText, bool isProc)
        {
            // Paras stays null with this constructor.
            CommandText = commandText;
            IsProc = isProc;
        }

        /// <summary>
        /// 构造函数 MySql_CommandInfo
        /// </summary>
        public MySql_CommandInfo(string commandText, bool isProc, MySqlParameter[] paras)
        {
            CommandText = commandText;
            IsProc = isProc;
            Paras = paras;
        }

       internal static MySql_CommandInfo LoginMock;
        #endregion

        #region Empty ===> Class evils

        internal static void RegisterMock()
        {

        }

        internal static bool AddMock()
        {
            return true;
        }

        internal static MySql_CommandInfo RestartMock()
        {
            return null;
        }

        internal static void CloneMock() { }

        internal static void CollectMock() { }

        internal static void StopMock() { }
        #endregion
    }

    #endregion
}
