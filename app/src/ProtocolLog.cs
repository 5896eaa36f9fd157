/*
 * GetProtcolText reads protocol text from the AppDirectoryDefinition.APP_WIN_PATH folder. It
 * prefers protocol.log, falls back to protocol_e.log, and returns an empty string when neither
 * exists. The static constructor calls UtilsConfigStrategy.PublishProperty and then VerifyOrder
 * once, before first use.
 */
using ExcelCmpApp.Strategies;
using System;
using System.Runtime.CompilerServices;
using File = System.IO.File;

namespace app
{
    public class ProtocolLog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetProtcolText()
        {
            String confPath1 = System.IO.Path.Combine(AppDirectoryDefinition.APP_WIN_PATH, "protocol.log");
            String confPath2 = System.IO.Path.Combine(AppDirectoryDefinition.APP_WIN_PATH, "protocol_e.log");
            // This file is checked first, so when both exist protocol_e.log is never read.
            if (File.Exists(confPath1))
            {
                // ReadAllText uses a byte-order mark if one is present and UTF-8 otherwise; a file
                // removed or locked between Exists and this read raises an exception here.
                return File.ReadAllText(confPath1);
            }
            if (File.Exists(confPath2))
            {
                return File.ReadAllText(confPath2);
            }
            // When neither file is present the result is an empty string, not null.
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProtocolLog()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ProtocolLog()
        {
            UtilsConfigStrategy.PublishProperty();
            VerifyOrder();
            return;
        }

        internal static ProtocolLog LoginVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DefineOrder(int i_Low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RevertVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ProtocolLog SetupOrder()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewOrder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyOrder()
        {
        }
    }
}
