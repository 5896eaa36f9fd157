/*
 * Carries the text, command type and parameters of one MySQL command. The builders in
 * MySql_CreateSql fill it with object initialisers, and Setting fills all three values in a single
 * call. Print writes them to the test log.
 */
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using MySql.Data.MySqlClient;
using alvonor.Workers;
using alvonor.Util;

using alvonor.Pool;
using alvonor.OrderedResource;
using alvonor.Resource;

namespace alvonor
{
    //sql语句模型
    public class MySql_SqlModel
    {
        private string m_Listener;

        public string CommandText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get; [MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        private System.Data.CommandType m_Issuer;
        public System.Data.CommandType CommandType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
			get; [MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        private MySqlParameter[] parameter;
        public MySqlParameter[] ParameterArray
        {

            [MethodImpl(MethodImplOptions.NoInlining)]
			get; [MethodImpl(MethodImplOptions.NoInlining)]
			set;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Setting(string res,
            System.Data.CommandType pol,
            params MySqlParameter[] vParams)
        {
            this.CommandText = res;
            this.CommandType = pol;
            this.ParameterArray = vParams;
        }

        /// <summary>
        /// The Conditional attributes remove calls to Print from builds that define neither DEBUG
        /// nor TRACE.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void Print()
        {
            StringBuilder sb = new StringBuilder();
            // ParameterArray must not be null here, because foreach over a null array throws
            // NullReferenceException.
            foreach (MySqlParameter parameter in ParameterArray)
            {
                // Each parameter gets one line with its name, value and MySqlDbType. The text and
                // command type follow on a single line with no separator between them.
                sb.AppendLine("参数名:" + parameter.ParameterName + " 参数值:" + parameter.Value + " 参数类型:" + parameter.MySqlDbType);
            }
            sb.Append("执行语句:" + CommandText);
            sb.Append("执行类型:" + CommandType);
            Log4NetHelper.WriteTest(this, "SQL 执行数据", sb.ToString());
        }
    }
}
