using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// 工具提示信息
    /// 自定义属性以tag字符串来保存
    /// END
    /// </summary>
    public static class ToolTipContainerExtensions
    {
        /// <summary>
        /// 显示文本（带标题）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHintEx(this ToolTipController task, string ord, string template = "温馨提示")
        {}
    }
}
