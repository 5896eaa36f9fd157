using System;
using System.IO;

namespace ExcelCmpApp.Strategies
{
    // Leftover of the obfuscator's start-up and string helpers; the hidden strings are not decoded.
    internal static class UtilsConfigStrategy
    {
        internal static void PublishProperty() { }
        internal static void ResetProperty() { }
        internal static void PrintProperty() { }
        internal static object PropertyError() => null;
        /// <summary>
        /// Returns the number as plain text, for example 42 becomes "42".
        /// </summary>
        internal static string PushProperty(int n) => n.ToString();

        internal static bool ConnectProperty;

        internal static class OrderProperty
        {
            internal static string PartDir = "成本表";
            /// <summary>
            /// Resolved once, under the app's base directory rather than the working directory.
            /// </summary>
            internal static string TaskDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Task");
            internal static string Title = "两表对比";
        }
    }
}
