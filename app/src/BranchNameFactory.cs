/*
 * Defines four edition names as Chinese text: trial (试用版), junior (初级版), intermediate (中级版) and
 * senior (高级版). The static constructor calls UtilsConfigStrategy.PublishProperty and then
 * ResetProperty once, before first non-const use.
 */
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;

namespace app
{
    public class BranchNameFactory
    {

        /// <summary>
        /// As consts these texts are compiled into each caller, so changing one needs those callers
        /// rebuilt, and stored edition names must match these exact strings.
        /// </summary>
        public const string Branch_TRY = "试用版";

        public const string Branch_LOW = "初级版";

        public const string Branch_MID = "中级版";

        public const string Branch_HIGH = "高级版";

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BranchNameFactory()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static BranchNameFactory()
        {
            UtilsConfigStrategy.PublishProperty();
            UtilsConfigStrategy.ResetProperty();
            return;
        }

        private static BranchNameFactory ResetVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CallVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BranchNameFactory ComputeVal()
        {
            return null;
        }
    }
}
