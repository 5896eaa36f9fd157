/*
 * Shows and hides a DevExpress NavBarControl by moving it to one of two marker positions at Y 0: X
 * -1 from ShowIt and X -2 from HideIt.
 */
using DevExpress.XtraNavBar;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class NavBarControlExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PatchSystem()
            => true;
        /// <summary>
        /// 利用位置变化触发的方式显示控件
        /// </summary>
        /// <param name="instance"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowIt(this  NavBarControl instance)
        {
            // Returns early when already at the marker, so the location is only set on a real
            // change between the two states.
            if (instance.Location.X == -1)
                return;
            instance.Location = new System.Drawing.Point(-1, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PostSystem()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeSystem()
        {
        }

        /// <summary>
        /// 利用位置变化触发的方式隐藏控件
        /// </summary>
        /// <param name="init"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HideIt(this  NavBarControl init)
        {
            // Same early return as ShowIt, for the hidden marker X -2.
            if (init.Location.X == -2)
                return;
            init.Location = new System.Drawing.Point(-2, 0);
        }
    }
}
