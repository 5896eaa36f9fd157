using System;
using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// Ua库
    /// </summary>
    public class MobileUserAgentConf
    {
        /// <summary>
        /// 返回随机UA字符
        /// </summary>
        /// <returns></returns>
        public static string GetRandomUA()
        {
            if (userAgents == null || userAgents.Length == 0)
                return "";
            return userAgents[new Random().Next(userAgents.Length)];
        }


        #region 存根 : static methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StopStub()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MobileUserAgentConf FindStub()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PostStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PublishStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisitStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ViewStub(int config_offset)
        {
            return null;
        }

        #endregion

        // Fields
        static string[] userAgents;

        static MobileUserAgentConf ExcludeStub;
    }
}
