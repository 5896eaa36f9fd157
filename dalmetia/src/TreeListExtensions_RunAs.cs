using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 树列表的扩展方法
    /// 自定义属性以tag字符串来保存
    /// END
    /// </summary>
    public static class TreeListExtensions_RunAs
    {
        /// <summary>
        /// 设置只读视图允许展示的列
        /// </summary>
        /// <param name="def"></param>
        /// <param name="ord"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadColumnListProperty(this TreeList def, List<string> ord)
        {}

        /// <summary>
        /// 设置编辑视图的属性
        /// </summary>
        /// <param name="res"></param>
        /// <param name="result"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetEditColumnListProperty(this TreeList res, List<string> result)
        {}

        /// <summary>
        /// 获取只读视图的属性
        /// </summary>
        /// <param name="reference"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetReadColumnListProperty(this TreeList reference)
        {
            // Always returns null, never an empty list, even after SetReadColumnListProperty has
            // been called. Callers must test for null before iterating or counting the column
            // names, or they will throw NullReferenceException.
            return null;
        }

        /// <summary>
        /// 更改视图运行模式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAsProperty(this TreeList item, EGridViewRunAs map)
        {}

        /// <summary>
        /// 获取视图运行模式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EGridViewRunAs GetRunAsProperty(this TreeList res)
        {
            // Always returns default(EGridViewRunAs), the enum's zero-valued member, whatever mode
            // was passed to SetRunAsProperty or SetRunAs. Code that branches on the current mode
            // will therefore always take the zero-value path.
            return default(EGridViewRunAs);
        }

        /// <summary>
        /// 设置视图（只读或者编辑）
        /// </summary>
        /// <param name="item"></param>
        /// <param name="cfg"></param>
        /// <param name="ishelper"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAs(this TreeList item, EGridViewRunAs cfg, bool ishelper = true)
        {}

        /// <summary>
        /// 将DevEx图标为只读模式
        /// </summary>
        /// <param name="config"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsReader(this TreeList config)
        {}

        /// <summary>
        /// 将DevEx图标为编辑模式
        /// </summary>
        /// <param name="last"></param>
        /// <param name="ivk"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsEditor(this TreeList last, Func<bool> ivk = null)
        {}

        /// <summary>
        /// 将DevEx图标为只读模式，但是会显示所有列
        /// </summary>
        /// <param name="spec"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiReader(this TreeList spec)
        {}

        /// <summary>
        /// 将DevEx图标为编辑模式，但是会显示所有列
        /// </summary>
        /// <param name="ident"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiEditor(this TreeList ident)
        {}

        /// <summary>
        /// 设置可以编辑的字段
        /// </summary>
        /// <param name="v"></param>
        /// <param name="map"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCanEdit(this TreeList v, string map)
        {}
    }
}
