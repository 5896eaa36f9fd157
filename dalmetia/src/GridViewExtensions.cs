/*
 * Extensions for DevExpress GridView. They clear the row selection, turn column Tag strings into
 * footer summary types, and swap the grid's data source while keeping the focused row within the
 * new row count.
 */
using dalmetia.Mappers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    public static class GridViewExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnselectAll(this GridView gridView)
        {
            if (gridView.SelectedRowsCount == 0)
                return;
            // The selected handles are copied to an array first, so unselecting rows inside the
            // loop does not change the collection being iterated.
            int[] rowHandles = gridView.GetSelectedRows();
            foreach (int rowHandle in rowHandles)
            {
                gridView.UnselectRow(rowHandle);
            }
        }
        /// <summary>
        /// 设置自加行
        /// </summary>
        /// <param name="gridView"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AutoAddStatColumn(this GridView gridView)
        {
            foreach (GridColumn column in gridView.Columns)
            {
                // Tag is matched by its ToString text, case-sensitively. A null Tag or any other
                // text reaches default and leaves that column's summary type and format untouched.
                switch (column.Tag?.ToString())
                {
                    case "sum": column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; break;
                    case "cust": column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom; break;
                    case "avg": column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average; break;
                    case "min": column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Min; break;
                    case "max": column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Max; break;
                    default: continue;
                }

                // A plain {0} format shows the bare summary value, with nothing added around it.
                column.SummaryItem.DisplayFormat = "{0}";
            }
        }
        /// <summary>
        /// 刷新GridView的数据源，同时也能保持焦点的位置（如果数据源没有明显的变化的话，否则会落到0行）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestRefreshDataSource(this GridView gridView, object dataSource, int offset = -1)
        {
            // Focus is read before the data source changes, then clamped to RowCount + offset,
            // which with the default -1 is the last row index. Example: focused 12 with a new
            // RowCount of 10 gives 9. Negative handles end at 0. A null dataSource keeps the current data
            // source but still re-applies focus.
            int rowHandle = gridView.FocusedRowHandle;
            if (dataSource != null)
                gridView.GridControl.DataSource = dataSource;
            // RowCount is read after the new data source is set. With an empty source RowCount is
            // 0, the clamp gives -1, and the next test raises it to 0.
            if (rowHandle > gridView.RowCount + offset)
                rowHandle = gridView.RowCount + offset;
            if (rowHandle < 0)
                rowHandle = 0;
            gridView.FocusedRowHandle = rowHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PopSystem()
            => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectSystem(int info_ID)
            => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartSystem()
        {
        }
    }
}
