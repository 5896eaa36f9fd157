/*
 * AppUtils.Run builds a new FrmMain. Before the first use of the class, the static constructor
 * calls UtilsConfigStrategy.PublishProperty and then InstantiateVal. Each non-void internal helper
 * returns a fixed null or true, whatever arguments it gets.
 */
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;

namespace app
{
    /// <summary>
    /// Static helpers; the static constructor runs before the first call to Run.
    /// </summary>
    public class AppUtils
    {
        /// <summary>
        /// Never assigned in this class, so it keeps its default of null.
        /// </summary>
        private static AppUtils VisitVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Run()
        {
            // The new form is neither stored nor returned, so Run gives the caller nothing to
            // reach it by.
            new FrmMain();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppUtils()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppUtils()
        {
            // Ordering matches the other static classes: PublishProperty first, then the class's
            // own setup.
            UtilsConfigStrategy.PublishProperty();
            InstantiateVal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CollectVal(int i_Low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AssetVal()
        {
            return null;
        }

        /// <summary>
        /// Returns true for any pair, including two nulls or the same object twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DestroyVal(object left, object right)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FlushVal(object value)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectVal()
        {
            return true;
        }

        /// <summary>
        /// Returns null rather than an instance, so callers must check before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppUtils InvokeVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForgotVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogoutVal()
        {
        }

        /// <summary>
        /// Empty, so PublishProperty is the only setup step in the static constructor that does
        /// work here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateVal()
        {
        }
    }
}
