/*
 * Declares static queries whose results are constants: GetIeMajorVersion returns 0 and every other
 * public getter returns null, so callers must cope with null strings. The static constructor runs
 * once before first use. It calls DisableAnnotation and then four local methods with empty bodies,
 * in a fixed order. The internal helpers likewise return fixed values (true or null) and ignore
 * their arguments.
 */
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Web;
using System.Windows.Forms;

namespace ixnotia.Util
{
    public class TerminalScreen
    {
        #region 构造器 - 构造器

        /// <summary>
        /// Runs once, before any static member is touched. If DisableAnnotation throws, every later
        /// access to TerminalScreen fails with a TypeInitializationException.
        /// </summary>
        static TerminalScreen()
        {
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            GetComparator();
            DestroyComparator();
            RateComparator();
            RunComparator();
        }

        #endregion

        #region 属性 - 属性或值是否恒定

        private static string roleMerchant;

        #endregion

        #region 属性 - 静态变量

        private static TerminalScreen PushComparator;

        #endregion

        #region 属性 - 计算机信息

        /// <summary>
        /// ie版本顶级
        /// </summary>
        /// <returns></returns>
        public static int GetIeMajorVersion()
        {
            // Returns 0, so a caller comparing against a minimum version sees the check fail; for
            // example, 0 >= 9 is false.
            return 0;
        }

        /// <summary>
        /// ie版本
        /// </summary>
        /// <returns></returns>
        public static string GetIeVersion()
        {
            // Yields null rather than an empty string, so calling string methods on the result
            // without a null check throws a NullReferenceException.
            return null;
        }

        /// <summary>
        /// 盘符
        /// </summary>
        /// <returns></returns>
        public static string GetDrivers()
        {
            return null;
        }

        /// <summary>
        /// 获取主机名
        /// </summary>
        /// <returns></returns>
        public static string GetHostName()
        {
            return null;
        }

        /// <summary>
        /// 获取操作系统名称
        /// </summary>
        /// <returns></returns>
        public static string GetOsName()
        {
            return null;
        }

        /// <summary>
        /// 获取操作系统信息（安装符号）
        /// </summary>
        /// <returns></returns>
        public static string GetOsInfo()
        {
            return null;
        }

        /// <summary>
        /// 获取制造商
        /// </summary>
        /// <param name="ident">标识符号</param>
        /// <returns></returns>
        private static string FindMerchant(object ident)
        {
            // The ident argument is not read; the result is null for any identifier, including
            // null.
            return null;
        }

        /// <summary>
        /// 初始化设备制造商
        /// </summary>
        private static void InterruptMerchant()
        {
        }

        /// <summary>
        /// 获取系统启动时间
        /// </summary>
        /// <returns></returns>
        public static string GetBootTime()
        {
            // Returns null here, as GetSetupTime does below, so passing the result to
            // DateTime.Parse throws an ArgumentNullException.
            return null;
        }

        /// <summary>
        /// 获取系统安装时间
        /// </summary>
        /// <returns></returns>
        public static string GetSetupTime()
        {
            return null;
        }

        #endregion

        #region 属性 - 网络信息

        /// <summary>
        /// 获取电脑ip地址
        /// </summary>
        /// <returns></returns>
        public static string GetLocalIp()
        {
            // Returns null instead of an address, so consumers must not assume they get a dotted
            // IPv4 string.
            return null;
        }

        #endregion

        #region 属性 - 文件信息

        /// <summary>
        /// 获取桌面（C#遍历桌面图标获取其路径名）
        /// </summary>
        /// <returns></returns>
        public static string GetDesktopIcons()
        {
            return null;
        }

        /// <summary>
        /// The last argument is ignored; null comes back for any directory name, whether or not it
        /// exists.
        /// </summary>
        public static string GetSubDirs(string last)
        {
            return null;
        }

        public static string GetSubFiles(string i)
        {
            return null;
        }

        public static string GetExes(string i)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Returns true without performing any check.
        /// </summary>
        internal static bool CompareComparator()
        {
            return true;
        }

        internal static TerminalScreen VerifyComparator()
        {
            return null;
        }

        internal static object CollectComparator(int config_offset)
        {
            return null;
        }

        internal static void PopComparator(object b)
        {
        }

        internal static void QueryComparator()
        {
        }

        internal static object CallComparator(object b)
        {
            return null;
        }

        internal static object AwakeComparator()
        {
            return null;
        }

        /// <summary>
        /// Accepts an Environment.SpecialFolder value but never reads it; the result is null for
        /// Desktop or any other folder.
        /// </summary>
        internal static object IncludeComparator(System.Environment.SpecialFolder b)
        {
            return null;
        }

        internal static void DestroyComparator()
        {
        }

        internal static void GetComparator()
        {
        }

        internal static void RateComparator()
        {
        }

        internal static void RunComparator()
        {
        }
    }
}
