using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using app;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// Tests in the FrmMain collection run one after another, never side by side.
    /// </summary>
    [Collection("FrmMain")]
    public class AppStartTests
    {
        [Fact]
        public void RunOpensMainWindowWhoseRibbonShowsPagesAndStatusGoesToRunLog()
        {
            AppUtils.Run();
            var main = FrmMain.GetRef();
            main.Show();
            try
            {
                var tabs = AppUi.Field<XtraTabControl>(main, "xtraTabControl1");
                // Tabs are compared by Name, in this exact order.
                Assert.Equal(new[] { "单表处理", "两表对比", "多表合并", "单列分析", "两列对比", "表内行比较", "运费计算", "运行日志", "注册登录" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                AppUi.Field<BarItem>(main, "barButtonItem2").PerformClick();
                Assert.Equal("两表对比", tabs.SelectedTab.Name);
                AppUi.Field<BarItem>(main, "barButtonItem11").PerformClick();
                Assert.Equal("运行日志", tabs.SelectedTab.Name);

                // The colour is given by name; the tip label must show it as Color.Red, and the
                // same text must also reach the run-log tab.
                main.AddStatusLog("比较完成", "RED");
                var tip = AppUi.Field<BarStaticItem>(main, "m_TipLabel");
                Assert.Equal("比较完成", tip.Caption);
                Assert.Equal(Color.Red, tip.ItemAppearance.Normal.ForeColor);
                var log = AppUi.Field<Control>(AppUi.Field<SubFormRunLog>(main, "m_formOkTabPageMedia"), "richEditLog");
                Assert.Contains("比较完成", log.Text);
            }
            finally { main.Close(); }
        }
    }

    static class AppUi
    {
        /// <summary>
        /// Public and non-public instance fields are both searched; a missing name makes GetField
        /// return null, so GetValue throws.
        /// </summary>
        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Pumps messages until the condition holds (or 20 s pass).</summary>
        public static bool Wait(Func<bool> done)
        {
            // The deadline is 20 s of wall-clock time from the call.
            var end = DateTime.Now.AddSeconds(20);
            // DoEvents keeps the message loop running so timers and dialogs make progress while
            // waiting.
            while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // The condition is checked once more, so a timeout returns false rather than throwing.
            return done();
        }
    }
}
