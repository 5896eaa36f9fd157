/*
 * Extension methods on the DevExpress DateEdit for reading and writing the date as a string,
 * applying a standard format and toggling read-only. GetDateStringEx returns null and the other
 * methods do nothing. The static constructor calls two RecordRequestMapper configuration steps and
 * then two local helpers, in that order.
 */
namespace dalmetia
{
    using DevExpress.XtraEditors;
    using System.Runtime.CompilerServices;
    using dalmetia.Expressions;
    using dalmetia.Mappers;

    public static class DateEditExtensions
    {
        public static string GetDateStringEx(this DateEdit first)
        {
            return null;
        }

        public static void SetDateStringEx(this DateEdit spec, string col)
        {
        }

        public static void SettingStdDateFormat(this DateEdit instance)
        {
        }

        public static void ReadOnly(this DateEdit task, bool readcaller)
        {
        }

        /// <summary>
        /// Runs once per AppDomain, before the first access to any member. If it throws, every
        /// later use of the type fails with TypeInitializationException.
        /// </summary>
        static DateEditExtensions()
        {
            RecordRequestMapper.RestartConfiguration();
            RecordRequestMapper.CompareConfiguration();
            PublishSystem();
            QuerySystem();
        }

        internal static object AddSystem(int info_ID) =>
            null;

        internal static bool SearchSystem() =>
            true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QuerySystem()
        {
        }
    }
}
