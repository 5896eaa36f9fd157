/*
 * Shows message, timed-notice, detail and text-input dialogs through static helpers on MsgDialog.
 * MsgDialogSetting carries the button caption text. Succeed, Information, Warning and Error each
 * ask ShowMessageBox for a single OK button, and Question asks for Yes and No; all five share the
 * same default caption. DisplayShortTime builds a borderless ConfirmMessageBoxForm and a timer
 * that disposes it. RichDialog and GetInputText show modal forms and report each form's
 * BringWatcher value.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using DevExpress.Data;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraEditors.Container;

namespace dalmetia
{
    /// <summary>
    /// Holds the captions for the OK, Yes, No and cancel buttons. Each property is a plain get/set
    /// over a field that starts with a default text, so a new instance already carries the default
    /// captions.
    /// </summary>
    public class MsgDialogSetting
    {
        private string _OKText = "确 定";

        public string OKText
        {
            get => _OKText;
            set => _OKText = value;
        }

        private string _YesText = "是";

        public string YesText
        {
            get => _YesText;
            set => _YesText = value;
        }

        private string _NoText = "否";

        public string NoText
        {
            get => _NoText;
            set => _NoText = value;
        }

        private string _CancleText = "取 消";

        public string CancleText
        {
            get => _CancleText;
            set => _CancleText = value;
        }
    }


    public partial class MsgDialog
    {
        /// <summary>
        /// setting may stay null; it is handed on unchanged to ShowMessageBox, as in the other four
        /// helpers.
        /// </summary>
        public static DialogResult Succeed(string text, string caption = "提示", MsgDialogSetting setting = null)
        {
            return ShowMessageBox(text,caption,MessageBoxButtons.OK,setting);
        }

        public static DialogResult Information(string text,string caption = "提示", MsgDialogSetting setting = null)
        {
            return ShowMessageBox(text,caption,MessageBoxButtons.OK,setting);
        }

        public static DialogResult Question(string text, string caption = "提示", MsgDialogSetting setting = null)
        {
            return ShowMessageBox(text,caption,MessageBoxButtons.YesNo,setting);
        }

        public static DialogResult Warning(string text, string caption = "提示", MsgDialogSetting setting = null)
        {
            return ShowMessageBox(text,caption,MessageBoxButtons.OK,setting);
        }

        public static DialogResult Error(string text, string caption = "提示", MsgDialogSetting setting = null)
        {
            return ShowMessageBox(text,caption,MessageBoxButtons.OK,setting);
        }

        /// <summary>
        /// Non-modal notice that a WinForms timer disposes after seconds seconds, for example 3
        /// gives 3000 ms. seconds must be at least 1, since a timer interval of 0 or less throws.
        /// The caller needs a running message loop for Tick to fire.
        /// </summary>
        public static void DisplayShortTime(string message, int seconds = 1)
        {
            var splash = new ConfirmMessageBoxForm()
            {
                Text = "提示",
                ConfirmText = $@"   {message}
（窗口将在{seconds}S后关闭）",
                Size = new System.Drawing.Size(300, 180),
                FormBorderStyle = FormBorderStyle.None
            };

            // seconds times 1000 gives the interval in milliseconds. The Tick handler captures
            // both splash and timer, so the first tick closes the notice and then stops and
            // disposes the timer, and it never fires again.
            var timer = new System.Windows.Forms.Timer() { Interval = seconds * 1000 };
            timer.Tick += (o, s) =>
            {
                splash.Dispose();
                timer.Stop();
                timer.Dispose();
            };
            timer.Start();
            // The form goes near the screen centre at half the working area less 100 and 85. A
            // 1920x1040 working area gives a location of (860, 435).
            splash.Location = new Point(System.Windows.Forms.SystemInformation.WorkingArea.Width / 2 - 100, System.Windows.Forms.SystemInformation.WorkingArea.Height / 2 - 85);
            splash.Show();
        }

        public static DialogResult RichDialog(string text, string title, string detail, int min_spec2 = 65535)
        {
            RDetailDialog dialog = new RDetailDialog
            {
                Title = title,
                Text = text,
                ServiceTable = detail
            };
            // ShowDialog blocks until the form closes. The value returned afterwards is the form's
            // BringWatcher, not the result of ShowDialog.
            dialog.ShowDialog();
            return dialog.BringWatcher;
        }

        public static DialogResult GetInputText(string title,string prompt, string defaultText,out string text)
        {
            // The title, prompt and default text are written into StringFetcher's controls before
            // the modal show, so the user sees them on open.
            StringFetcher dialog = new StringFetcher();
            dialog.Text = title;
            dialog.label2.Text = prompt;
            dialog.textEdit1.Text = defaultText;
            dialog.ShowDialog();
            // The text box content is copied out whatever button closed the form, so callers must
            // check the returned result before trusting text.
            text = string.Copy(dialog.textEdit1.Text);
            // An OK from the form is reported to callers as Yes, and any other BringWatcher value
            // passes through unchanged.
            return dialog.BringWatcher == DialogResult.OK? DialogResult.Yes:dialog.BringWatcher;
        }
    }
}
