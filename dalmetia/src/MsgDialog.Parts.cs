using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public partial class MsgDialog
    {
        /// <summary>Modal message box whose button captions come from the setting (defaults when null).</summary>
        static DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MsgDialogSetting setting)
        {
            // A null setting falls back to the default captions.
            setting = setting ?? new MsgDialogSetting();
            var list = new List<KeyValuePair<string, DialogResult>>();
            // Buttons are added in a fixed order: OK or Yes/No first, Cancel last, so Cancel is
            // always the rightmost. For example, YesNoCancel gives Yes, No, Cancel. Any other
            // MessageBoxButtons value gives no buttons.
            if (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel)
                list.Add(new KeyValuePair<string, DialogResult>(setting.OKText, DialogResult.OK));
            if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel)
            {
                list.Add(new KeyValuePair<string, DialogResult>(setting.YesText, DialogResult.Yes));
                list.Add(new KeyValuePair<string, DialogResult>(setting.NoText, DialogResult.No));
            }
            if (buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNoCancel)
                list.Add(new KeyValuePair<string, DialogResult>(setting.CancleText, DialogResult.Cancel));
            // The result is returned before the using block disposes the form.
            using (var dlg = new MsgBoxForm(text, caption, list))
            {
                // Each button's DialogResult closes the dialog with that value. Closing from the
                // title bar returns Cancel.
                return dlg.ShowDialog();
            }
        }

        class MsgBoxForm : XtraForm
        {
            public MsgBoxForm(string text, string caption, List<KeyValuePair<string, DialogResult>> buttons)
            {
                Text = caption;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = MinimizeBox = ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterScreen;
                ClientSize = new Size(360, 150);
                var label = new LabelControl { Text = text, AutoSize = false, Location = new Point(16, 16), Size = new Size(328, 80) };
                Controls.Add(label);
                // The buttons are right-aligned on an 86-pixel pitch, which is an 80-pixel width
                // plus a 6-pixel gap. With three buttons, x starts at 360 - 16 - 258 = 86, and the
                // last button ends at 338.
                int x = ClientSize.Width - 16 - buttons.Count * 86;
                foreach (var b in buttons)
                {
                    var btn = new SimpleButton { Text = b.Key, DialogResult = b.Value, Location = new Point(x, 110), Size = new Size(80, 26) };
                    Controls.Add(btn);
                    x += 86;
                }
            }
        }
    }

    /// <summary>Borderless notice showing ConfirmText.</summary>
    public class ConfirmMessageBoxForm : XtraForm
    {
        readonly LabelControl lblConfirm;

        public ConfirmMessageBoxForm()
        {
            // Manual placement means the caller must set Location before showing the form.
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            // It stays above other windows but does not appear in the taskbar.
            TopMost = true;
            lblConfirm = new LabelControl { AutoSize = false, Dock = DockStyle.Fill, Padding = new Padding(12) };
            Controls.Add(lblConfirm);
        }

        public string ConfirmText
        {
            get => lblConfirm.Text;
            set => lblConfirm.Text = value;
        }
    }

    /// <summary>Dialog showing a title and a read-only detail text.</summary>
    public class RDetailDialog : XtraForm
    {
        readonly LabelControl lblTitle;
        readonly MemoEdit memoDetail;
        readonly SimpleButton btnOk;

        public RDetailDialog()
        {
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(520, 360);
            lblTitle = new LabelControl { Dock = DockStyle.Top, AutoSize = false, Height = 28, Font = new Font(Font, FontStyle.Bold) };
            memoDetail = new MemoEdit { Dock = DockStyle.Fill, ReadOnly = true };
            btnOk = new SimpleButton { Text = "确 定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The Fill memo is added first so it is docked last and takes only the space left by
            // the title and button.
            Controls.Add(memoDetail);
            Controls.Add(lblTitle);
            Controls.Add(btnOk);
            // Pressing Enter confirms the dialog.
            AcceptButton = btnOk;
        }

        public string Title
        {
            get => lblTitle.Text;
            set => lblTitle.Text = value;
        }

        public string ServiceTable
        {
            get => memoDetail.Text;
            set => memoDetail.Text = value;
        }

        /// <summary>
        /// This mirrors DialogResult, which is OK only after the button was used.
        /// </summary>
        public DialogResult BringWatcher => DialogResult;
    }

    /// <summary>Dialog asking for one line of text.</summary>
    public class StringFetcher : XtraForm
    {
        internal LabelControl label2;
        internal TextEdit textEdit1;
        SimpleButton btnOk;
        SimpleButton btnCancel;

        public StringFetcher()
        {
            label2 = new LabelControl { Location = new Point(16, 16) };
            textEdit1 = new TextEdit { Location = new Point(16, 40), Size = new Size(328, 22) };
            btnOk = new SimpleButton { Text = "确 定", DialogResult = DialogResult.OK, Location = new Point(178, 76), Size = new Size(80, 26) };
            btnCancel = new SimpleButton { Text = "取 消", DialogResult = DialogResult.Cancel, Location = new Point(264, 76), Size = new Size(80, 26) };
            Controls.AddRange(new Control[] { label2, textEdit1, btnOk, btnCancel });
            // Enter confirms and Esc cancels, even while focus is in the text box.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 114);
        }

        /// <summary>
        /// This mirrors DialogResult, so the caller reads textEdit1 only when it is OK.
        /// </summary>
        public DialogResult BringWatcher => DialogResult;
    }
}
