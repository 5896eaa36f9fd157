/*
 * Async extension methods on a DevExpress GridView, each taking a loading delegate, with the
 * paging variant also taking an int. Their bodies are empty, so the returned task completes
 * immediately without invoking the delegate. The internal helpers do nothing beyond PushStruct
 * returning true.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DevExpress.XtraBars;
namespace app
{
    public static  class GridViewExtensions_LoadingData
    {
        public static async Task DoLoadingDataAsync_Paging(this DevExpress.XtraGrid.Views.Grid.GridView first, int selection, Func<Task> temp)
        {
        }
        internal static void RevertStruct() { }
        internal static void SortManager() { }
        internal static void ReflectManager() { }

        internal static bool PushStruct()
        {
            return true;
        }

        public static async Task DoLoadingDataAsync(this DevExpress.XtraGrid.Views.Grid.GridView instance, Func<Task> loading)
        {
        }
    }
}
