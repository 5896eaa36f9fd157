/*
 * GetLogText builds the path of local_srv_version.log in AppDirectoryDefinition.APP_WIN_PATH. It
 * loads the version entries from that file with ReadLogs and returns the logs text of the entry
 * labelled LogVersion.VERLABEL. The static constructor calls UtilsConfigStrategy.PublishProperty
 * and then AwakeOrder once, before first use.
 */
using ExcelCmpApp.Strategies;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace app
{
    /**
      发布日志
   */
    public partial class UpdateLog
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetLogText()
        {
            String confPath = System.IO.Path.Combine(AppDirectoryDefinition.APP_WIN_PATH, "local_srv_version.log");
            // Find is called straight on this list, so a null result from ReadLogs would throw
            // below.
            List<SVerLog> logs = ReadLogs(confPath);
            // Finds the first entry whose label equals the running version. If no entry matches,
            // an empty text is returned.
            SVerLog entry = logs.Find(t => t.ver_label == LogVersion.VERLABEL);
            // A matching entry whose logs field is null makes the method return null, not an empty
            // string.
            return entry == null ? string.Empty : entry.logs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateLog()
        {
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static UpdateLog()
        {
            UtilsConfigStrategy.PublishProperty();
            AwakeOrder();
            return;
        }

        private static UpdateLog CalcOrder;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadOrder(int i_Low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ViewOrder()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static UpdateLog PrepareOrder()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunOrder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OrderOrder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AwakeOrder()
        {
        }
    }
}
