/*
 * Holds a last-operation string behind a protected constructor, with static fields laid out for
 * one shared instance and a lock object. As written, GetRef, GetLastOper, GetEntry and GetCurrent
 * return null, SaveLstOper stores nothing, and IsAvailable returns true.
 */
using System.Runtime.CompilerServices;

namespace app
{
    public class LastOper
    {
        // Fields
        private static LastOper _instance = null;
        private static object syncRoot = new object();
        private string m_lastOper;
        private static LastOper s_current;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LastOper()
        {
        }

        /// <summary>
        /// Returns null and never _instance, so callers must check the result before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static LastOper GetRef()
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetLastOper()
        {
            return null;
        }

        /// <summary>
        /// Leaves m_lastOper unchanged and ignores its argument, so GetLastOper still returns null
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveLstOper(string lastOper)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetState()
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearState()
        {
        }
        /// <summary>
        /// Returns null for every index, negative ones included.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEntry(int index)
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static LastOper GetCurrent()
        {
            return null;
        }
    }
}
