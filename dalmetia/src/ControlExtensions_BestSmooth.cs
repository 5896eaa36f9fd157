/*
 * Declares DoBestSmooth, an extension on Control that accepts an Action. The static constructor
 * runs RestartConfiguration, CalcManager, RegisterManager and StubRequestExpression.CallOrder, in
 * that order, before the class is first used.
 */
using dalmetia.Expressions;
using dalmetia.Mappers;
using System;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// Control Extension
    /// </summary>
    public static class ControlExtensions_BestSmooth
    {
        static ControlExtensions_BestSmooth()
        {
            RecordRequestMapper.RestartConfiguration();
            CalcManager();
            RegisterManager();
            StubRequestExpression.CallOrder();
        }

        /// <summary>
        /// 啟動該 Control 之顯示時的雙重緩衝技術
        /// 僅限 Form 或 UserControl 類型者
        /// cs.212.10000.2017.03.17
        /// </summary>
        /// <param name="f_Control">目標物件</param>
        public static void DoBestSmooth(this Control f_Control, Action action)
        {
        }


        internal static void DisableManager(object a) { }
        /// <summary>
        /// Nothing in this class calls RunManager, and it returns true.
        /// </summary>
        internal static bool RunManager() { return true; }
        internal static void CalcManager() { }
        internal static void RegisterManager() { }
    }
}
