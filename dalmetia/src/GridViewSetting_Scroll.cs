/*
 * Declares a horizontal-pull event for a DevExpress grid view, with handlers that receive a
 * PullEventArgs giving direction and distance, alongside fields for a GridView and a starting X
 * coordinate.
 */
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Scroll;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.Utils;

namespace dalmetia
{
    public class GridViewSetting_Scroll
    {
        /// <summary>
        /// Handler signature for PullEvent; e reports whether the pull went left and by how much.
        /// </summary>
        public delegate void PullEventHandler(object sender, PullEventArgs e);

        /// <summary>
        /// 表格水平拉动事件
        /// </summary>
        [Category("自定义"), Description("表格水平拉动事件")]
        public event PullEventHandler PullEvent;
        GridView m_Helper;
        int m_StartX;

        public static void Setting(GridView spec)
        {
        }

        private void SelectClient(object item, MouseEventArgs result)
        {
        }

        private void InitClient(object item, MouseEventArgs pol)
        {
        }
    }
}
