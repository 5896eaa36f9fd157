/*
 * Carries one SQL command as text, command type and SQLite parameters, and turns it into a
 * SQLiteCommand on demand. Setting or the three properties fill the fields. Print writes them to
 * the console in DEBUG or TRACE builds, and ToMethod builds a fresh command from whatever the
 * fields hold at that moment. No check ties the fields together, so text, type and parameters can
 * each change between calls.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Runtime.CompilerServices;

namespace alvonor
{
        /// <summary>
    /// 容纳sql命令
    /// </summary>
    public class SQLite_SqlModel
    {
        string _CommandText;                                    //sql命令
        CommandType _CommandType;           //sql命令的种类
        SQLiteParameter[] _ParmArray;   //sql命令参数          
        internal static SQLite_SqlModel ViewSingleton;


        /// <summary>
        /// params passes a caller's array through by reference, so later edits to that array show
        /// up here. A call with no parameters stores an empty array, while an explicit null stores
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Setting(string text, CommandType type, params SQLiteParameter[] vParams)
        {
            _CommandText = text;
            _CommandType = type;
            _ParmArray = vParams;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("DEBUG")][System.Diagnostics.Conditional("TRACE")]
        public void Print()
        {
            Console.WriteLine("Setting:" + this._CommandText + "->" + this._CommandType.ToString());
            Console.WriteLine("Parameter:");
            foreach (SQLiteParameter item in _ParmArray)
            {
                Console.WriteLine("{0}[type={2}]=\"{1}\"", item.ParameterName, item.Value, item.DbType);
            }
        }

        public string CommandText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CommandText;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CommandText = value;
            }
        }
        public CommandType CommandType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._CommandType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._CommandType = value;
            }
        }
        public SQLiteParameter[] ParameterArray
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._ParmArray;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._ParmArray = value;
            }
        }


        /// <summary>
        /// 转为可执行的命令
        /// </summary>
        public SQLiteCommand ToMethod()
        {
            // The command is created without a connection, so the caller must assign one before
            // executing it. Each call returns a new command that holds the same parameter objects.
            var cmd = new SQLiteCommand(this._CommandText) { CommandType = this._CommandType };
            if (this._ParmArray != null) cmd.Parameters.AddRange(this._ParmArray);
            return cmd;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool LogoutSingleton()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SQLite_SqlModel ListSingleton()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DisableSingleton(int position_var1)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunSingleton()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterSingleton()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RevertSingleton()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoginSerializer()
        {
        }
    }
}
