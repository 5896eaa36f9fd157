/*
 * Exposes two log4net loggers, SystemLog and ErrorLog, which are set once in the static
 * constructor and are readonly afterward. That constructor first calls PublishProperty and three
 * empty helpers. It then builds each logger with ContainerConnection.ConcatDefinition from a name
 * and ContainerConnection.InitDefinition.
 */
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;

namespace app
{

    public class AppLog
    {
        /// <summary>
        /// Both loggers are assigned only in the static constructor; an exception there surfaces as
        /// a TypeInitializationException on every later use of AppLog.
        /// </summary>
        public static readonly log4net.ILog SystemLog;

        public static readonly log4net.ILog ErrorLog;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppLog()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppLog()
        {
            UtilsConfigStrategy.PublishProperty();
            CloneVal();
            ConcatVal();
            PublishVal();
            // The logger name comes from UtilsConfigStrategy.PushProperty with this index; the
            // text itself is not in this file.
            SystemLog = ContainerConnection.ConcatDefinition(UtilsConfigStrategy.PushProperty(756), ContainerConnection.InitDefinition);
            // ManageVal returns null, so the cast gives a null string, and that null is the name
            // handed to ConcatDefinition for ErrorLog.
            ErrorLog = ContainerConnection.ConcatDefinition((string)ManageVal(772), ContainerConnection.InitDefinition);
        }

        internal static AppLog SearchVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DisableVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppLog PrintVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloneVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ManageVal(int i_Low)
        {
            return null;
        }
    }
}
