/*
 * Shows dalmetia's dialogs in sequence on the UI thread and prints their results. Options arrive
 * as --name value pairs laid over the defaults. With --auto-close, a WinForms timer keeps pressing
 * the confirm button of the newest open form, so the run can finish without a user. The
 * SelectDialog and FrmGridColumnConf steps read their settings from JSON files, and the Pager step
 * presses its buttons from the form's Shown handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using dalmetia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DalmetiaExample
{
    /// <summary>
    /// Opens dalmetia's dialogs one after the other and prints what each returns.
    /// Options: --message TEXT, --select FILE.json, --columns FILE.json, --dir PATH, --records N,
    /// --auto-close MS (presses each dialog's confirm button after MS milliseconds, for a run without a user).
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms expects its UI thread to be a single-threaded apartment; common dialogs
        /// and OLE features fail otherwise.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var opt = new Dictionary<string, string> { ["message"] = "你好，dalmetia", ["select"] = "select.json", ["columns"] = "columns.json", ["dir"] = Path.GetTempPath(), ["records"] = "120" };
            // Arguments are read in pairs with their leading dashes removed. An odd trailing
            // argument is ignored, and a later pair overrides an earlier one or a default. For
            // example, --records 45 sets opt["records"] to "45".
            for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i].TrimStart('-')] = args[i + 1];
            Application.EnableVisualStyles();
            // The timer is started before the first dialog. Each dialog pumps messages on this
            // thread, so the timer ticks while it is open.
            if (opt.TryGetValue("auto-close", out string ms)) AutoConfirm(int.Parse(ms));
            string msg = opt["message"];

            Print("MsgDialog.Succeed", MsgDialog.Succeed(msg));
            Print("MsgDialog.Information", MsgDialog.Information(msg));
            Print("MsgDialog.Question", MsgDialog.Question(msg));
            Print("MsgDialog.Warning", MsgDialog.Warning(msg, "警告"));
            Print("MsgDialog.Error", MsgDialog.Error(msg, "错误"));
            Print("MsgDialog.RichDialog", MsgDialog.RichDialog("详情", msg, msg + Environment.NewLine + "第二行"));
            var r = MsgDialog.GetInputText("输入", "请输入内容：", msg, out string text);
            Print("MsgDialog.GetInputText", r + " \"" + text + "\"");
            MsgDialog.DisplayShortTime(msg, 1);
            Print("FrmContentDialog.GetInputText", FrmContentDialog.GetInputText(msg, "内容"));
            // A null result is replaced by an empty list, so string.Join prints nothing instead of
            // throwing ArgumentNullException.
            Print("FrmContentDialog.GetInputList", string.Join("|", FrmContentDialog.GetInputList("列表", ",", "逗号分隔") ?? new List<string>()));
            Print("DirSettingDialog.GetPathName", DirSettingDialog.GetPathName("目录", "请选择目录", opt["dir"]));

            // A missing or malformed --select file throws here, after the earlier dialogs have
            // already run.
            var json = JObject.Parse(File.ReadAllText(opt["select"]));
            using (var dlg = new SelectDialog { CrossPageData = new SelectDialog.SCrossPageData { sCaption = "配置", JsonData = json } })
            {
                // This result is printed from the callback the dialog calls, not from ShowDialog's
                // return value.
                dlg.CrossPageData.RefreshPageAction = list => { Print("SelectDialog", string.Join("; ", list)); return true; };
                dlg.ShowDialog();
            }

            using (var conf = new FrmGridColumnConf())
            {
                conf.Setting(JArray.Parse(File.ReadAllText(opt["columns"])));
                Print("FrmGridColumnConf", conf.ShowDialog() + " " + conf.GetUserConf().ToString(Formatting.None));
            }

            WaitFormDialog.OpenWaitFormDialog(async w => { await Task.Delay(500); w.BestSetDesc("快好了..."); await Task.Delay(500); });
            Print("WaitFormDialog", "closed");

            using (var form = new Form { Text = "Pager", Width = 760, Height = 90 })
            {
                var pager = new Pager { Dock = DockStyle.Fill };
                form.Controls.Add(pager);
                // The work runs in Shown, once the pager's buttons exist. RecordCount is set first
                // because ClickButton skips disabled buttons.
                form.Shown += (s, e) =>
                {
                    pager.PageChanged += (o, pe) => Print("Pager.PageChanged", pe.PageIndex);
                    pager.ExportAll += (o, pe) => Print("Pager.ExportAll", pe.PageIndex);
                    pager.RecordCount = int.Parse(opt["records"]);
                    Print("Pager.PageCount", pager.PageCount);
                    ClickButton(form, "下一页");
                    ClickButton(form, "末页");
                    Print("Pager.CurrentPageIndex", pager.CurrentPageIndex);
                    ClickButton(form, "导出全部");
                };
                form.ShowDialog();
            }
        }

        static void Print(string what, object result) => Console.WriteLine(what + ": " + result);

        static void ClickButton(Control root, string text)
        {
            foreach (Control c in root.Controls)
            {
                // Captions are compared with spaces removed, and disabled buttons are skipped.
                // Each level stops at its own first match.
                if (c is Button b && b.Text.Replace(" ", "") == text && b.Enabled) { b.PerformClick(); return; }
                ClickButton(c, text);
            }
        }

        /// <summary>Every few moments presses the confirm button of the dialog opened last (the Pager window is closed).</summary>
        static void AutoConfirm(int ms)
        {
            var timer = new Timer { Interval = ms };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count == 0) return;
                // The last entry in OpenForms is taken as the topmost dialog.
                Form f = Application.OpenForms[Application.OpenForms.Count - 1];
                var button = All(f).OfType<Button>().FirstOrDefault(b => new[] { "确定", "是", "OK", "Yes" }.Contains(b.Text.Replace(" ", "")));
                // Forms without a matching caption stay open, except the Pager window and the
                // confirmation box, which are closed directly.
                if (button == null) { if (f.Text == "Pager" || f is ConfirmMessageBoxForm) f.Close(); return; }
                // The press is posted with BeginInvoke, so it runs after the tick handler returns.
                // OnMouseClick is invoked by reflection first so that MouseClick handlers run.
                // PerformClick then follows only if the form is still visible, that is, if the
                // first press did not close it.
                f.BeginInvoke(new Action(() =>
                {
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
                    if (!button.IsDisposed && button.FindForm()?.Visible == true) button.PerformClick();
                }));
            };
            timer.Start();
        }

        /// <summary>
        /// Flattens the control tree recursively, listing each control before its descendants.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
    }
}
