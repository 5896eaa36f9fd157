/*
 * JsonEventArgs wraps the JObject passed at construction and returns it through JsonData. Because
 * it holds the reference rather than a copy, later edits to that JObject show through the event
 * args. The static constructor runs two RecordRequestMapper steps, then ForgotWatcher, then
 * StubRequestExpression.CallOrder, once before first use.
 */
namespace dalmetia
{
    using Newtonsoft.Json.Linq;
    using System.Runtime.CompilerServices;
    using dalmetia.Expressions;
    using dalmetia.Mappers;

    public class JsonEventArgs
    {
        /// <summary>
        /// Set only in the constructor. A null argument is stored as is, and JsonData then returns
        /// null.
        /// </summary>
        private readonly JObject m_ExceptionRecord;
        /// <summary>
        /// Internal static, so all instances share it, and it stays null until something assigns
        /// it.
        /// </summary>
        internal static JsonEventArgs PostWatcher;
        
        public JsonEventArgs(JObject value)
        {
            this.m_ExceptionRecord = value;
        }

        public JObject JsonData =>
            this.m_ExceptionRecord;

        static JsonEventArgs()
        {
            RecordRequestMapper.RestartConfiguration();
            RecordRequestMapper.CompareConfiguration();
            ForgotWatcher();
            StubRequestExpression.CallOrder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForgotWatcher()
        {
        }

        internal static void CustomizeWatcher()
        {
        }

        internal static bool ExcludeWatcher() => 
            true;

        internal static JsonEventArgs ManageWatcher()
        {
            return null;
        }
    }
}
