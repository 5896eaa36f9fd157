/*
 * Holds a GridView extension that takes a bool callback for a blue-and-white style. The static
 * constructor runs once before the class is first used, calling RestartConfiguration and then
 * ReflectHelper, DestroyHelper and ResetHelper in that order.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static class GridViewSetting_BlueWhite
    {
        static GridViewSetting_BlueWhite()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            ReflectHelper();
            DestroyHelper();
            ResetHelper();
        }

        public static void UseBlueWhiteStyle(this DevExpress.XtraGrid.Views.Grid.GridView var1, Func<bool> cust)
        {
        }

        internal static void ReflectHelper()
        {
           
        }
        internal static void DestroyHelper()
        {
          
        }

        internal static void ResetHelper()
        {
        }

        internal static bool RevertMapping()
        {
            return true;
        }
    }
}
