/*
 * Static helpers for byte buffers: replacing and finding a byte pattern in a List<byte>, reading
 * an image into bytes, and printing buffers. Every shown body is empty or returns a fixed value.
 * BufferReplace and ReadImageBuffer yield null, BufferFind yields 0, and TestClient answers true.
 * BuffHelper and its nested BufferMarker each have a static constructor that runs once on first
 * use and calls TestAnnotation.DisableAnnotation before their own empty helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using ixnotia.Mappers;

namespace ixnotia.Util
{
    public class BuffHelper
    {
        public static List<byte> BufferReplace(List<byte> spec, List<byte> ivk, List<byte> control)
        {
            return default;
        }

        /// <summary>
        /// Returns 0 whether the pattern is absent, empty or present, so a match at index 0 cannot
        /// be told apart from no match.
        /// </summary>
        public static int BufferFind(List<byte> buffer, List<byte> pattern)
        {
            return default;
        }
        public static byte[] ReadImageBuffer(string info)
        {
            return default;
        }

        /// <summary>
        /// line_unit_len defaults to 16 and is ignored, like the buffer itself.
        /// </summary>
        public static void Print(byte[] buffer, int line_unit_len = 16)
        {
        }
        public static void PrintSimple(byte[] last)
        {
        }
        /// <summary>
        /// Because of the two Conditional attributes, calls to this method are compiled only when
        /// DEBUG or TRACE is defined where they are made. Otherwise the call and its argument
        /// expressions are removed.
        /// </summary>
        [Conditional("DEBUG")]
        [Conditional("TRACE")]
        public static void WriteWithColor(object reference, ConsoleColor visitor = ConsoleColor.White)
        {
        }
        internal static bool TestClient()
        {
            return true;
        }
        internal static BuffHelper AssetClient()
        {
            return default;
        }
        internal static object InvokeClient(int config_offset)
        {
            return default;
        }
        internal static void RestartClient()
        {
        }
        internal static void LogoutClient()
        {
        }
        internal static void LoginClient()
        {
        }
        /// <summary>
        /// Runs LoginClient, then RestartClient, then ReponseTestMapper.ExcludeItem. A throw from
        /// any of them becomes a TypeInitializationException for every later use of BuffHelper.
        /// </summary>
        static BuffHelper()
        {
            TestAnnotation.DisableAnnotation();
            LoginClient();
            RestartClient();
            ReponseTestMapper.ExcludeItem();
        }

        internal static BuffHelper PrepareClient;
        /// <summary>
        /// Private and nested, so only BuffHelper code can reach it.
        /// </summary>
        private sealed class BufferMarker
        {
            public int facadeMerchant;
            internal static BufferMarker StopBridge;
            /// <summary>
            /// The buffer, start position and length are not read.
            /// </summary>
            internal  void ResolveAnnotation(byte[] tmp_buff, int start_pos, int len)
            {
            }
            static BufferMarker()
            {
                TestAnnotation.DisableAnnotation();
                ViewBridge();
                PostBridge();
                InterruptBridge();
            }
            internal static void PostBridge()
            {
            }
            internal static void PublishBridge()
            {
            }
            internal static bool FindBridge()
            {
                return true;
            }
            internal static BufferMarker WriteBridge()
            {
                return default;
            }
            internal static object VisitBridge(int config_offset)
            {
                return default;
            }
            internal static void ViewBridge()
            {
            }
            internal static void InterruptBridge()
            {
            }
        }
    }
}
