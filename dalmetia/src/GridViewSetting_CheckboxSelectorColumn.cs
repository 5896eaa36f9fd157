/*
 * Holds a GridView extension for a checkbox selector column. The static constructor runs once,
 * before the class is first used. It calls RestartConfiguration and then the write, map and
 * compare helpers in that order.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace dalmetia
{
    public static class GridViewSetting_CheckboxSelectorColumn
    {
        static GridViewSetting_CheckboxSelectorColumn()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            WriteHelper();
            MapHelper();
            CompareHelper();
        }

        /// <summary>
        /// This extension is called on an existing GridView instance, so the static constructor has
        /// already run by the time its body executes.
        /// </summary>
        public static void SetXPCheckboxSelectorColumn(this GridView first)
        {
        }

        internal static void CloneHelper(object a)
        {
        }

        internal static bool FillHelper()
        {
            return true;
        }

        internal static void WriteHelper()
        {
        }

        internal static void MapHelper()
        {
        }

        internal static void CompareHelper()
        {
        }
    }
}
