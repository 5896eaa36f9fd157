/*
 * Adds extension methods to XtraForm that ignore their arguments: both boolean methods return true
 * and the generic one returns default(T), meaning null or zero.
 */
using DevExpress.Utils;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// Each method carries NoInlining, so the JIT keeps it as a separate call rather than folding
    /// its constant result into callers.
    /// </summary>
    public static class FormExtensions_HasMethod
    {
        /// <summary>
        /// 类是否有指定方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDefinedMethod(this DevExpress.XtraEditors.XtraForm key, string counter)
        { return true; }

        /// <summary>
        /// 运行指定的初始化方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExeAutoInitIfDefined(this DevExpress.XtraEditors.XtraForm ident, string connection = "")
        { return true; }

        /// <summary>
        /// 运行指定方法且带参数，可以强制类型转换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ExeMethodIfDefined<T>(this DevExpress.XtraEditors.XtraForm item, string b, string tag)
        { return default(T); }
    }
}
