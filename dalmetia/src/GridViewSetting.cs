/*
 * Applies a shared look to a DevExpress GridView. It ungroups the view, moves three key columns to
 * the front and pins the info column to a narrow fixed width. It then wires mouse handlers that
 * switch focused-row highlighting on for a right-click on a data row and off for a click outside
 * data rows. The static constructor runs once before first use and calls RestartConfiguration,
 * CompareConfiguration, PrintMapping and PushMapping in that order.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public class GridViewSetting
    {
        private static GridViewSetting CreateMapping;

        static GridViewSetting()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            Mappers.RecordRequestMapper.CompareConfiguration();
            PrintMapping();
            PushMapping();
        }

        /// <summary>
        /// The view must already hold columns whose field names match the three column-name fields
        /// of Program.UIProjectState, since each one is looked up and changed directly.
        /// </summary>
        public static void Setting(DevExpress.XtraGrid.Views.Grid.GridView gridView, bool ismap = true, bool usestate = true)
        {
            gridView.ClearGrouping();
            // Each of the three columns is placed at VisibleIndex 0 in turn, and each later one
            // pushes the earlier ones right. The final left-to-right order is primary key, full
            // index, then info.
            gridView.Columns.ColumnByFieldName(Program.UIProjectState.infoColName).VisibleIndex = 0;
            gridView.Columns.ColumnByFieldName(Program.UIProjectState.fullIndexColName).VisibleIndex = 0;
            gridView.Columns.ColumnByFieldName(Program.UIProjectState.primaryKeyColName).VisibleIndex = 0;
            // The info column's caption is hidden so its header fits within the fixed width.
            gridView.Columns.ColumnByFieldName(Program.UIProjectState.infoColName).OptionsColumn.ShowCaption = false;
            // Setting MaxWidth, MinWidth and Width all to 33 keeps the user from resizing this
            // column.
            gridView.Columns.ColumnByFieldName(Program.UIProjectState.infoColName).MaxWidth = 33;
            gridView.Columns.ColumnByFieldName(Program.UIProjectState.infoColName).MinWidth = 33;
            gridView.Columns.ColumnByFieldName(Program.UIProjectState.infoColName).Width = 33;
            gridView.OptionsView.ShowIndicator = false;
            // With auto width off, columns keep their set widths and the view scrolls horizontally
            // instead of squeezing them.
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.ShowAlways;
            gridView.Appearance.ViewCaption.Options.UseTextOptions = true;
            gridView.Appearance.ViewCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            // Every call to Setting attaches another pair of these handlers to the view.
            gridView.MouseDown += (sender, e) =>
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    var info = view.CalcHitInfo(new Point(e.X, e.Y));
                    // Only non-negative handles are data rows; group rows and other special rows
                    // have negative handles.
                    if (info.RowHandle >= 0)
                    {
                        view.OptionsSelection.EnableAppearanceFocusedRow = true;
                        view.OptionsSelection.EnableAppearanceHideSelection = true;
                    }
                }
            };

            gridView.RowClick += (sender, e) =>
            {
                var view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                var info = view.CalcHitInfo(new Point(e.X, e.Y));
                // A click that does not land on a data row turns the focused-row and
                // hide-selection appearance back off, undoing the right-click handler above.
                if (info.RowHandle < 0)
                {
                    view.OptionsSelection.EnableAppearanceFocusedRow = false;
                    view.OptionsSelection.EnableAppearanceHideSelection = false;
                }
            };
        }

        public static void SettingBigLong(DevExpress.XtraGrid.Views.Grid.GridView task, bool movereg)
        {
        }

        public static void BindEvent_Comm(DevExpress.XtraGrid.Views.Grid.GridView asset)
        {
        }

        public GridViewSetting()
        {
        }

        private static void CheckClient(object item, int pred = 16777185)
        {
        }

        internal static void ManageMapping(object a)
        {
        }

        internal static bool PostMapping()
        {
            return true;
        }

        internal static GridViewSetting ExcludeMapping()
        {
            return null;
        }

        internal static object ForgotMapping(int info_ID)
        {
            return null;
        }

        internal static void CustomizeMapping()
        {
        }

        internal static void PrintMapping()
        {
        }

        internal static void PushMapping()
        {
        }
    }
}
