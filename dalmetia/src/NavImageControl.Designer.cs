namespace dalmetia
{
    partial class NavImageControl
    {
        private void InitializeComponent()
        {
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.SuspendLayout();
            this.pictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEdit.MouseEnter += new System.EventHandler(this.PictureEdit_MouseEnter);
            this.pictureEdit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureEdit_MouseMove);
            this.pictureEdit.Click += new System.EventHandler(this.PictureEdit_Click);
            this.Controls.Add(this.pictureEdit);
            this.Name = "NavImageControl";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }
    }
}
