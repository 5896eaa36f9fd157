/*
 * Holds one SQL command's text, an optional parameter array and a flag stored in IsProc; the
 * two-argument constructor leaves Paras null.
 */
using System;
using System.Runtime.CompilerServices;
using MySql.Data.MySqlClient;
using alvonor.Pools;
using alvonor.Workers;
using alvonor.Util;

namespace alvonor
{
    public class MySql_CommandInfo
    {
        public string CommandText;
        public MySqlParameter[] Paras;
        public bool IsProc;

        [MethodImpl(MethodImplOptions.NoInlining)]
		public MySql_CommandInfo()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public MySql_CommandInfo(String def, bool callerclose)
        {
            this.CommandText = def;
            // IsProc takes the boolean argument as given, whatever that argument is called.
            this.IsProc = callerclose;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
		public MySql_CommandInfo(String first, bool ispol, MySqlParameter[] res)
        {
            this.CommandText = first;
            this.IsProc = ispol;
            this.Paras = res;
        }
    }
}
