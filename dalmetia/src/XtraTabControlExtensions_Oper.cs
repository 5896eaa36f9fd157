/*
 * Extension methods on DevExpress XtraTabControl for opening, renaming, refreshing and closing tab
 * pages, plus internal object-typed helpers, with every member marked NoInlining. As shown, none
 * of the bodies touches the control. The bool-returning methods all return the constant true, the
 * page- and object-returning ones return null, and the void ones return immediately. Callers
 * therefore get success from OpenOrCreate and RenameCurrentPage and must tolerate null from
 * CreateNew and FindState. No fields exist, so there is no shared state and no call order to
 * respect.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraTab;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// operations for XtraTabControl
    /// 和界面操作有关(Xtra组件特有)的功能才放这里，和界面无关的放Tools里
    /// </summary>
    public static class XtraTabControlExtensions_Oper
    {
        #region 自定义方法

        #region 打开或重新打开

        /// <summary>
        /// 打开或重新打开
        /// </summary>
        /// <param name="notemp">没有临时窗口默认打开新主窗口</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool OpenOrCreate<T>(this XtraTabControl info, string ord, bool notemp = true)
        {
            // Returns true for any T, ord and notemp, including a null or empty ord, so a caller's
            // failure branch is never taken.
            return true;
        }
        #endregion 

        #region 打开或重新打开(窗体重载方式)
        /// <summary>
        /// 打开或重新打开(窗体重载方式)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool OpenOrCreate(this XtraTabControl config, string cust, XtraForm consumer, bool noresult2 = true, bool iscaller3 = false)
        {
            // Same constant true as the generic overload: the consumer form is not added to the
            // control, and both trailing flags are ignored.
            return true;
        }
        #endregion

        /// <summary>
        /// Private and declared as an extension on object, so within this class it can be called on
        /// any value; the trailing parameters default to true and null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static XtraTabPage ChangeClient(this object task, object visitor, object consumer, bool explicitcaller2 = true, Image cfg3 = null)
        {
            return null;
        }
        

        #region 打开新的稳定窗口（数据不会刷新）

        /// <summary>
        /// 打开新的稳定窗口（数据不会刷新）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XtraTabPage CreateNew(this XtraTabControl asset, string visitor, XtraForm comp)
        {




            // Returns null rather than a page, so code that dereferences the result must check for
            // null first.
            return null;
        }
        #endregion

        #region 修改HeaderButtons中的PETemporaryText
        /// <summary>
        /// 修改PETemporaryText
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool RenameCurrentPage(this XtraTabControl key, string visitor)
        {
            // Reports success for every visitor string without changing any header text.
            return true;
        }


        #endregion

        /// <summary>
        /// 绑定页面跳转事件(可用在分页)
        /// eg:
        /// info.BindEvent_SelectedPageChanged();
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent_SelectedPageChanged(this XtraTabControl tabControl)
        {
        }

        #region 绑定事件详细
        /// <summary>
        /// Ext addition :Bind event for call self.ForceRefreshTabPageData();
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ForceRefreshTabPageData(this XtraTabControl param)
        {
        }
        #endregion

        /// <summary>
        /// Returns at once; the reference control is neither read nor modified.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AloneOpen(this XtraTabControl reference)
        {
        }

        #region 关闭窗口

        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseCurrentPage(this XtraTabControl tabControl)
        {
        }

        /// <summary>
        /// 关闭所有窗口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseAllPage(this XtraTabControl tabControl)
        {
        }

        /// <summary>
        /// 关闭除自身外的其它窗口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseAllPageExcept(this XtraTabControl key, string result)
        {
        }

        /// <summary>
        /// 按页面名称关闭指定页面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClosePageByPageName(this XtraTabControl reference, string vis, bool allowdir = false)
        {
        }

        /// <summary>
        /// 按页面索引关闭指定页面
        /// </summary>
        /// <param name="rejectfield">管理员组无视super的存在(普通账户无视rejectfield "true"的窗口)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClosePageByIndex(this XtraTabControl param, int cfg_Low, bool rejectfield = false, bool isinit2 = true)
        {
        }
        #endregion

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindState(int info_ID)
        {
            // Yields null for every info_ID, including zero and negative values.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CalculateState(object first, object second)
        {
            // True regardless of first and second, even when both are null.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InsertState(object first, object second, object third)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool VerifyState()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InterruptState(object value)
        {
            // Returns null whatever value is passed, so the argument is discarded.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ComputeState(object first, object second)
        {
            return true;
        }

        /// <summary>
        /// This method and SetState, NewState and CountState below all return without effect, so
        /// the order in which they are called makes no difference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveState(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetState(object value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void NewState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CountState()
        {
        }
    }
}
