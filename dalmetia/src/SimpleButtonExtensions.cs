/*
 * Gives SimpleButton an extension method taking a LayoutControl and a flag; it changes nothing and
 * returns true.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class SimpleButtonExtensions
    {
        /// <summary>
        /// 项目设置为可见状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayoutItemVisible(this SimpleButton last, LayoutControl b, bool rejectc)
        {
            return true;
        }
    }
}
