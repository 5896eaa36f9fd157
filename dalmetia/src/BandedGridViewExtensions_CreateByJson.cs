/*
 * Declares the extension method CreateBandedViewByJson, which takes a JArray plus optional prepare
 * and Tab-key callbacks. As shown, it returns true for any arguments. The static constructor calls
 * RestartConfiguration first, then UpdateManager, AddManager and PublishManager, in that order.
 */
using dalmetia.Mappers;
using Newtonsoft.Json.Linq;
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace dalmetia
{
    /// <summary>
    /// 以 Json 格式動態產生 BandedGridView
    /// cs.212.20060.2017.09.01
    /// </summary>
    public static class BandedGridViewExtensions_CreateByJson
    {
        static BandedGridViewExtensions_CreateByJson()
        {
            RecordRequestMapper.RestartConfiguration();
            UpdateManager();
            AddManager();
            PublishManager();
        }

        /// <summary>
        /// 增加Tab鍵顯示模式
        /// </summary>
        /// <param name="emp_BandView"></param>
        /// <param name="ijs_Json"></param>
        /// <param name="emp_PrepareCallback"></param>
        /// <param name="emp_TabKeyCallback"></param>
        /// <returns></returns>
        public static bool CreateBandedViewByJson(this BandedGridView emp_BandView, JArray ijs_Json, Action emp_PrepareCallback = null, Action<BandedGridColumn, int> emp_TabKeyCallback = null)
        {
            // The shown body reads none of its arguments, so callers always get true.
            return true;
        }


        /// <summary>
        /// This extends object and, like CreateBandedViewByJson, returns true whatever it receives.
        /// </summary>
        private static bool ResetCallback(this object emp_PrepareCallback, object o_Column, Action emp_PrepareCallback1 = null, Action<BandedGridColumn, int> emp_TabKeyCallback = null)
        {
            return true;
        }


        private static void SetupCallback(object ols_IMFunc)
        { }


        /// <summary>
        /// Nothing in this class calls CompareManager, and it returns true.
        /// </summary>
        internal static bool CompareManager() { return true; }
        internal static void UpdateManager() { }
        internal static void AddManager() { }
        internal static void PublishManager() { }
    }
}
