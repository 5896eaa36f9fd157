/*
 * Configures a SpinEdit to restrict typed input with a regular-expression mask.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;


namespace dalmetia
{
    /// <summary>
    /// 了解下最常用的
    /// </summary>
    public class SpinEditSetting
    {

        public static void Setting(SpinEdit res)
        {
            res.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx; //标识遮罩类型
            // The pattern allows one digit, a comma or dot, then up to two digits, so 7.25 fits
            // but 12.5 does not.
            res.Properties.Mask.EditMask = @"\d[,.]\d{0,2}";

        }

    }
}
