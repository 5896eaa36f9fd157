using System.Drawing;
using DevExpress.XtraEditors;

namespace dalmetia
{
    partial class Pager
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnFirst = new SimpleButton();
            this.btnPrevious = new SimpleButton();
            this.txtCurrentPage = new TextEdit();
            this.btnNext = new SimpleButton();
            this.btnLast = new SimpleButton();
            this.lblPageCount = new LabelControl();
            this.cboPages = new ComboBoxEdit();
            this.lblPage = new LabelControl();
            this.btnExportCurrent = new SimpleButton();
            this.btnExportAll = new SimpleButton();
            this.SuspendLayout();
            this.btnFirst.Text = "首页";
            this.btnFirst.Bounds = new Rectangle(3, 3, 50, 24);
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            this.btnPrevious.Text = "上一页";
            this.btnPrevious.Bounds = new Rectangle(56, 3, 60, 24);
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            this.txtCurrentPage.Bounds = new Rectangle(119, 4, 90, 22);
            this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
            this.btnNext.Text = "下一页";
            this.btnNext.Bounds = new Rectangle(212, 3, 60, 24);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            this.btnLast.Text = "末页";
            this.btnLast.Bounds = new Rectangle(275, 3, 50, 24);
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            this.lblPageCount.Text = "共 0 页";
            this.lblPageCount.Location = new Point(330, 8);
            this.lblPage.Text = "转到";
            this.lblPage.Location = new Point(390, 8);
            this.cboPages.Bounds = new Rectangle(425, 4, 130, 22);
            this.cboPages.SelectedIndexChanged += new System.EventHandler(this.cboPages_SelectedIndexChanged);
            this.btnExportCurrent.Text = "导出当前页";
            this.btnExportCurrent.Bounds = new Rectangle(560, 3, 80, 24);
            this.btnExportCurrent.Click += new System.EventHandler(this.btnExportCurrent_Click);
            this.btnExportAll.Text = "导出全部";
            this.btnExportAll.Bounds = new Rectangle(643, 3, 80, 24);
            this.btnExportAll.Click += (sender, e) => this.exportAllHandler?.Invoke(sender, new PageChangedEventArgs(this._currentPageIndex));
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnFirst, this.btnPrevious, this.txtCurrentPage, this.btnNext, this.btnLast, this.lblPageCount, this.lblPage, this.cboPages, this.btnExportCurrent, this.btnExportAll });
            this.Name = "Pager";
            this.Size = new Size(728, 30);
            this.ResumeLayout(false);
        }
    }
}
