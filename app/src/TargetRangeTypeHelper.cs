/*
 * Builds the choices for a target-range selector: one entry for the whole sheet and one for the
 * selected area, each pairing a display label with an ETargetRangeType value. The static
 * constructor runs UtilsConfigStrategy.PublishProperty and then ConcatRole once, before the type
 * is first used.
 */
using dalmetia;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ExcelCmpApp.Strategies;

namespace app
{
    public class TargetRangeTypeHelper
    {
        private static TargetRangeTypeHelper CalculateRole;
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static List<MyComboItem> GetRangeTypeList()
        {

            // A new list is built on every call, so a caller may change it without affecting later
            // callers; the order is fixed, with the whole sheet at index 0 and the selected area
            // at index 1, which matters to any combo box that selects by index.
            return new List<MyComboItem> { new MyComboItem("整个表", ETargetRangeType.e_AllRange), new MyComboItem("选中区域", ETargetRangeType.e_SpecifyRange) };
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public TargetRangeTypeHelper()
        {

        }
        /// <summary>
        /// PublishProperty runs before ConcatRole.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static TargetRangeTypeHelper()
        {
            UtilsConfigStrategy.PublishProperty();
            ConcatRole();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void DisableRole()
        {
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void PrintRole()
        {
        }

        /// <summary>
        /// Returns true on every call.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool InsertRole()
        {

            return (true);
        }

        /// <summary>
        /// Returns null on every call and does not read the static CalculateRole field.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static TargetRangeTypeHelper SearchRole()
        {

            return (null);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void ConcatRole()
        {
        }
    }
}
