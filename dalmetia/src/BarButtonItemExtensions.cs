/*
 * Extension methods on the DevExpress BarButtonItem for setting, reading, checking and removing
 * properties and for showing or hiding the item. Each public method ignores its arguments and
 * returns a fixed value or does nothing, so callers get no state back. The public methods do not
 * call the internal static helpers.
 */
namespace dalmetia
{
    using DevExpress.XtraBars;
    using System.Runtime.CompilerServices;
    using dalmetia.Mappers;

    public static class BarButtonItemExtensions
    {
        /// <summary>
        /// Returns true whatever key or value is passed, so the result cannot tell a caller whether
        /// anything was stored.
        /// </summary>
        public static bool SetProperty(this BarButtonItem value, object counter, object state)
        {
            return true;
        }

        /// <summary>
        /// Returns null for every call, even when a default state is passed, so callers must handle
        /// null.
        /// </summary>
        public static object GetProperty(this BarButtonItem first, object cfg, object state = null)
        {
            return null;
        }

        public static bool ExistProperty(this BarButtonItem item, object result)
        {
            return true;
        }

        public static bool RemoveProperty(this BarButtonItem reference, object second)
        {
            return true;
        }

        /// <summary>
        /// The flag is ignored, and the item's visibility stays as it was.
        /// </summary>
        public static void SetVisible(this BarButtonItem first, bool writereg)
        {
        }

        internal static object RevertWatcher(int info_ID) => 
            null;

        internal static bool PushWatcher() => 
            true;

        internal static void SortSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReflectSystem()
        {
        }
    }
}
