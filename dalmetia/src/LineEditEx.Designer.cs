using DevExpress.XtraEditors;

namespace dalmetia
{
    partial class LineEditEx
    {
        private void InitializeComponent()
        {
            this.textEdit = new TextEdit();
            this.SuspendLayout();
            this.textEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textEdit.Location = new System.Drawing.Point(0, 0);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new System.Drawing.Size(150, 20);
            this.textEdit.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
            this.textEdit.EditValueChanged += new System.EventHandler(this.TextEdit_EditValueChanged);
            this.textEdit.Enter += new System.EventHandler(this.TextEdit_Enter);
            this.textEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextEdit_KeyPress);
            this.textEdit.Click += new System.EventHandler(this.TextEdit_Click);
            this.textEdit.Validating += new System.ComponentModel.CancelEventHandler(this.TextEdit_Validating);
            this.textEdit.Leave += new System.EventHandler(this.TextEdit_Leave);
            this.Controls.Add(this.textEdit);
            this.Name = "LineEditEx";
            this.Size = new System.Drawing.Size(150, 22);
            this.ResumeLayout(false);
        }
    }
}
