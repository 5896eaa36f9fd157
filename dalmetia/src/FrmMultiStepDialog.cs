/*
 * A DevExpress dialog form with a tab control that holds a workflow page and an attachment page,
 * plus draft-save and submit buttons arranged by a layout control. Callers can embed other forms
 * as extra tabs through AddTabPageList, which turns each one into a borderless child control
 * docked inside a new tab page. Dispose releases the component container before the base form
 * cleans up.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Container;
using ixnotia;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using dalmetia.Base;
using dalmetia.Common;
using dalmetia.GridBill;
using dalmetia.Others;
using dalmetia.CommForms;
using Newtonsoft.Json;
using DevExpress.Data;

namespace dalmetia
{
    public partial class FrmMultiStepDialog : XtraForm
    {
        #region 声明

        /// <summary>
        /// 组件容器
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// tabs标签控件
        /// </summary>
        private XtraTabControl tabControl;
        /// <summary>
        /// 标签1 工作流
        /// </summary>
        private XtraTabPage tabPageWF;
        /// <summary>
        /// 标签2 附件
        /// </summary>
        private XtraTabPage tabPageFormAttach;
        /// <summary>
        /// 布局控件
        /// </summary>
        private LayoutControl layoutControlMulti;
        /// <summary>
        /// layoutControlMulit Root
        /// </summary>
        private LayoutControlGroup multiRoot;
        /// <summary>
        /// 保存草稿按钮
        /// </summary>
        private SimpleButton m_Cache;
        /// <summary>
        /// 提交按钮
        /// </summary>
        private SimpleButton m_Commit;
        /// <summary>
        /// 群集子控件组 标签1 工作流
        /// </summary>
        private LayoutControlItem layoutControlWFType;
        /// <summary>
        /// 群集子控件组 标签1 附件
        /// </summary>
        private LayoutControlItem layoutControlAttchItem;
        /// <summary>
        /// 空间组 1
        /// </summary>
        private EmptySpaceItem emptSpace1;
        private EmptySpaceItem emptSpace4;
        #endregion

        /// <summary>
        /// Shared by every instance rather than held per form; the constructor does not assign it,
        /// so it can be null.
        /// </summary>
        internal static FrmMultiStepDialog Mulitdlg;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMultiStepDialog()
        {
            // Sets up the form's controls, which the other members such as TabHeaderVisibleEx and
            // AddTabPageList rely on.
            InitializeComponent();

        }

        /// <summary>
        /// 多标签形式切换
        /// </summary>
        public bool TabHeaderVisibleEx
        {
            // Reads the tab control's current visibility, so it also reflects changes made
            // directly on the control.
            get { return tabControl.Visible; }
            set
            {
            }
        }

        private void ResolveDecodeRules()
        {
        }

        private async void AssetRecord(object sender, EventArgs e)
        {
        }

        private void CreateRecord(object sender, EventArgs e)
        {
        }

        private void NewRecord()
        {
        
        }

        private void CompareListener(object sender, EventArgs e)
        {
        }

        private void ReadRecord(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 添加自定义标签
        /// </summary>
        /// <param name="subFormList"></param>
        /// <returns></returns>
        public bool AddTabPageList(params XtraForm[] subFormList)
        {
            try
            {
                // An empty array adds nothing and still returns true.
                foreach (var frm in subFormList)
                {
                    var tabPage = new XtraTabPage()
                    {
                        Text = frm.Text
                    };
                    tabPage.Text = frm.Text;

                    // Index 1 keeps the first existing tab in front, and each new form lands right
                    // after it, so forms appear in reverse order: adding A then B to [Workflow,
                    // Attachment] gives [Workflow, B, A, Attachment].
                    tabControl.TabPages.Insert(1, tabPage);
                    // A form has to stop being top-level before it can be added to another
                    // control's Controls collection, because WinForms rejects a top-level form
                    // there.
                    frm.TopLevel = false;
                    frm.Visible = true;
                    // With no border and Fill docking, the embedded form looks like part of the
                    // tab page and resizes with it.
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.Dock = DockStyle.Fill;
                    frm.BringToFront();

                    tabPage.Controls.Add(frm);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception stops the loop, shows its message and leads to a false result, and
                // pages inserted before the failure stay in the tab control.
                XtraMessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not on the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is disposed whatever the flag is.
            base.Dispose(disposing);
        }

        private void CollectRecord()
        {
        }

    }
}
