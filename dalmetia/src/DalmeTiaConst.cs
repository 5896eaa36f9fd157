/*
 * Holds the CheckedColumnFieldName field-name constant, and a static constructor that runs the
 * RecordRequestMapper configuration calls once, before the first static access.
 */
namespace dalmetia
{
    using dalmetia.Mappers;

    public class DalmeTiaConst
    {
        /// <summary>
        /// A const is copied into callers at compile time, so reading it never runs the static
        /// constructor.
        /// </summary>
        public const string CheckedColumnFieldName = "bUIChecked";
        internal static DalmeTiaConst RevertManager;

        static DalmeTiaConst()
        {
            RecordRequestMapper.RestartConfiguration();
            CheckTest();
            RecordRequestMapper.MapConfiguration();
            FillTest();
        }

        internal static void DestroyTest() { }

        internal static void ResetTest() { }

        internal static bool SortTest() { return true; }

        internal static DalmeTiaConst ReflectTest() { return null; }

        internal static void CheckTest() { }

        internal static void FillTest() { }
    }
}
