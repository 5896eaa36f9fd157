/*
 * Reports whether the machine has a network connection by calling the Windows WinINet function
 * InternetGetConnectedState through P/Invoke.
 */
using System;
using System.Runtime.InteropServices;

namespace ixnotia.Net
{
    /// <summary>
    /// 网络工具类
    /// </summary>
    public class NetHelper
    {
        #region 能否网络通讯

        /// <summary>
        /// 检查本地是否存在可用的网络连接。
        /// </summary>
        /// <returns>bool</returns>
        public static bool HasNet() => NetHelper.LocalConnectionStatus();

        /// <summary>
        /// 功能:检查本地网络可用状态。
        /// </summary>
        /// <returns>成功:返回ture 、失败:返回false</returns>
        public static bool LocalConnectionStatus()
        {
            // The flags written by the call are never read; only its bool result decides the
            // answer.
            System.Int32 dwFlag=0;
            if (!NetHelper.InternetGetConnectedState(ref dwFlag, 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Without winInet.dll, as off Windows, the first call throws DllNotFoundException.
        /// </summary>
        [DllImport("winInet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(ref int flags, int reserved);
        #endregion
    }
}
