/*
 * Holds one process-wide Product2024Model in a static field behind the ProductObj property, so
 * every reader sees whatever the last setter stored. The static constructor calls
 * UtilsConfigStrategy.PublishProperty and then ResetProperty once, before the first static access.
 */
using Cross.Models;
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;

namespace app
{
    public class GlobalData
    {
        private static Product2024Model _productObj;
        internal static GlobalData EnableVal;

        public static Product2024Model ProductObj
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is null until some code assigns ProductObj.
                return _productObj;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is stored without locking, so when threads write at the same time the
                // last write wins.
                _productObj = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GlobalData()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GlobalData()
        {
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReflectVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InitVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GlobalData QueryVal()
        {
            return null;
        }
    }
}
