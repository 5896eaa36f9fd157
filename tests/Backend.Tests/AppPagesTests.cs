using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using app;
using DevExpress.Spreadsheet;
using Xunit;

namespace Backend.Tests
{
    /// <summary>Small .xlsx files and reflection steps shared by the app page tests.</summary>
    internal static class AppXlsx
    {
        internal static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "apptest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        internal static string Write(string dir, string name, params object[][] rows)
        {
            var book = new Workbook();
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    book.Worksheets[0][r, c].Value = CellValue.FromObject(rows[r][c]);
            var path = Path.Combine(dir, name);
            book.SaveDocument(path);
            return path;
        }

        internal static string[][] Read(string path)
        {
            var book = new Workbook();
            book.LoadDocument(path);
            var ws = book.Worksheets[0];
            var range = ws.GetDataRange();
            // Cells from A1 to the data range's end are read, all as strings.
            return Enumerable.Range(0, range.BottomRowIndex + 1).Select(r => Enumerable.Range(0, range.RightColumnIndex + 1).Select(c => ws[r, c].Value.ToString()).ToArray()).ToArray();
        }

        /// <summary>
        /// Runs a method of a form. The awaits inside it continue on the pool (no context): under Mono every WinForms
        /// context posts through one control made by the first thread that used it, which may not be this test's thread.
        /// </summary>
        internal static object Call(object o, string method, params object[] args)
        {
            // The context is not put back here; callers restore it (see AppCompareTests.Dispose).
            SynchronizationContext.SetSynchronizationContext(null);
            // The first method with this name and argument count wins. If none matches, First
            // throws.
            return o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>
        /// Private fields of a base class are not found; only those declared on the object's own
        /// type are.
        /// </summary>
        internal static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Waits for a task while the form's messages keep running.</summary>
        internal static void Wait(object task)
        {
            var t = (Task)task;
            while (!t.IsCompleted) Application.DoEvents();
            t.Wait();
        }
    }

    /// <summary>The page tests drive WinForms forms, so they run alone.</summary>
    [CollectionDefinition("AppPages", DisableParallelization = true)]
    public class AppPagesCollection { }

    [Collection("AppPages")]
    public class AppPagesTests
    {
        static readonly object[] Head = { "日期", "单号", "收货地址", "目的地", "重量", "金额" };

        [Fact]
        public void FreightFirstTierOverFirstWeightAndUnknownPlace()
        {
            var dir = AppXlsx.NewDir();
            using (var page = new Frm运费计算())
            {
                page.LoadRateFile(AppXlsx.Write(dir, "rate.xlsx", new object[] { "序号", "目的地", "首重", "续重每公斤", "附加费", "首重价格" }, new object[] { 1, "北京", 1, 2, 1, 10 }));
                page.LoadOrderFile(AppXlsx.Write(dir, "orders.xlsx", Head,
                    new object[] { "2024-01-01", "A1", "朝阳", "北京", 0.8, 11 },
                    new object[] { "2024-01-01", "A2", "海淀", "北京", 3, 15 },
                    new object[] { "2024-01-02", "A3", "某地", "火星", 1, 9 }));
                // 0.8 kg is within the first weight: price 10 + surcharge 1 = 11. For 3 kg: 10 +
                // (3 − 1) × 2 + 1 = 15.
                Assert.Equal(11m, page.CalcFreight(page.Orders[0]));
                Assert.Equal(15m, page.CalcFreight(page.Orders[1]));
                Assert.Null(page.CalcFreight(page.Orders[2]));
                Assert.Equal("未知目的地", page.Calculate().Rows[2]["计算运费"]);
            }
        }

        [Fact]
        public void SingleColumnDifferenceAfterRounding()
        {
            var dir = AppXlsx.NewDir();
            using (var page = new Frm单列分析())
            {
                page.LoadFile(AppXlsx.Write(dir, "c.xlsx", new object[] { "名称", "金额" }, new object[] { "a", 3.2 }, new object[] { "b", 7.5 }, new object[] { "c", "无" }));
                // Rounded half up, 3.2 and 7.5 become 3 and 8, a difference of 5. The text "无" is
                // skipped.
                Assert.Equal(5.0, page.Analyse(1, EOperType.e_OperType_GetCha, EFetchDataRule.e_4S5R));
                Assert.Equal(7.5, page.Analyse(1, EOperType.e_OperType_GetMax, EFetchDataRule.e_Default));
            }
        }

        [Fact]
        public void TwoColumnsComparedRowByRow()
        {
            var dir = AppXlsx.NewDir();
            using (var page = new Frm两列对比())
            {
                page.LoadFile(AppXlsx.Write(dir, "t.xlsx", new object[] { "应收", "实收" }, new object[] { 10, 10 }, new object[] { 5, 8 }, new object[] { "x", "x" }));
                Assert.Equal(2, page.Compare(new XMathRuleModel { sCaptionA = "应收", sCaptionB = "实收" }, EOperator.e_Operator_1_等于));
                // Equal: 10/10 and "x"/"x" give 2. Less: only 5 < 8 gives 1.
                Assert.Equal(1, page.Compare(new XMathRuleModel { sCaptionA = "应收", sCaptionB = "实收" }, EOperator.e_Operator_5_小于));
            }
        }

        [Fact]
        public void TwoColumnsCompareBeforeOpenShowsMessage()
        {
            using (var page = new Frm两列对比())
            {
                // OnClick is invoked by reflection because PerformClick does nothing on a button
                // that cannot be selected, as on a form never shown.
                typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AppXlsx.Field<Button>(page, "btnCompare"), new object[] { EventArgs.Empty });
                Assert.NotEqual("", AppXlsx.Field<Label>(page, "lblResult").Text);
            }
        }

        [Fact]
        public void SingleTableFetchRuleAndSameValues()
        {
            var dir = AppXlsx.NewDir();
            using (var page = new Frm单表处理())
            {
                page.LoadFile(AppXlsx.Write(dir, "s.xlsx", new object[] { 1.2, 3, "a" }, new object[] { 2, "3", "a" }));
                // Only 1.2 changes (up to 2). The whole number 3 and the text "a" are left.
                Assert.Equal(1, page.ApplyFetch(EFetchDataRule.e_RoundUp, ETargetRangeType.e_AllRange));
                Assert.Equal(6, page.MarkSame(ESameDefine.e_DiffDefine_1_字面值相同, ETargetRangeType.e_AllRange));
                // The text "3" and the number 3 match literally but not in type, so 6 drops to 4.
                Assert.Equal(4, page.MarkSame(ESameDefine.e_DiffDefine_2_字段值相同且数据类型相同, ETargetRangeType.e_AllRange));
            }
        }
    }
}
