using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// 列表扩展：包含了默认属性设置（重建gridview行为）
    /// </summary>
    public static class GridViewExtensions_ColumnEdit
    {
        /// <summary>
        /// 将指定的列绑定指定的编辑器
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool BindColumnEditEx(this DevExpress.XtraGrid.Views.Grid.GridView item, string cust, DevExpress.XtraEditors.Repository.RepositoryItem dir)
        { return true; }
    }
}
