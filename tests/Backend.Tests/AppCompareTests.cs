using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using app;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using Xunit;

namespace Backend.Tests
{
    [Collection("AppPages")]
    public class AppCompareTests : IDisposable
    {
        // AppXlsx.Call clears the thread's context (see there); it is put back after each test.
        readonly SynchronizationContext previous = SynchronizationContext.Current;

        public void Dispose() => SynchronizationContext.SetSynchronizationContext(previous);

        static readonly object[] Head = { "编号", "名称", "金额" };

        [Fact]
        public void CompareFindsDifferingAndOnlyRowsWithCounts()
        {
            // Clears task data left by earlier tests, so the compare starts from fresh data.
            EnvModelX.DeleteDir(EnvModelX.TaskPath);
            var dir = AppXlsx.NewDir();
            // 1001 and 1003 match, 1002 differs in amount, 1004 is only in A, and 1005 is only in
            // B.
            var a = AppXlsx.Write(dir, "a.xlsx", Head, new object[] { 1001, "甲", 10 }, new object[] { 1002, "乙", 20 }, new object[] { 1003, "丙", 30 }, new object[] { 1004, "丁", 40 });
            var b = AppXlsx.Write(dir, "b.xlsx", Head, new object[] { 1001, "甲", 10 }, new object[] { 1002, "乙", 25 }, new object[] { 1003, "丙", 30 }, new object[] { 1005, "戊", 50 });
            using (var frm = new Frm两表对比())
            {
                AppXlsx.Wait(AppXlsx.Call(frm, "CollectSingleton", ETableWho.IsTableA, a));
                AppXlsx.Wait(AppXlsx.Call(frm, "CollectSingleton", ETableWho.IsTableB, b));
                AppXlsx.Wait(AppXlsx.Call(frm, "RateStrategy"));
                var shown = (DataTable)AppXlsx.Field<GridControl>(frm, "f_Grid").DataSource;
                Assert.Equal(new[] { "一致", "差异", "一致", "电子表独有" }, shown.Rows.Cast<DataRow>().Select(r => r["状态"].ToString()));
                Assert.All(shown.Rows.Cast<DataRow>(), r => Assert.Equal("B", r["dbtype"]));

                // GetStrategy runs synchronously; there is no task to wait for.
                AppXlsx.Call(frm, "GetStrategy");
                Assert.Equal("全部     [4 / 4]", AppXlsx.Field<LayoutControlItem>(frm, "m_HelperStrategy").Text);
                Assert.Equal("一致     [3 / 3]", AppXlsx.Field<LayoutControlItem>(frm, "listenerStrategy").Text);
                Assert.Equal("成本表独有 [1 / 1]", AppXlsx.Field<LayoutControlItem>(frm, "_AlgoStrategy").Text);
                Assert.Equal("电子表独有 [1 / 1]", AppXlsx.Field<LayoutControlItem>(frm, "getterStrategy").Text);
                Assert.Equal("差异 1", AppXlsx.Field<DevExpress.XtraEditors.SimpleButton>(frm, "_VisitorStrategy").Text);
            }
        }

        [Fact]
        public void SecondCompareOnSameDataDbMarksStatesAgain()
        {
            EnvModelX.DeleteDir(EnvModelX.TaskPath);
            var dir = AppXlsx.NewDir();
            var a = AppXlsx.Write(dir, "a.xlsx", Head, new object[] { 1001, "甲", 10 }, new object[] { 1002, "乙", 20 }, new object[] { 1003, "丙", 30 });
            using (var frm = new Frm两表对比())
            {
                var grid = AppXlsx.Field<GridControl>(frm, "f_Grid");
                Func<string[]> compare = () =>
                {
                    // Clearing DataSource first makes the read below see the table this compare
                    // sets, not the previous one.
                    grid.DataSource = null;
                    AppXlsx.Wait(AppXlsx.Call(frm, "RateStrategy"));
                    return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r["状态"].ToString()).ToArray();
                };
                AppXlsx.Wait(AppXlsx.Call(frm, "CollectSingleton", ETableWho.IsTableA, a));
                AppXlsx.Wait(AppXlsx.Call(frm, "CollectSingleton", ETableWho.IsTableB, AppXlsx.Write(dir, "b1.xlsx", Head, new object[] { 1001, "甲", 10 }, new object[] { 1002, "乙", 25 }, new object[] { 1004, "丁", 40 })));
                Assert.Equal(new[] { "一致", "差异", "电子表独有" }, compare());
                // A repeat compare on the same data must mark the same states again.
                Assert.Equal(new[] { "一致", "差异", "电子表独有" }, compare());
                // b2 replaces B. The rows follow b2's order: 1005 exists only in B, and 1002
                // matches A's 20.
                AppXlsx.Wait(AppXlsx.Call(frm, "CollectSingleton", ETableWho.IsTableB, AppXlsx.Write(dir, "b2.xlsx", Head, new object[] { 1005, "戊", 50 }, new object[] { 1002, "乙", 20 })));
                Assert.Equal(new[] { "电子表独有", "一致" }, compare());
            }
        }

        [Fact]
        public void KeyRowsSavedZeroBasedAndNonNumberLeavesSettings()
        {
            EnvModelX.DeleteDir(EnvModelX.TaskPath);
            var dir = AppXlsx.NewDir();
            using (var frm = new Frm两表对比())
            {
                AppXlsx.Wait(AppXlsx.Call(frm, "CollectSingleton", ETableWho.IsTableA, AppXlsx.Write(dir, "a.xlsx", Head, new object[] { 1, "x", 2 })));
                var keyA = AppXlsx.Field<BetweenNumControl>(frm, "descriptorStrategy");
                var keyB = AppXlsx.Field<BetweenNumControl>(frm, "registryStrategy");
                keyA.TextBox1.Text = "3"; keyA.TextBox2.Text = "4"; keyB.TextBox1.Text = "2"; keyB.TextBox2.Text = "5";
                AppXlsx.Call(frm, "ForgotSingleton");
                // Boxes take 1-based numbers, and settings keep them 0-based: 3, 4, 2, 5 become 2,
                // 3, 1, 4.
                Assert.Equal(new[] { 2, 3, 1, 4 }, new[] { "iKeyStart", "iKeyEnd", "iKeyStartB", "iKeyEndB" }.Select(EnvModelX.LoadSetting<int>));

                keyA.TextBox1.Text = "x"; keyB.TextBox2.Text = "9";
                AppXlsx.Call(frm, "ForgotSingleton");
                // One non-number leaves every saved value as it was. iKeyEndB stays 4 although its
                // box now reads 9.
                Assert.Equal(new[] { 2, 4 }, new[] { "iKeyStart", "iKeyEndB" }.Select(EnvModelX.LoadSetting<int>));
            }
        }

        [Fact]
        public void DataCleanUpWithYesRemovesTheDaysData()
        {
            EnvModelX.DeleteDir(EnvModelX.TaskPath);
            var dir = AppXlsx.NewDir();
            using (var frm = new Frm两表对比())
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                AppXlsx.Wait(AppXlsx.Call(frm, "CollectSingleton", ETableWho.IsTableA, AppXlsx.Write(dir, "a.xlsx", Head, new object[] { 1, "x", 2 })));
                // Loading a table must have created the data db file, or the wait below would pass
                // without any cleanup.
                Assert.True(File.Exists(EnvModelX.DbPath));
                int asked = 0;
                // the question and the closing note are both answered Yes
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => { asked++; f.DialogResult = DialogResult.Yes; });
                // Every 100 ms the timer answers Yes to any modal form and counts it.
                timer.Start();
                frm.Show();
                // The click handler's awaits then continue on the pool, as in AppXlsx.Call.
                SynchronizationContext.SetSynchronizationContext(null);
                AppXlsx.Field<DevExpress.XtraEditors.SimpleButton>(frm, "_AwakeStrategy").PerformClick();
                Assert.True(AppUi.Wait(() => asked >= 2 && !File.Exists(EnvModelX.DbPath)));
            }
        }
    }
}
