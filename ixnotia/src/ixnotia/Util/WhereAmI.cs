/*
 * Holds an environment check and comparator helpers whose bodies either return fixed values or do
 * nothing, so no member reads or changes any state.
 */
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class WhereAmI
    {
        internal static WhereAmI DeleteComparator;

        /// <summary>
        /// Determine if the code is running in a coding interview testing environment such as Hackerrank's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsCodingTestEnv()
        {
            // The result is a constant true, because nothing about the process or machine is
            // examined, so callers always see true.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WhereAmI()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CancelComparator(int config_offset)
        {
            // Returns null whatever config_offset is, and ComputeComparator also returns null, so
            // callers must handle a null result.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InstantiateComparator(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ResetComparator()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WhereAmI ComputeComparator()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushComparator()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisableComparator()
        {
        }
    }
}
