/*
 * Shows a modal multi-line text box and passes its text back through an SCrossPageData object.
 * Load copies that object's title, content and tip into the form; OK writes the memo text into
 * Content, calls RefreshPageAction and closes with DialogResult.OK. GetInputText wraps this round
 * trip for one string, and GetInputList splits the result into items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace dalmetia
{
    public partial class FrmContentDialog : XtraForm
    {
        /// <summary>
        /// 跨页面参数
        /// </summary>
        public SCrossPageData CrossPageData { get; set; }

        public FrmContentDialog()
        {
            InitializeComponent();
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // Content is stored before DialogResult is set, because setting it closes the modal
            // form and callers read Content right after ShowDialog returns.
            SaveContent();
            DialogResult = DialogResult.OK;
        }

        void FrmContentDialog_Load(object sender, EventArgs e)
        {
            ShowCrossPageData();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing without a DialogResult makes ShowDialog return Cancel, which GetInputText
            // turns into null.
            Close();
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or closed, and the entered text otherwise. An
        /// empty tipText hides the tip label.
        /// </summary>
        public static string GetInputText(string txtDefault, string title, string tipText = "") 
        {
            FrmContentDialog frmContentDialog = new FrmContentDialog();
            // Title and Content on CrossPageData stay null, so ShowCrossPageData keeps this
            // caption and the default memo text set below.
            frmContentDialog.Text = title;
            frmContentDialog.CrossPageData = new SCrossPageData();
            frmContentDialog.CrossPageData.TipText = tipText;
            frmContentDialog.memoInput.Text = txtDefault;
            if (frmContentDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return frmContentDialog.CrossPageData.Content;
        }

        /// <summary>
        /// 获取文本列表输入
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="separator">分隔符，为空或“换行”时按行拆分</param>
        /// <param name="tipText">提示文本</param>
        /// <returns></returns>
        public static List<string> GetInputList(string title, string separator, string tipText = "")
        {
            string content = GetInputText("", title, tipText);
            if (content == null)
            {
                return null;
            }
            // Carriage returns are removed first: "a\r\nb\r\n" becomes "a\nb\n" and splits to [a,
            // b].
            content = content.Replace("\r", "");

            if (separator == "换行" || separator == "")
            {
                char[] separators = { '\r', '\n' };
                return new List<string>(content.Split(separators, StringSplitOptions.RemoveEmptyEntries));
            }

            // With a custom separator, newlines are dropped so wrapped input joins up: "x,\ny,,z"
            // becomes "x,y,,z" and yields [x, y, z], since empty pieces are discarded.
            content = content.Replace("\n", "");
            return new List<string>(content.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                    components = null;
                }
            }
            base.Dispose(disposing);
        }

        void ShowCrossPageData()
        {
            if (CrossPageData == null)
            {
                return;
            }
            // An empty Title or Content leaves the current caption or memo text as it is instead
            // of clearing it.
            if (!string.IsNullOrEmpty(CrossPageData.Title))
            {
                Text = CrossPageData.Title;
            }
            if (!string.IsNullOrEmpty(CrossPageData.Content))
            {
                memoInput.Text = CrossPageData.Content;
            }
            itemInput.Text = CrossPageData.TipText;
            itemInput.TextVisible = !string.IsNullOrEmpty(CrossPageData.TipText);
        }

        void SaveContent()
        {
            if (CrossPageData == null)
            {
                return;
            }
            CrossPageData.Content = memoInput.Text;
            CrossPageData.RefreshPageAction?.Invoke(memoInput.Text);
        }

        /// <summary>
        /// 跨页面参数
        /// </summary>
        public class SCrossPageData
        {
            /// <summary>
            /// 标题
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// 提示文本
            /// </summary>
            public string TipText { get; set; }

            /// <summary>
            /// 输入内容
            /// </summary>
            public string Content { get; set; }

            /// <summary>
            /// 确定后回传输入内容
            /// </summary>
            public Action<string> RefreshPageAction { get; set; }
        }
    }
}
