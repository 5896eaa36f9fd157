using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using app;
using DevExpress.XtraEditors;
using Xunit;

namespace Backend.Tests
{
    [Collection("AppPages")]
    public class AppMergeTests
    {
        /// <summary>
        /// Presses 确定合并 on the page; the options dialog it opens is filled by setup and run with 执行, which hides it:
        /// it must not be left holding a modal loop that keeps the program disabled.
        /// </summary>
        static string Merge(List<string> files, Action<Frm合并模式> setup)
        {
            using (var page = new Frm多表合并 { fileList = files })
            {
                bool? modal = null;
                EventHandler idle = null;
                // The handler detaches itself on first seeing the dialog, so setup and 执行 run
                // once.
                idle = (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<Frm合并模式>().FirstOrDefault();
                    if (dlg == null) return;
                    Application.Idle -= idle;
                    setup(dlg);
                    AppXlsx.Field<SimpleButton>(dlg, "_InfoModel").PerformClick();
                    modal = dlg.Modal;
                    dlg.Close();
                };
                Application.Idle += idle;
                page.Show();
                AppXlsx.Field<SimpleButton>(page, "identifierModel").PerformClick();
                // If the dialog ran modally, Idle fired inside its loop before PerformClick
                // returned. Otherwise no idle has come yet, so the handler is run by hand.
                if (modal == null) idle(null, EventArgs.Empty);
                Assert.False(modal);
                return AppXlsx.Field<MemoEdit>(page, "_ConsumerModel").Text;
            }
        }

        static List<string> ThreeFiles(string dir) => new List<string>
        {
            AppXlsx.Write(dir, "1.xlsx", new object[] { "名称", "数量" }, new object[] { "a1", 1 }, new object[] { "a2", 2 }),
            AppXlsx.Write(dir, "2.xlsx", new object[] { "名称", "数量" }, new object[] { "b1", 3 }),
            AppXlsx.Write(dir, "3.xlsx", new object[] { "名称", "数量" }, new object[] { "c1", 4 }, new object[] { "c2", 5 }),
        };

        /// <summary>
        /// Single also asserts exactly one result file was written.
        /// </summary>
        static string[] FirstColumn(string dir) => AppXlsx.Read(Directory.GetFiles(dir, "合并结果_*.xlsx").Single()).Select(r => r[0]).ToArray();

        [Fact]
        public void CommonTableStacksAllRowsUnderOneHeader()
        {
            var dir = AppXlsx.NewDir();
            Merge(ThreeFiles(dir), dlg =>
            {
                AppXlsx.Field<CheckEdit>(dlg, "m_AttrModel").Checked = true;
                var range = AppXlsx.Field<BetweenNumControl>(dlg, "m_AdapterModel");
                // An upper row beyond the files' length takes every row.
                range.UpColumn.MaskBox.Text = "100";
                range.DemandUp.MaskBox.Text = "Sheet1";
            });
            // The header is kept once, then the rows of all three files follow.
            Assert.Equal(new[] { "名称", "a1", "a2", "b1", "c1", "c2" }, FirstColumn(dir));
        }

        [Fact]
        public void SkipRowRangeTakesOnlyThoseRows()
        {
            var dir = AppXlsx.NewDir();
            Merge(ThreeFiles(dir), dlg =>
            {
                var range = AppXlsx.Field<BetweenNumControl>(dlg, "m_AdapterModel");
                range.LowColumn.MaskBox.Text = "2";
                range.UpColumn.MaskBox.Text = "2";
            });
            // Row range 2 to 2 takes only the first data row of each file.
            Assert.Equal(new[] { "a1", "b1", "c1" }, FirstColumn(dir));
        }

        [Fact]
        public void NoFilesMergesNothingAndSaysSo()
        {
            var dir = AppXlsx.NewDir();
            Assert.Contains("未选择文件", Merge(new List<string>(), dlg => { }));
            // With no files, no output file is written.
            Assert.Empty(Directory.GetFiles(dir));
        }
    }
}
