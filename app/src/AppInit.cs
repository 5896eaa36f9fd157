/*
 * Init passes a limit of 3 to ConnectReg, which hands it to CheckVal and returns CheckVal's
 * boolean. The static constructor calls UtilsConfigStrategy.PublishProperty and then ResetProperty
 * once, before the first static call such as Init.
 */
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;

namespace app
{
    public class AppInit
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init() 
        {
            // The result of ConnectReg is dropped, so Init gives its caller no sign of success or
            // failure.
            ConnectReg(3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ConnectReg(int max_spec)
        {
            // CheckVal ignores max_spec and returns true, so this returns true for any argument,
            // zero or negative included.
            return CheckVal(max_spec);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppInit()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppInit()
        {
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
            return;
        }

        internal static AppInit ExcludeVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object MoveVal(int i_Low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckVal(int max_spec)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConnectVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppInit TestVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertVal()
        {
        }
    }
}
