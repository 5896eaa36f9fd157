using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace app
{
    partial class Frm表内行比较
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.labelControl1 = new LabelControl();
            this.btnOpen = new SimpleButton();
            this.btnFind = new SimpleButton();
            this.btnFilter = new SimpleButton();
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutItemSheet = new LayoutControlItem();
            this.simpleSeparator1 = new SimpleSeparator();
            this.simpleSeparator2 = new SimpleSeparator();
            this.openExcelDialog = new OpenFileDialog();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            this.labelControl1.Text = "表内行比较";
            this.btnOpen.Text = "打开";
            this.btnFind.Text = "查找";
            this.btnFilter.Text = "筛选";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.btnOpen);
            this.layoutControl1.Controls.Add(this.btnFind);
            this.layoutControl1.Controls.Add(this.btnFilter);
            this.layoutControl1.Controls.Add(this.spreadsheetControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlItem2.Control = this.labelControl1;
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Size = new Size(560, 30);
            this.layoutControlItem3.Control = this.btnOpen;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Location = new Point(560, 0);
            this.layoutControlItem3.Size = new Size(120, 30);
            this.layoutControlItem4.Control = this.btnFind;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.Location = new Point(680, 0);
            this.layoutControlItem4.Size = new Size(120, 30);
            this.layoutControlItem5.Control = this.btnFilter;
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.Location = new Point(800, 0);
            this.layoutControlItem5.Size = new Size(120, 30);
            this.simpleSeparator1.Location = new Point(0, 30);
            this.simpleSeparator1.Size = new Size(920, 2);
            this.layoutItemSheet.Control = this.spreadsheetControl1;
            this.layoutItemSheet.Text = "请选择表行的设定位置";
            this.layoutItemSheet.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutItemSheet.Location = new Point(0, 32);
            this.layoutItemSheet.Size = new Size(920, 566);
            this.simpleSeparator2.Location = new Point(0, 598);
            this.simpleSeparator2.Size = new Size(920, 2);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5,
                this.simpleSeparator1, this.layoutItemSheet, this.simpleSeparator2 });
            this.ClientSize = new Size(940, 620);
            this.Controls.Add(this.layoutControl1);
            this.Text = "表内行比较";
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
