/*
 * Wires a DevExpress tab control so that a page being switched to is made visible and selected,
 * and so that adding a control jumps to the last page.
 */
using DevExpress.XtraTab;

namespace dalmetia
{
    /// <summary>
    /// XtraTabControl 设置
    /// </summary>
    public class XtraTabControlSetting
    {
        /// <summary>
        /// 接口设置
        /// </summary>
        /// <param name="v"></param>
        /// <param name="isresult"></param>
        public static void Setting(XtraTabControl v, bool isresult = true)
        {
            v.SelectedPageChanging += (sender, e) =>
            {
                // When isresult is false, the target page is found by Name among the sender's
                // pages; a match also turns the tab headers on before the page is shown and
                // selected.
                if (isresult == false)
                {
                    DevExpress.XtraTab.XtraTabPage m_Account = e.Page as DevExpress.XtraTab.XtraTabPage;

                    foreach (DevExpress.XtraTab.XtraTabPage page in ((XtraTabControl)sender).TabPages)
                    {
                        if (m_Account.Name == page.Name)
                        {
                            v.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
                            page.PageVisible = true;
                            v.SelectedTabPage = page;
                            e.Cancel = false;
                            break;
                        }
                    }
                }
                else
                {
                    DevExpress.XtraTab.XtraTabPage m_Account = e.Page as DevExpress.XtraTab.XtraTabPage;
                    // A page that is not an XtraTabPage ends the handler without changes.
                    if (m_Account == null) return;
                    m_Account.PageVisible = true;
                    v.SelectedTabPage = m_Account;
                    e.Cancel = false;
                }
            };

            v.ControlAdded += (object sender, System.Windows.Forms.ControlEventArgs e) =>
            {
                // With three pages this selects index 2, the last one.
                v.SelectedTabPageIndex = v.TabPages.Count - 1;
            };
        }
    }
}
