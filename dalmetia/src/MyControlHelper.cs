/*
 * Helpers for WinForms and DevExpress controls. They bind MyComboItem lists to combo and list
 * boxes, keep the message loop running during a timed wait, and measure text in pixels. The
 * ComboBox and ListBoxControl overloads bind through the Text and Value property names, while the
 * ComboBoxEdit overload copies the items in.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace dalmetia
{
    public class MyControlHelper
    {
        #region PublicMethodes
        /// <summary>
        /// 数据源绑定
        /// </summary>
        /// <param name="cbo"></param>
        /// <param name="lst"></param>
        public static void SetDataSource(ComboBox cbo, IList<MyComboItem> lst)
        {
            cbo.DataSource = lst;
            // These strings must match MyComboItem's property names; renaming either side breaks
            // the binding.
            cbo.DisplayMember = "Text";
            cbo.ValueMember = "Value";
        }
        /// <summary>
        /// 数据源绑定（不可编辑）
        /// </summary>
        /// <param name="key"></param>
        /// <param name="pred"></param>
        public static void SetDataSource(ComboBoxEdit key, IList<MyComboItem> pred)
        {
            // Clearing first makes repeated calls replace the items instead of appending. A null
            // list leaves the editor empty, and users can only pick items, shown through ToString
            // as their Text.
            key.Properties.Items.Clear();
            key.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            if (pred != null)
                key.Properties.Items.AddRange(pred.ToArray());
        }
        /// <summary>
        /// listcontrol数据源绑定
        /// </summary>
        /// <param name="item"></param>
        /// <param name="vis"></param>
        public static void SetDataSource(ListBoxControl item, IList<MyComboItem> vis)
        {
            item.DataSource = vis;
            item.DisplayMember = "Text";
            item.ValueMember = "Value";
        }
        public static void DoEventsSafe()
        {
            Application.DoEvents();
        }
        public static void Wait(int ioffset)
        {
            var timer = System.Diagnostics.Stopwatch.StartNew();
            // Pending messages are processed about every millisecond until ioffset ms have passed,
            // so the UI stays responsive and its handlers may run during the wait. Zero or a
            // negative value returns at once.
            while (timer.ElapsedMilliseconds < ioffset)
            {
                DoEventsSafe();
                Thread.Sleep(1);
            }
        }
        /// <summary>
        /// 获取字符占用的宽和高(像素)
        /// </summary>
        /// <param name="v">字符</param>
        /// <param name="pol">字符样式</param>
        /// <returns></returns>
        public static Size MeasureText(string v, Font pol)
        {
            // A Graphics for the desktop window lets text be measured without any control; it is
            // disposed after use, and ToSize drops fractional pixels.
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return g.MeasureString(v, pol).ToSize();  //返回的size是由字符串长和字体高度决定的。
            }
        }

        #endregion
    }
}
