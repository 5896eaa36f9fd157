/*
 * Adds ClearAllItems, which empties a DevExpress ListBoxControl's Items collection. The static
 * constructor runs its configuration calls once, in this order, before the class is first used.
 */
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class ListBoxControlExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ListBoxControlExtensions()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            CancelSystem();
            Mappers.RecordRequestMapper.MapConfiguration();
            Expressions.StubRequestExpression.CallOrder();
        }

        /// <summary>
        /// 清空所有项目
        /// </summary>
        /// <param name="info"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearAllItems(this ListBoxControl info)
        {
            info.Items.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ConnectSystem()
            => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelSystem()
        {
        }
    }
}
