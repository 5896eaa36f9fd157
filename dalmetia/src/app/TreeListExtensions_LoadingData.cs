/*
 * TreeList counterparts of the grid loading extensions. Before the class is first used, its static
 * constructor calls RestartConfiguration, CompareConfiguration and MapConfiguration on
 * RecordRequestMapper, then StubRequestExpression.CallOrder. The async methods complete
 * immediately without calling their delegates.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace app
{
    public static class TreeListExtensions_LoadingData
    {
        static TreeListExtensions_LoadingData()
        {
            dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
            dalmetia.Mappers.RecordRequestMapper.CompareConfiguration();
            dalmetia.Mappers.RecordRequestMapper.MapConfiguration();
            dalmetia.Expressions.StubRequestExpression.CallOrder();
        }

        public static async Task DoLoadingDataAsync(this DevExpress.XtraTreeList.TreeList treeList, Func<Task> cust)
        {
        }


        /// <summary>
        /// Neither token_offset nor comp is read, so awaiting this returns at once.
        /// </summary>
        public static async Task DoLoadingDataAsync_Paging(this DevExpress.XtraTreeList.TreeList def, int token_offset, Func<Task> comp)
        {
        }



        internal static bool ResetManager()
        {
            return true;
        }

    }
}
