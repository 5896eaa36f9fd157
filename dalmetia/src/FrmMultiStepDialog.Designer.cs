using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

namespace dalmetia
{
    partial class FrmMultiStepDialog
    {
        private void InitializeComponent()
        {
            this.tabControl = new XtraTabControl();
            this.tabPageWF = new XtraTabPage();
            this.tabPageFormAttach = new XtraTabPage();
            this.layoutControlMulti = new LayoutControl();
            this.multiRoot = new LayoutControlGroup();
            this.m_Cache = new SimpleButton();
            this.m_Commit = new SimpleButton();
            this.layoutControlWFType = new LayoutControlItem();
            this.layoutControlAttchItem = new LayoutControlItem();
            this.emptSpace1 = new EmptySpaceItem();
            this.emptSpace4 = new EmptySpaceItem();
            this.SuspendLayout();
            this.tabPageWF.Text = "工作流";
            this.tabPageFormAttach.Text = "附件";
            this.tabControl.TabPages.AddRange(new XtraTabPage[] { this.tabPageWF, this.tabPageFormAttach });
            this.tabControl.Dock = DockStyle.Fill;
            this.m_Cache.Text = "保存草稿";
            this.m_Commit.Text = "提交";
            this.emptSpace1.Location = new Point(0, 0);
            this.emptSpace1.Size = new Size(420, 30);
            this.layoutControlAttchItem.Control = this.m_Cache;
            this.layoutControlAttchItem.TextVisible = false;
            this.layoutControlAttchItem.Location = new Point(420, 0);
            this.layoutControlAttchItem.Size = new Size(90, 30);
            this.layoutControlWFType.Control = this.m_Commit;
            this.layoutControlWFType.TextVisible = false;
            this.layoutControlWFType.Location = new Point(510, 0);
            this.layoutControlWFType.Size = new Size(90, 30);
            this.emptSpace4.Location = new Point(600, 0);
            this.emptSpace4.Size = new Size(10, 30);
            this.multiRoot.GroupBordersVisible = false;
            this.multiRoot.Items.AddRange(new BaseLayoutItem[] { this.emptSpace1, this.layoutControlAttchItem, this.layoutControlWFType, this.emptSpace4 });
            this.layoutControlMulti.Root = this.multiRoot;
            this.layoutControlMulti.Controls.Add(this.m_Cache);
            this.layoutControlMulti.Controls.Add(this.m_Commit);
            this.layoutControlMulti.Dock = DockStyle.Bottom;
            this.layoutControlMulti.Height = 50;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.layoutControlMulti);
            this.ClientSize = new Size(640, 480);
            this.Name = "FrmMultiStepDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
