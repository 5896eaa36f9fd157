using dalmetia.Mappers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// Helpers for DevExpress GridView selection, footer summaries and data-source refresh.
    /// </summary>
    public static class GridViewExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnselectAll(this GridView ident)
        {
            if (ident.SelectedRowsCount == 0)
                return;
            // The handles are copied to an array first, so unselecting rows does not change the
            // sequence being looped over.
            int[] fromAddr = ident.GetSelectedRows();
            foreach (int item in fromAddr)
            {
                ident.UnselectRow(item);
            }
        }
        /// <summary>
        /// 设置自加行
        /// </summary>
        /// <param name="first"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AutoAddStatColumn(this GridView first)
        {
            // A column's Tag picks the summary type. Untagged columns and other tag values are
            // skipped by continue and keep their summary settings.
            foreach (GridColumn reading in first.Columns)
            {
                switch (reading.Tag?.ToString())
                {
                    case "sum": reading.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum; break;
                    case "cust": reading.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom; break;
                    case "avg": reading.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average; break;
                    case "min": reading.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Min; break;
                    case "max": reading.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Max; break;
                    default: continue;
                }

                reading.SummaryItem.DisplayFormat = "{0}";
            }
        }
        /// <summary>
        /// 刷新GridView的数据源，同时也能保持焦点的位置（如果数据源没有明显的变化的话，否则会落到0行）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestRefreshDataSource(this GridView init, object map, int proc_low = -1)
        {
            // Focus is read before the data source changes, then clamped to RowCount + proc_low,
            // which with the default -1 is the last row index. Example: focused 12 with a new
            // RowCount of 10 gives 9. Negative handles end at 0. A null map keeps the current data
            // source but still re-applies focus.
            int height_ = init.FocusedRowHandle;
            if (map != null)
                init.GridControl.DataSource = map;
            if (height_ > init.RowCount + proc_low)
                height_ = init.RowCount + proc_low;
            if (height_ < 0)
                height_ = 0;
            init.FocusedRowHandle = height_;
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
