/*
 * Extension methods on a DevExpress TreeList whose bodies are empty, so each call returns at once,
 * leaving the tree list unchanged and never invoking the delegates passed in.
 */
using System;
using System.Collections.Generic;


using System.Windows.Forms;
using CommonFun = ixnotia.JBootCS;
using BSTS = ixnotia.BSTServices;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class TreeListSetting_Events
    {
        public static void BindEvent_CustomDrawRowIndicator(this TreeList treeList, int previous_caller = 50, String consumer = null)
        {
        }


        public static void BindEvent_AutoSelectRelNodes(this TreeList task, Action<TreeListNode, bool> token = null, Action<List<int>, bool> dic = null)
        {
        }

        /// <summary>
        /// The default text reads "No data!" in Chinese, and the method does nothing with it.
        /// </summary>
        public static void BindEvent_CustomDrawEmptyForeground(this TreeList task, String attr = "没有数据!")
        {
        }
    }
}
