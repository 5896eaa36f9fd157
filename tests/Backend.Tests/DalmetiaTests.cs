/*
 * Drives dalmetia dialogs and controls the way a user would: it clicks their own buttons with
 * PerformClick, and it calls private handlers and reads private fields through reflection. Modal
 * dialogs block the test thread, so OnDialog must be set up before the call that shows the dialog;
 * its timer then runs the test's actions inside the dialog's message loop. Open forms are
 * process-wide, so the tests share a collection that disables parallel execution.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests
{
    [CollectionDefinition("Dalmetia", DisableParallelization = true)]
    public class DalmetiaCollection { }

    /// <summary>dalmetia's dialogs and controls, driven through their own buttons and handlers.</summary>
    [Collection("Dalmetia")]
    public class DalmetiaTests
    {
        /// <summary>Runs <paramref name="act"/> on the dialog opened last once it is up (for modal dialogs).</summary>
        static void OnDialog(Action<Form> act)
        {
            // The WinForms timer keeps ticking inside the modal dialog's message loop. Until a
            // visible form exists, it simply tries again on the next tick.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Picks the visible form opened last, which is normally the dialog just shown.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer is disposed before acting, so act runs exactly once.
                timer.Dispose();
                // BeginInvoke queues act to run after the current tick returns, on the dialog's
                // thread.
                f.BeginInvoke(new Action(() => act(f)));
            };
            timer.Start();
        }

        /// <summary>
        /// Depth-first search that returns the first match in child order, or null when nothing
        /// matches.
        /// </summary>
        static Control Find(Control root, Func<Control, bool> match) =>
            root.Controls.Cast<Control>().Select(c => match(c) ? c : Find(c, match)).FirstOrDefault(c => c != null);

        /// <summary>
        /// Spaces are removed so a caption written with spaces still matches the plain text. If no
        /// such button exists, the cast or call throws.
        /// </summary>
        static void Click(Form f, string text) => ((Button)Find(f, c => c is Button && c.Text.Replace(" ", "") == text)).PerformClick();

        /// <summary>
        /// Finds a private instance method by its exact name; args must match its parameters.
        /// </summary>
        static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        [Fact]
        public void MsgDialog_ReturnsTheClickedButton_AndGetInputTextMapsOkToYes()
        {
            // Clicking the No button (否) makes Question return DialogResult.No.
            OnDialog(f => Click(f, "否"));
            Assert.Equal(DialogResult.No, MsgDialog.Question("继续？"));

            // OKText relabels the button, so the click looks it up by the custom caption "完成".
            OnDialog(f => Click(f, "完成"));
            Assert.Equal(DialogResult.OK, MsgDialog.Succeed("done", "提示", new MsgDialogSetting { OKText = "完成" }));

            OnDialog(f => { Find(f, c => c is TextBox).Text = "abc"; Click(f, "确定"); });
            // The 确定 button comes back as Yes, not OK; the entered text is returned through out.
            Assert.Equal(DialogResult.Yes, MsgDialog.GetInputText("t", "名称", "x", out string text));
            Assert.Equal("abc", text);

            OnDialog(f => { Find(f, c => c is TextBox).Text = "typed"; Click(f, "取消"); });
            // Cancel still hands back the typed text in the out parameter.
            Assert.Equal(DialogResult.Cancel, MsgDialog.GetInputText("t", "名称", "x", out text));
            Assert.Equal("typed", text);
        }

        [Fact]
        public void FrmContentDialog_GetInputTextAndList()
        {
            OnDialog(f => Click(f, "取消"));
            // Cancelling returns null, not the default text.
            Assert.Null(FrmContentDialog.GetInputText("default", "title"));

            OnDialog(f => { Find(f, c => c is TextBox).Text = "a\r\n\r\nb"; Click(f, "确定"); });
            // The newline separator splits the text into lines and drops the empty line between a
            // and b.
            Assert.Equal(new[] { "a", "b" }, FrmContentDialog.GetInputList("列表", "换行"));

            OnDialog(f => { Find(f, c => c is TextBox).Text = "a,b\nc"; Click(f, "确定"); });
            // With "," as separator, only the comma splits; the newline is removed, so b and c
            // join into "bc".
            Assert.Equal(new[] { "a", "bc" }, FrmContentDialog.GetInputList("列表", ","));
        }

        /// <summary>
        /// Each entry gets an upper-cased display name and is shown (IsShow 1).
        /// </summary>
        static JArray Cols(params string[] fields) =>
            new JArray(fields.Select(x => new JObject { ["FieldName"] = x, ["DisplayName"] = x.ToUpper(), ["IsShow"] = 1 }));

        static string Fields(JArray a) => string.Join(",", a.Select(t => (string)t["FieldName"]));

        [Fact]
        public void FrmGridColumnConf_MovesDeletesAndChecksRepeats()
        {
            using (var dlg = new FrmGridColumnConf())
            {
                dlg.Setting(Cols("a", "b", "c"));
                dlg.Show();
                var view = Field<GridView>(dlg, "m_GrvLink");
                // Focus starts on a. Three moves down put it at the bottom, with the third move
                // having no further effect; one move up then gives b, a, c with a still focused.
                view.FocusedRowHandle = 0;
                Click(dlg, "下移");
                Click(dlg, "下移");
                Click(dlg, "下移");
                Click(dlg, "上移");
                // The Delete key goes through the grid's private key handler and removes the
                // focused a, leaving b, c.
                Call(dlg, "m_GrvLink_KeyDown", view, new KeyEventArgs(Keys.Delete));
                Click(dlg, "确定");
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.Equal("b,c", Fields(dlg.GetUserConf()));
                // IsShow was stored as 1 and is expected back as true.
                Assert.True((bool)dlg.GetUserConf()[0]["IsShow"]);
            }

            var repeated = Cols("a", "b", "a");
            using (var dlg = new FrmGridColumnConf())
            {
                dlg.Setting(repeated);
                dlg.Show();
                Click(dlg, "确定");
                // A repeated field name blocks OK, and GetUserConf still returns the very array
                // that was passed in.
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                Assert.Same(repeated, dlg.GetUserConf());
                // With the repeat check off, the duplicate list is accepted as it stands.
                dlg.CheckRepeat = false;
                Click(dlg, "确定");
                Assert.Equal("a,b,a", Fields(dlg.GetUserConf()));
            }
        }

        [Fact]
        public void GridColumnConfHelper_AppliesTheSavedOrderToTheView()
        {
            var view = new GridView();
            foreach (var name in new[] { "a", "b", "c" })
                view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = name, Visible = true });
            var checkedCols = new List<string>();
            bool updated = false;
            OnDialog(f =>
            {
                var grid = Field<GridView>(f, "m_GrvLink");
                // Focusing c and moving it up gives a, c, b; the next step unchecks a in row 0.
                grid.FocusedRowHandle = 2;
                Click(f, "上移");
                grid.SetRowCellValue(0, "IsShow", false);
                Click(f, "确定");
            });
            // The callbacks receive each column with its position in the saved order (a0, c1, b2),
            // and the update callback fires once the dialog is confirmed.
            Assert.True(GridColumnConfHelper.ShowConfDialog(view, null, () => updated = true, (c, i) => checkedCols.Add(c.FieldName + i)));
            Assert.True(updated);
            Assert.Equal(new[] { "a0", "c1", "b2" }, checkedCols);
            Assert.False(view.Columns.ColumnByFieldName("a").Visible);
            // The expected visible index of 1 for c follows its position in the saved order.
            Assert.Equal(1, view.Columns.ColumnByFieldName("c").VisibleIndex);
        }

        [Fact]
        public void Pager_CountsPagesAndClampsTheIndex()
        {
            using (var form = new Form())
            {
                var pager = new Pager();
                form.Controls.Add(pager);
                form.Show();
                var raised = new List<int>();
                pager.PageChanged += (s, e) => raised.Add(e.PageIndex);
                // Export events are stored as -10 minus the page index, so both events share one
                // list and stay distinguishable.
                pager.ExportAll += (s, e) => raised.Add(-10 - e.PageIndex);
                // 120 records make 3 pages and raise PageChanged for page 0.
                pager.RecordCount = 120;
                Assert.Equal(3, pager.PageCount);
                Click(form, "末页");
                Assert.Equal(2, pager.CurrentPageIndex);
                Click(form, "上一页");
                // 9 is clamped to the last page index, 2, and that raises PageChanged 2.
                pager.CurrentPageIndex = 9;
                Assert.Equal(2, pager.CurrentPageIndex);
                Click(form, "导出全部");
                // Traced: 0 from the record count, 2 from 末页, 1 from 上一页, 2 from the clamp, -12
                // from exporting on page 2.
                Assert.Equal(new[] { 0, 2, 1, 2, -12 }, raised);
                pager.RecordCount = 100;
                Assert.Equal(2, pager.PageCount);
                // Dropping to 2 pages pulls the index from 2 back to 1.
                Assert.Equal(1, pager.CurrentPageIndex);
                pager.RefreshData(0);
                Assert.Equal(0, pager.CurrentPageIndex);
                // RefreshData moves both the pager and its PagerInfo to page 0.
                Assert.Equal(0, pager.PagerInfo.CurrentPageIndex);
                pager.PageSize = 5;
                // The test expects a size of 5 to read back as 10.
                Assert.Equal(10, pager.PageSize);
                pager.RecordCount = 0;
                Assert.Equal(0, pager.PageCount);
                // With no records there are 0 pages, and the index becomes -1.
                Assert.Equal(-1, pager.CurrentPageIndex);
            }
        }

        [Fact]
        public void BoardNews_LoadsItsMessagesWithTheDefaultInterval()
        {
            using (var form = new Form())
            {
                // Json.NET accepts the unquoted keys and single quotes in this message list.
                var board = new BoardNews { BoardMsgLst = JArray.Parse("[{infoId:7,infoTitle:'标题',infoContent:'内容',infoType:0}]") };
                form.Controls.Add(board);
                // Showing the form creates the control, which fills in its labels.
                form.Show();
                Assert.Equal("内容", Find(board, c => c is DevExpress.XtraEditors.LabelControl).Text);
                Assert.Equal(1000, Field<Timer>(board, "timerSwitch").Interval);
            }
        }

        [Fact]
        public void TreeListSetting_ShowsTheOptionalColumnsOnlyWhenAsked()
        {
            using (var form = new Form())
            {
                var tree = new DevExpress.XtraTreeList.TreeList();
                form.Controls.Add(tree);
                form.Show();
                foreach (bool show in new[] { true, false })
                {
                    // Assigning a new DataSource rebuilds the columns on each pass, so the
                    // expectation compares against the fresh set.
                    tree.DataSource = new System.Data.DataTable { Columns = { "number", "productNumber", "other" } };
                    TreeListSetting.ApplyCatShow(tree, show);
                    // number is always shown, productNumber follows the flag, and other stays
                    // hidden.
                    Assert.Equal(new[] { true, show, false }, tree.Columns.Select(c => c.Visible));
                }
            }
        }

        [Fact]
        public void SelectDialog_SendsBackThePlainAndMaskedSettings()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalmetia_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // A file matching the temp-config name that the dialog is expected to list.
            File.WriteAllText(Path.Combine(dir, "TempCustomCfg_1.json"), "{}");
            try
            {
                // Mixes scalar, masked, nested-object, array and path values, to check which of
                // them are sent back.
                var json = new JObject
                {
                    ["host"] = "127.0.0.1",
                    ["port"] = 8080,
                    ["pwd"] = "******",
                    ["nested"] = new JObject { ["x"] = 1 },
                    ["list"] = new JArray(1, 2),
                    ["临时排单备份文件位置"] = dir,
                    ["本身json文件访问路径"] = Path.Combine(dir, "self.json"),
                };
                List<string> sent = null;
                // RefreshPageAction records the list it gets and returns false.
                using (var dlg = new SelectDialog { CrossPageData = new SelectDialog.SCrossPageData { sCaption = "cfg", JsonData = json, RefreshPageAction = l => { sent = l; return false; } } })
                {
                    dlg.Show();
                    var parts = Find(dlg, c => c is DevExpress.XtraLayout.LayoutControl).Controls.Cast<Control>().Where(c => c.Visible).ToList();
                    Assert.Equal(19, parts.Count);
                    // The 19 visible layout children must not overlap one another.
                    Assert.All(parts, a => Assert.DoesNotContain(parts, b => b != a && a.Bounds.IntersectsWith(b.Bounds)));
                    // The private handler is called with two null arguments.
                    Call(dlg, "ResetRecord", null, null);
                    var files = Field<SelectDialogControl>(dlg, "_accountControl").m_ParserControl.Items.Cast<string>();
                    // self.json is listed even though no such file exists on disk, followed by the
                    // temp-config file from the directory.
                    Assert.Equal(new[] { "self.json", "TempCustomCfg_1.json" }, files);
                }
                // Only scalar entries come back, as key:value, with the masked password unchanged;
                // the nested object and the array are left out.
                Assert.Equal(new[] { "host:127.0.0.1", "port:8080", "pwd:******", "临时排单备份文件位置:" + dir, "本身json文件访问路径:" + Path.Combine(dir, "self.json") }, sent);
            }
            finally
            {
                // Runs even when an assertion fails, so no temp directory is left behind.
                Directory.Delete(dir, true);
            }
        }
    }
}
