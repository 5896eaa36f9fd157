using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// 标准化设置
    /// 自定义属性以tag字符串来保存
    /// END
    /// </summary>
    public static class SplitContainerControlExtensions
    {
        /// <summary>
        /// 使用默认设置
        /// </summary>
        /// <param name="param"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setting(this SplitContainerControl param)
        {}
    }
}
