using System;
using System.Diagnostics;

namespace ixnotia.Util
{
    /// <summary>日志: writes to the trace listeners.</summary>
    public static class LogHelper
    {
        public static void Info(string msg) => Trace.TraceInformation(msg);

        public static void Error(string msg, Exception ex) => Trace.TraceError(msg + " " + ex);
    }

    public static class ConsoleEx
    {
        public static void Log(string msg) => LogHelper.Info(msg);
    }

    /// <summary>调试输出, same colours as ReleaseInfo.</summary>
    public class DebugInfo : ReleaseInfo
    {
    }

    /// <summary>Exception carrying a message meant for the caller.</summary>
    public class ThrowFieldObject : Exception
    {
        public ThrowFieldObject(string msg) : base(msg) { }
    }
}
