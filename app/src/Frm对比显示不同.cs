/*
 * Defines a DevExpress XtraForm that lays out a spreadsheet control, several buttons, a drop-down
 * button, a label and separators inside a layout control, and adds a popup menu with two bar
 * button items that belong to a bar manager. Callers pass data in through the CrossPageData
 * property. That property's nested type bundles one string with a list of title models and a list
 * of data-row models. The constructor builds the controls, and Dispose passes cleanup to the base
 * form.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ixnotia;
using dalmetia;
using Cross.Models;
using DevExpress.Spreadsheet;
using app.data;
using ExcelCmp.Common;

namespace app
{
    public partial class Frm对比显示不同 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Component container typed as System.ComponentModel.IContainer, declared apart from the
        /// visual controls listed below it.
        /// </summary>
        private System.ComponentModel.IContainer _GetterTask;
        /// <summary>
        /// Root layout control that hosts the editors; the LayoutControlGroup, LayoutControlItem,
        /// EmptySpaceItem and SimpleSeparator fields that follow set the position of each editor
        /// inside it.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl m_ResolverTask;
        private DevExpress.XtraLayout.LayoutControlGroup interceptorTask;
        private DevExpress.XtraEditors.SimpleButton proxyTask;
        /// <summary>
        /// Spreadsheet control that shows a workbook on the form; its cells are of the
        /// DevExpress.Spreadsheet Cell type, which InvokeTask's delegate parameter also takes.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl _PrinterTask;
        private DevExpress.XtraLayout.LayoutControlItem filterTask;
        private DevExpress.XtraLayout.LayoutControlItem _ValueTask;
        private DevExpress.XtraLayout.SimpleSeparator m_AttributeTask;
        private DevExpress.XtraEditors.LabelControl m_CallbackTask;
        private DevExpress.XtraLayout.LayoutControlItem tokenTask;
        private DevExpress.XtraLayout.SimpleSeparator m_WorkerTask;
        private DevExpress.XtraEditors.SimpleButton _SpecificationTask;
        private DevExpress.XtraLayout.LayoutControlItem m_ErrorTask;
        private DevExpress.XtraLayout.EmptySpaceItem m_QueueTask;
        private DevExpress.XtraLayout.SimpleSeparator m_MethodTask;
        private DevExpress.XtraEditors.DropDownButton m_RulesTask;
        private DevExpress.XtraLayout.LayoutControlItem _ItemTask;
        /// <summary>
        /// Popup menu whose entries are the two BarButtonItem fields that follow; DevExpress bar
        /// items such as these are managed through a BarManager, here m_ParamTask.
        /// </summary>
        private DevExpress.XtraBars.PopupMenu descriptorTask;
        private DevExpress.XtraBars.BarButtonItem m_RegistryTask;
        private DevExpress.XtraBars.BarButtonItem _MockTask;
        /// <summary>
        /// Bar manager that owns the popup menu's items; the four BarDockControl fields that follow
        /// are its docking areas on the form's edges.
        /// </summary>
        private DevExpress.XtraBars.BarManager m_ParamTask;
        private DevExpress.XtraBars.BarDockControl clientTask;
        private DevExpress.XtraBars.BarDockControl databaseTask;
        private DevExpress.XtraBars.BarDockControl issuerTask;
        private DevExpress.XtraBars.BarDockControl merchantTask;
        private DevExpress.XtraEditors.SimpleButton producerTask;
        private DevExpress.XtraLayout.LayoutControlItem facadeTask;
        private DevExpress.XtraEditors.SimpleButton mapperTask;
        private DevExpress.XtraEditors.SimpleButton containerTask;
        private DevExpress.XtraLayout.LayoutControlItem _AdvisorTask;
        private DevExpress.XtraLayout.LayoutControlItem m_ManagerTask;
        private DevExpress.XtraLayout.EmptySpaceItem _FactoryTask;
        private DevExpress.XtraEditors.SimpleButton _MappingTask;
        private DevExpress.XtraEditors.SimpleButton m_ClassTask;
        private DevExpress.XtraLayout.LayoutControlItem _PolicyTask;
        private DevExpress.XtraLayout.LayoutControlItem m_TemplateTask;
        private DevExpress.XtraLayout.EmptySpaceItem m_RepositoryTask;
        private DevExpress.XtraLayout.EmptySpaceItem interpreterTask;

        #region ========================构造函数====================


        /// <summary>
        /// Creates and arranges all the controls above; CrossPageData is not assigned here, so it
        /// stays null until a caller sets it.
        /// </summary>
        public Frm对比显示不同()
        {
            InitializeComponent();
        }


        #endregion


        #region ========================公开属性====================

        /// <summary>
        /// Auto-property with no checks in its setter, so it accepts null or a partly filled
        /// SCrossPageData, and a later set replaces the earlier value.
        /// </summary>
        public SCrossPageData CrossPageData  { get; set; }

        #endregion

        #region ==================Form基础事件方法====================

        private void CloneTask(object sender, EventArgs e)
        {
        }

        private void AddTask()
        {
        }

        private void PopTask()
        {
        }

        private void PrepareTask()
        {
        }

        private void SearchTask(List<string> init)
        {
        }

        private void AssetTask(int previous_def, List<object> connection)
        {
        }

        private void EnableTask(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void PostTask(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void UpdateTask(object sender, EventArgs e)
        {
        }

        private void InvokeTask(Action<Cell> cellAction)
        {
        }

        private void InsertTask(object sender, EventArgs e)
        {
        }

        private void CalcTask(object sender, EventArgs e)
        {
        }

        private void ComputeTask(object sender, EventArgs e)
        {
        }

        private async void RemoveTask(object sender, EventArgs e)
        {
        }

        private async void CountTask(object sender, EventArgs e)
        {
        }

        private void ExcludeTask(object sender, EventArgs e)
        {
        }

        private void IncludeTask(List<XMathRuleModel> rules)
        {
        }

        #endregion

        private void ResolveTask()
        {
        }

        /// <summary>
        /// Passes the flag straight to the base form; with disposing true, the base Form disposes
        /// its child controls as well as its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void CompareTask()
        {
        }

        private void RunTask()
        {
        }

        private void RegisterTask()
        {
        }

        private void CallTask(List<XMathRuleModel> rules)
        {
        }

        private void CancelTask()
        {
        }

        private async Task NewTask()
        {
        }

        private async Task ListTask(dalmetia.SSM value)
        {
        }

        private async Task WriteTask()
        {
        }

        private async Task InitTask(dalmetia.SSM v)
        {
        }

        private void MoveTask()
        {
        }

        /// <summary>
        /// Plain data holder with three settable auto-properties and no logic; each property starts
        /// as null, so whoever builds an instance must create the two lists before adding items to
        /// them.
        /// </summary>
        public class SCrossPageData
        {
            public string sMd5 { get; set; }

            public List<XTitleModel> titleList { get; set; }

            /// <summary>
            /// Data rows of type X_DataRow; nothing in the class ties their count or order to
            /// titleList, so any matching between the two lists is up to the caller.
            /// </summary>
            public List<X_DataRow> dataRowList { get; set; }
        }
    }
}
