/*
 * Declares ThreadWaiting, whose public WaitMs takes a duration in int_MicroSecond plus optional
 * enabled, force and interval flags, with interval defaulting to 500. The static constructor runs
 * RestartConfiguration, FlushManager, SelectManager and AssetManager, in that order, before first
 * use.
 */
using dalmetia.Expressions;
using dalmetia.Mappers;
using static dalmetia.qApp;

namespace dalmetia
{
    /// <summary>
    /// Creates the non lock sleep.
    /// </summary>
    public class ThreadWaiting
    {
        /// <summary>
        /// Nothing in this file assigns _ins.
        /// </summary>
        private static ThreadWaiting _ins;


        static ThreadWaiting()
        {
            RecordRequestMapper.RestartConfiguration();
            FlushManager();
            SelectManager();
            AssetManager();
        }


        /// <summary>
        /// Creates the non lock sleep.
        /// </summary>
        /// <param name="int_MicroSecond">微秒</param>
        public static void WaitMs(int int_MicroSecond, bool enabled = true, bool force = false, int interval = 500)
        {
        }


        internal static object LogoutManager(int id) => null;
        /// <summary>
        /// Nothing in this class calls TestManager, and it returns true.
        /// </summary>
        internal static bool TestManager() { return true; }
        internal static ThreadWaiting PopManager() => null;
        internal static void SelectManager() { }
        internal static void RestartManager() { }
        internal static void FlushManager() { }
        internal static void AssetManager() { }


    }

}
