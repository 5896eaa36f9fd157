/*
 * Extension methods for a DevExpress GridView that turn the selected rows into positions in the
 * bound data source, and then into the model objects at those positions. The static constructor
 * runs once, before the class is first used. It calls RestartConfiguration and then the three
 * internal mapping methods in that order.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    public static class GridViewExtensions_SelectRows
    {
        static GridViewExtensions_SelectRows()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            ValidateMapping();
            ConcatMapping();
            PatchMapping();
        }

        /// <summary>
        /// 获得选中行的数据源所在的行下标
        /// </summary>
        public static List<int> GetSelectedDataSourceRowIndexList(this GridView item)
        {
            // A null view yields an empty list rather than an exception.
            var list = new List<int>();
            if (item != null)
            {
                var rowHandleList = item.GetSelectedRows();

                foreach (var rowHandle in rowHandleList)
                {
                    // Row handles follow the view's current sorting and filtering, so each one is
                    // mapped back to its index in the underlying data source.
                    var rowIndex = item.GetDataSourceRowIndex(rowHandle);
                    list.Add(rowIndex);
                }
            }
            return list;
        }

        /// <summary>
        /// The result keeps the selection order. For example, if the selected handles map to source
        /// indices 3 and 0, the result is the element at index 3 followed by the element at index
        /// 0.
        /// </summary>
        public static List<T> GetSelectedModelList<T>(this GridView key)
            where T : class
        {
            var listData = key.DataSource as ICollection<T>;
            var rowIndexList = key.GetSelectedDataSourceRowIndexList();
            // The collection is copied to an array because ICollection has no indexer.
            var array = listData.ToArray();
            var list = new List<T>();

            foreach (var rowIndex in rowIndexList)
            {
                list.Add(array[rowIndex]);
            }
            return list;
        }

        internal static void ValidateMapping()
        {
        }

        internal static void ConcatMapping()
        {
        }

        internal static void PatchMapping()
        {
        }

        internal static bool DeleteMapping()
        {
            return true;
        }
    }
}
