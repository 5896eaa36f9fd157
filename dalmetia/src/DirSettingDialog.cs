/*
 * Collects a folder path in a modal dialog. GetPathName builds the dialog, writes the caption,
 * prompt and optional prefill straight onto the controls, shows it modally and returns PathName.
 * OK copies the text box into PathName and Cancel sets it to null, so the caller tells cancel
 * (null) from an accepted empty box (""). Typed keys are discarded, so the path can change only
 * through the prefill, the browse button or the backslash button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors.Container;
using System.IO;

namespace dalmetia
{
    /// <summary>
    /// Modal dialog for entering a folder path. The result is read from PathName after the dialog
    /// closes.
    /// </summary>
    public class DirSettingDialog : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private TextEdit textEdit1;
        private LabelControl label1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;

        /// <summary>
        /// 窗口标题
        /// </summary>
        public string Title { get; set; }

        public string TipText { get; set; }

        public string PathName { get; set; }

        public DirSettingDialog()
        {
            // Creates the controls and wires every click and key handler, so it has to run before
            // anything touches label1 or textEdit1, as GetPathName does right after construction.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化窗口
        /// </summary>
        protected void InitWindow()
        {
            this.Text = Title;
            label1.Text = TipText;
            textEdit1.Text = PathName;
            this.BackColor = Color.FromArgb(0, 183, 195);
            this.Appearance.BackColor = Color.FromArgb(0, 183, 195);
            simpleButton1.Appearance.BackColor = Color.FromArgb(0, 183, 195);
            simpleButton1.Appearance.BackColor = Color.FromArgb(224, 255, 255);

        }

        /// <summary>
        /// Write-only. Hiding the browse button shifts the other three buttons left so they stay
        /// grouped, for example OK moves from x 136 to 89.
        /// </summary>
        public bool OpenDirBtnVisible
        {
            set { 
               if(value)
                {
                    simpleButton4.Visible = true;
                    simpleButton2.Location = new System.Drawing.Point(218, 67);
                    simpleButton3.Location = new System.Drawing.Point(191, 67);
                    // These three positions are the ones InitializeComponent sets, so passing true
                    // restores the default layout.
                    simpleButton1.Location = new System.Drawing.Point(136, 67);

                }
                else
                {
                    simpleButton4.Visible = false;
                    simpleButton2.Location = new System.Drawing.Point(180, 67);
                    simpleButton3.Location = new System.Drawing.Point(153, 67);
                    simpleButton1.Location = new System.Drawing.Point(89, 67);
               }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetPathName(string title, string tipText, string pathName, bool prefillPath = true)
        {
            DirSettingDialog dialog = new DirSettingDialog();
            // The caption and prompt go onto the form and label directly, not through Title and
            // TipText.
            dialog.Text = title;
            dialog.label1.Text = tipText;
            // With prefillPath false the box starts empty. Because typing is blocked, only the
            // browse button can then put a path into it.
            if(prefillPath)
            {
                dialog.textEdit1.Text = pathName;
            }
            // ShowDialog blocks until a handler calls Close or the user closes the window. The
            // outcome is read from PathName, not from the returned DialogResult.
            dialog.ShowDialog();
            // Holds the text-box contents after OK and null after Cancel. Closing from the title
            // bar leaves PathName unassigned, so a fresh dialog returns null there as well.
            return dialog.PathName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCancelClick(object sender, System.EventArgs e)
        {
            // Null here is how GetPathName's caller detects a cancel, as opposed to OK on an empty
            // box, which yields "".
            PathName = null;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOkClick(object sender, System.EventArgs e)
        {
            // The text is taken as it stands, with no check that it is empty or that the folder
            // exists.
            PathName = textEdit1.Text;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnBrowseClick(object sender, System.EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Browsing starts from the computer root, so every drive is reachable in the tree.
            dialog.RootFolder = Environment.SpecialFolder.MyComputer;
            // The browser opens at the parent of the typed path. For example, "C:\a\b" opens at
            // "C:\a", while "C:\a\b\" opens at "C:\a\b".
            dialog.SelectedPath = string.IsNullOrEmpty(textEdit1.Text) ? string.Empty : Path.GetDirectoryName(textEdit1.Text);
            // Cancelling the browser leaves the old path untouched. A chosen path has no trailing
            // backslash, so the next browse opens one level up unless the backslash button is
            // pressed first.
            if (dialog.ShowDialog() == DialogResult.OK)
                textEdit1.Text = dialog.SelectedPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCheckClick(object sender, System.EventArgs e)
        {
            // An empty box only raises the warning and leaves the text empty.
            if(textEdit1.Text != "")
            {
                // Appends a trailing backslash at most once: "C:\data" becomes "C:\data\".
                if(textEdit1.Text.Substring(textEdit1.Text.Length - 1, 1) != ("\\"))
                {
                    textEdit1.Text += "\\";
                }
                
            }
            else
            {
                MsgDialog.Warning("路径不能为空！", "警告");
            }


        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnPathKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Every typed character is discarded, so the text changes only by prefill, the browse
            // button or the backslash button.
            e.Handled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            components?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order follows left-to-right position: label, path box, OK at x 136, backslash at
        /// 191, Cancel at 218, browse at 272. The fixed border with no maximise or minimise box
        /// keeps the 388×100 client size fixed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.textEdit1 = new TextEdit();
            this.label1 = new LabelControl();
            this.simpleButton1 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton3 = new SimpleButton();
            this.simpleButton4 = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            this.SuspendLayout();

            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 14);
            this.label1.TabIndex = 0;

            this.textEdit1.Location = new System.Drawing.Point(12, 35);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Size = new System.Drawing.Size(364, 20);
            this.textEdit1.TabIndex = 1;
            this.textEdit1.KeyPress += new KeyPressEventHandler(this.OnPathKeyPress);

            this.simpleButton1.Location = new System.Drawing.Point(136, 67);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(50, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "确 定";
            this.simpleButton1.Click += new EventHandler(this.OnOkClick);

            this.simpleButton3.Location = new System.Drawing.Point(191, 67);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(23, 23);
            this.simpleButton3.TabIndex = 3;
            this.simpleButton3.Text = "\\";
            this.simpleButton3.Click += new EventHandler(this.OnCheckClick);

            this.simpleButton2.Location = new System.Drawing.Point(218, 67);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(50, 23);
            this.simpleButton2.TabIndex = 4;
            this.simpleButton2.Text = "取 消";
            this.simpleButton2.Click += new EventHandler(this.OnCancelClick);

            this.simpleButton4.Location = new System.Drawing.Point(272, 67);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(50, 23);
            this.simpleButton4.TabIndex = 5;
            this.simpleButton4.Text = "...";
            this.simpleButton4.Click += new EventHandler(this.OnBrowseClick);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton4);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DirSettingDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
