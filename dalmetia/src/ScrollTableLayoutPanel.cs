/*
 * A TableLayoutPanel subclass with no layout behaviour of its own. Its static constructor runs
 * three RecordRequestMapper configuration calls and then ForgotParam, once, before the type is
 * first used.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
    public class ScrollTableLayoutPanel : TableLayoutPanel
    {
        private static ScrollTableLayoutPanel CreateParam;

        public ScrollTableLayoutPanel()
        {
        }

        internal static void ManageParam()
        { }
        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private IContainer m_StatusMock;

        private void CallMock() 
        {
        }

        /// <summary>
        /// Calls run in the written order, with RestartConfiguration first. Any throw surfaces as
        /// TypeInitializationException on first use of the type.
        /// </summary>
        static ScrollTableLayoutPanel() 
        {
            dalmetia.Mappers.RecordRequestMapper.RestartConfiguration();
            dalmetia.Mappers.RecordRequestMapper.CompareConfiguration();
            dalmetia.Mappers.RecordRequestMapper.MapConfiguration();
            ForgotParam();
        }

        internal static void ForgotParam()
        {
        }

        internal static bool PostParam()
        {
            // Returns true unconditionally.
            return true;
        }

        internal static ScrollTableLayoutPanel ExcludeParam()
        {
            // Always returns null, so callers need a null check before use.
            return null;
        }

    }
}
