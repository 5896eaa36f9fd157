/*
 * Applies a fixed white, bordered, shadowed, auto-sizing look to a DevExpress
 * PopupControlContainer.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;



namespace dalmetia
{
    public class PopupControlContainerSetting
    {
        /// <summary>
        /// 配置
        /// </summary>
        /// <param name="info"></param>
        public void Setting(PopupControlContainer info)
        {

            // BeginUpdate and EndUpdate bracket the property changes so the container applies them
            // as one batch instead of refreshing after each assignment.
            info.BeginUpdate();
            info.BackColor = Color.White;
            info.BorderStyle = BorderStyles.Office2003;
            info.ShowBorderColor = true;
            info.ShowShadow = true;
            info.AutoSize = true;
            info.EndUpdate();

        }
    }
}
