/*
 * Declares qApp with a public static DoEvents. FrmBusyBar and ThreadWaiting import qApp's statics
 * through using static. The static constructor runs RestartConfiguration, SetManager, NewManager
 * and CountManager, in that order.
 */
using System.Windows.Forms;
using dalmetia.Expressions;
using dalmetia.Mappers;

namespace dalmetia
{
    /// <summary>
    /// For Process App
    /// cs.212.23005.2017.03.14
    /// </summary>
    public class qApp
    {
        /// <summary>
        /// Nothing in this file assigns InsertManager.
        /// </summary>
        internal static qApp InsertManager;


        static qApp()
        {
            RecordRequestMapper.RestartConfiguration();
            SetManager();
            NewManager();
            CountManager();
        }


        /// <summary>
        /// 目前執行緒中斷
        /// </summary>
        public static void DoEvents()
        {
        }

        /// <summary>
        /// Nothing in this class calls InterruptManager, and it returns true.
        /// </summary>
        internal static bool InterruptManager() { return true; }
        internal static qApp ComputeManager() => null;
        internal static void ResolveManager() { }
        internal static void SetManager() { }
        internal static void NewManager() { }
        internal static void CountManager() { }
    }
}
