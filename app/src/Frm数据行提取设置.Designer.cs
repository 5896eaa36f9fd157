using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace app
{
    partial class Frm数据行提取设置
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.labelControl1 = new LabelControl();
            this.textEdit1 = new TextEdit();
            this.cmbColumnList = new ComboBoxEdit();
            this.comboBoxEdit2 = new ComboBoxEdit();
            this.btnList = new SimpleButton();
            this.btnSet = new SimpleButton();
            this.chkCellValueMatch = new CheckEdit();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.simpleSeparator1 = new SimpleSeparator();
            this.simpleSeparator2 = new SimpleSeparator();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            this.labelControl1.Text = "数据行提取设置";
            this.btnList.Text = "设置数据";
            this.btnSet.Text = "设置";
            this.chkCellValueMatch.Text = "单元格值匹配";
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            this.layoutControl1.Controls.AddRange(new Control[] { this.labelControl1, this.textEdit1, this.cmbColumnList, this.comboBoxEdit2, this.btnList, this.btnSet, this.chkCellValueMatch });
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            Place(this.layoutControlItem1, this.labelControl1, 0, 0, 400);
            this.simpleSeparator1.Location = new Point(0, 30);
            this.simpleSeparator1.Size = new Size(400, 2);
            Place(this.layoutControlItem2, this.textEdit1, 0, 32, 400);
            Place(this.layoutControlItem3, this.cmbColumnList, 0, 62, 300);
            Place(this.layoutControlItem5, this.btnList, 300, 62, 100);
            Place(this.layoutControlItem4, this.comboBoxEdit2, 0, 92, 400);
            Place(this.layoutControlItem7, this.chkCellValueMatch, 0, 122, 400);
            this.emptySpaceItem1.Location = new Point(0, 152);
            this.emptySpaceItem1.Size = new Size(400, 40);
            this.simpleSeparator2.Location = new Point(0, 192);
            this.simpleSeparator2.Size = new Size(400, 2);
            this.emptySpaceItem2.Location = new Point(0, 194);
            this.emptySpaceItem2.Size = new Size(150, 30);
            Place(this.layoutControlItem6, this.btnSet, 150, 194, 100);
            this.emptySpaceItem3.Location = new Point(250, 194);
            this.emptySpaceItem3.Size = new Size(150, 30);
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1, this.simpleSeparator1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem5,
                this.layoutControlItem4, this.layoutControlItem7, this.emptySpaceItem1, this.simpleSeparator2, this.emptySpaceItem2,
                this.layoutControlItem6, this.emptySpaceItem3 });
            this.ClientSize = new Size(420, 250);
            this.Controls.Add(this.layoutControl1);
            this.Text = "数据行提取设置";
            this.Load += new System.EventHandler(this.Frm数据行提取设置_Load);
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private static void Place(LayoutControlItem item, Control control, int x, int y, int width)
        {
            item.Control = control;
            item.TextVisible = false;
            item.Location = new Point(x, y);
            item.Size = new Size(width, 30);
        }
    }
}
