/*
 * Extension methods that adjust DevExpress check-box repository items used in grids.
 */
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    /// <summary>
    /// grid gridcontrol RepositoryItemCheckEdit
    /// </summary>
    public static class RepositoryItemCheckEditExtensions
    {
        /// <summary>
        /// 图标复选 SetXPStyle
        /// </summary>
        /// <param name="i"></param>
        public static void SetXPStyle(this RepositoryItemCheckEdit i)
        {
            i.Appearance.BackColor = System.Drawing.Color.Transparent;
            // The transparent back color only takes effect once UseBackColor is turned on.
            i.Appearance.Options.UseBackColor = true;
        }

        /// <summary>
        /// 开启多选
        /// </summary>
        /// <param name="info"></param>
        public static void SettingMultiSelect(this RepositoryItemCheckEdit info)
        {
            // Every check-state query from the editor is passed, with its sender and arguments, to
            // ConcatClient.
            info.QueryCheckStateByValue += (o, e) =>
            {
                ConcatClient(o, e);
            };
        }
        private static void ConcatClient(object instance, object b){}
    }
}
