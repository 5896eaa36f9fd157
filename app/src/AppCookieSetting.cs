/*
 * GetRef hands out AppCookieSetting objects, building a new one on every call instead of caching
 * one in m_Reg. SaveCookies reports whether a file exists at the path held in expression.
 * GetPageKey returns a fresh empty JObject whatever key it gets. The static constructor runs
 * UtilsConfigStrategy.PublishProperty, RemoveVal, ResolveVal and then
 * ValueExpressionState.AwakeInfo, in that order, once before first use.
 */
using app.States;
using ExcelCmpApp.Strategies;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Runtime.CompilerServices;

namespace app
{
    public class AppCookieSetting
    {
        private static AppCookieSetting m_Reg;
        private JObject m_Task;
        private string expression;
        internal static AppCookieSetting PopVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected AppCookieSetting()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static AppCookieSetting GetRef()
        {
            // Each call yields a separate instance, so callers never share m_Task or expression.
            return new AppCookieSetting();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool InstantiateReg()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveCookies()
        {
            // Nothing in this class sets expression, so on a new instance it is null; File.Exists
            // returns false for null instead of throwing, and this method only checks for the file
            // and writes nothing.
            return File.Exists(this.expression);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Newtonsoft.Json.Linq.JObject GetPageKey(string key)
        {
            // key is not read, and a new empty object comes back each time, so edits a caller
            // makes are not seen by later calls.
            return new JObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppCookieSetting()
        {
            UtilsConfigStrategy.PublishProperty();
            RemoveVal();
            ResolveVal();
            ValueExpressionState.AwakeInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InterruptVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SetVal(int i_Low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppCookieSetting SortVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveVal()
        {
        }
    }
}
