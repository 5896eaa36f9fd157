/*
 * Extension methods on a DevExpress XtraTabControl: the setter's body is empty, and the getter
 * returns true for any control, whatever value was last passed to the setter.
 */
using System.Windows.Forms;
using CommonFun = ixnotia.JBootCS;
using BSTS = ixnotia.BSTServices;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Buttons;
using static ixnotia.BSTServices;

namespace dalmetia
{
    public static class XtraTabControlExtensions_Base
    {
        public static void SetTabHeaderVisibleEx(this XtraTabControl asset, bool nosecond)
        {
        }

        public static bool GetTabHeaderVisibleEx(this XtraTabControl asset)
        {
            return true;
        }
    }
}
