using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace app
{
    partial class Frm对比显示不同
    {
        private void InitializeComponent()
        {
            this._GetterTask = new System.ComponentModel.Container();
            this.m_ResolverTask = new LayoutControl();
            this.interceptorTask = new LayoutControlGroup();
            this.m_CallbackTask = new LabelControl();
            this._PrinterTask = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.m_RulesTask = new DropDownButton();
            this.proxyTask = new SimpleButton();
            this._SpecificationTask = new SimpleButton();
            this.producerTask = new SimpleButton();
            this.mapperTask = new SimpleButton();
            this.containerTask = new SimpleButton();
            this._MappingTask = new SimpleButton();
            this.m_ClassTask = new SimpleButton();
            this.tokenTask = new LayoutControlItem();
            this.filterTask = new LayoutControlItem();
            this._ItemTask = new LayoutControlItem();
            this._ValueTask = new LayoutControlItem();
            this.m_ErrorTask = new LayoutControlItem();
            this.facadeTask = new LayoutControlItem();
            this._AdvisorTask = new LayoutControlItem();
            this.m_ManagerTask = new LayoutControlItem();
            this._PolicyTask = new LayoutControlItem();
            this.m_TemplateTask = new LayoutControlItem();
            this.m_AttributeTask = new SimpleSeparator();
            this.m_WorkerTask = new SimpleSeparator();
            this.m_MethodTask = new SimpleSeparator();
            this.m_QueueTask = new EmptySpaceItem();
            this._FactoryTask = new EmptySpaceItem();
            this.m_RepositoryTask = new EmptySpaceItem();
            this.interpreterTask = new EmptySpaceItem();
            this.m_ParamTask = new BarManager(this._GetterTask);
            this.clientTask = new BarDockControl();
            this.databaseTask = new BarDockControl();
            this.issuerTask = new BarDockControl();
            this.merchantTask = new BarDockControl();
            this.m_RegistryTask = new BarButtonItem();
            this._MockTask = new BarButtonItem();
            this.descriptorTask = new PopupMenu(this._GetterTask);
            this.SuspendLayout();
            // bar manager and the drop-down menu
            this.m_ParamTask.Form = this;
            this.m_ParamTask.DockControls.Add(this.clientTask);
            this.m_ParamTask.DockControls.Add(this.databaseTask);
            this.m_ParamTask.DockControls.Add(this.issuerTask);
            this.m_ParamTask.DockControls.Add(this.merchantTask);
            this.m_ParamTask.Items.AddRange(new BarItem[] { this.m_RegistryTask, this._MockTask });
            this.m_RegistryTask.ItemClick += new ItemClickEventHandler(this.EnableTask);
            this._MockTask.ItemClick += new ItemClickEventHandler(this.PostTask);
            this.descriptorTask.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.m_RegistryTask), new LinkPersistInfo(this._MockTask) });
            this.descriptorTask.Manager = this.m_ParamTask;
            this.m_RulesTask.DropDownControl = this.descriptorTask;
            // layout: a row of buttons over the spreadsheet
            this.m_ResolverTask.Controls.AddRange(new Control[] { this.m_CallbackTask, this.m_RulesTask, this.proxyTask, this._SpecificationTask,
                this.producerTask, this.mapperTask, this.containerTask, this._MappingTask, this.m_ClassTask, this._PrinterTask });
            this.m_ResolverTask.Dock = DockStyle.Fill;
            this.m_ResolverTask.Root = this.interceptorTask;
            var row = new[] { this.tokenTask, this._ItemTask, this.filterTask, this.m_ErrorTask, this.facadeTask, this._AdvisorTask, this.m_ManagerTask, this._PolicyTask, this.m_TemplateTask };
            var ctl = new Control[] { this.m_CallbackTask, this.m_RulesTask, this.proxyTask, this._SpecificationTask, this.producerTask, this.mapperTask, this.containerTask, this._MappingTask, this.m_ClassTask };
            for (int i = 0; i < row.Length; i++)
            {
                row[i].Control = ctl[i];
                row[i].TextVisible = false;
                row[i].Location = new Point(i * 100, 0);
                row[i].Size = new Size(100, 30);
            }
            this.m_AttributeTask.Location = new Point(0, 30);
            this.m_AttributeTask.Size = new Size(900, 2);
            this._ValueTask.Control = this._PrinterTask;
            this._ValueTask.TextVisible = false;
            this._ValueTask.Location = new Point(0, 32);
            this._ValueTask.Size = new Size(900, 500);
            this.m_WorkerTask.Location = new Point(0, 532);
            this.m_WorkerTask.Size = new Size(900, 2);
            this.interceptorTask.Items.AddRange(row);
            this.interceptorTask.Items.AddRange(new BaseLayoutItem[] { this.m_AttributeTask, this._ValueTask, this.m_WorkerTask });
            this.ClientSize = new Size(920, 560);
            this.Controls.Add(this.m_ResolverTask);
            this.Controls.Add(this.clientTask);
            this.Controls.Add(this.databaseTask);
            this.Controls.Add(this.issuerTask);
            this.Controls.Add(this.merchantTask);
            this.Text = "对比显示不同";
            this.ResumeLayout(false);
        }
    }
}
