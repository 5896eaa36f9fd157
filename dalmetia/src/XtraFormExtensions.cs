/*
 * Extension methods for DevExpress XtraForm and WinForms Form, plus internal helpers, each marked
 * NoInlining so the JIT keeps every one as a separate call. The bodies do no work: calling
 * SetOffset or SetEscExist leaves the form as it was, whatever offsets are passed. The only value
 * produced anywhere is the constant true from InvokeState.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;
using dalmetia.Protocols;
using System.Timers;
using DevExpress.XtraSplashScreen;
using dalmetia.Mappers;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class XtraFormExtensions
    {
        #region 具体化结账界面大小和信息栏,

        /// <summary>
        /// 具体化结账界面大小和信息栏
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetOffset(this XtraForm param, int reg = 60, int previous_util = 60)
        {
           
        }

        #endregion

        #region esc退出form界面
        /// <summary>
        /// esc退出form界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetEscExist(this Form value)
        {
        }
        #endregion

        #region 上传信息到服务器(方式1,弃用)
        /// <summary>
        /// Private, and ignores both of its untyped object arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void VisitClient(object task, object ivk)
        {
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeState()
        {
            // Constant true, independent of any state or input.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ListState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void IncludeState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GetState()
        {
        }
    }
}
