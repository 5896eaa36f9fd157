/*
 * Lets the user set up data-row extraction against a list of Excel column headers that the calling
 * page hands in through CrossPageData, which must be assigned before the form is shown. The column
 * combo box is rebuilt from that list when the form loads and again whenever the nested header
 * dialog reports 返回. The list button opens the header-extraction dialog with the same list and the
 * value-match checkbox state. The set button reports back to the caller, optionally refreshes the
 * caller's page and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BestOfficeSDK;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace app
{
    public partial class Frm数据行提取设置 : XtraForm
    {
        #region 控件
        /// <summary>
        /// Designer-created container, released together with the form in Dispose below.
        /// </summary>
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LabelControl labelControl1;
        private LayoutControlItem layoutControlItem1;
        private TextEdit textEdit1;
        private ComboBoxEdit cmbColumnList;
        private ComboBoxEdit comboBoxEdit2;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton btnList;
        private SimpleButton btnSet;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleSeparator simpleSeparator1;
        private SimpleSeparator simpleSeparator2;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private CheckEdit chkCellValueMatch;
        private LayoutControlItem layoutControlItem7;
        #endregion

        /// <summary>
        /// 跨页传递数据
        /// </summary>
        public SCrossPageData CrossPageData { get; set; }
        /// <summary>
        /// 跨页传递数据
        /// </summary>
        public class SCrossPageData
        {
            /// <summary>
            /// 打开EXL工作前，，读取的列头信息
            /// </summary>
            public List<XColumnInfo> columnList { get; set; }
            /// <summary>
            /// 打开到这里的操作类型
            /// </summary>
            public Action<int, EOperator, Object> actReturn { get; set; }
            /// <summary>
            /// 返回时，要刷新（返回）的页面方法
            /// </summary>
            public Action RefreshPageAction { get; set; }
        }

        #region 初始化
        public Frm数据行提取设置()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件
        #region 数据按钮，点击事件
        /// <summary>
        /// 按钮,设置数据 点击事件    [触发：设置数据按钮，按点击] 打开列表选择器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnList_Click(object sender, EventArgs e)
        {
            try
            {
                // A new header dialog is created on every click; its callback can run while that
                // modal dialog is still open.
                var frm = new frm数据表头提取设置();
                // Assigns the caller's list by reference, so both dialogs share the same list
                // object; if CrossPageData is null the property read throws, and the catch below
                // shows the error.
                frm.CrossPageData = new frm数据表头提取设置.SCrossPageData
                {
                    excelHead = this.CrossPageData.columnList,
                    cellValueMatch = this.chkCellValueMatch.Checked,
                    xtraForm = this,
                    actReturn = (code, oper, value) =>
                    {
                        // Only the 返回 operator is acted on; code, value and any other operator
                        // sent by the header dialog are ignored.
                        if (EOperator.返回 == oper)
                        {
                            //回传，数据，刷新列表
                            RefreshColumnList();                                                //刷新表格
                            //操作完毕后，setFocus 到【设置数据】按扭
                            this.btnList.Focus();
                        }
                    }
                };
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // 处理提示 turns the exception into a user message, and the form stays open.
                XtraMessageBox.Show(DataCollect.Helper.处理提示Helper.处理提示(ex));
            }
        }
        #endregion

        #region 设置按钮，点击事件
        /// <summary>
        /// 设置按钮,设置数据 点击事件    [触发：设置按钮，按点击]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                // Reports back to the caller with code 3, operator 返回 and no payload. actReturn is
                // called without a null check, so the caller has to supply it, whereas
                // RefreshPageAction below is optional.
                this.CrossPageData.actReturn(3, EOperator.返回, null);
                this.CrossPageData.RefreshPageAction?.Invoke();
                // Close is reached only if both callbacks return normally; if either throws, the
                // form stays open and the message is shown.
                this.Close();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(DataCollect.Helper.处理提示Helper.处理提示(ex));
            }
        }
        #endregion
        #endregion

        #region 方法

        #region 设置表格
        /// <summary>
        /// 设置表格 [触发：手动]
        /// </summary>
        private void RefreshColumnList()
        {
            // Clearing first keeps repeated refreshes from adding the same entries twice.
            cmbColumnList.Properties.Items.Clear();
            // A missing CrossPageData or column list leaves the combo box empty instead of
            // throwing.
            if (this.CrossPageData?.columnList == null)
            {
                return;
            }

            foreach (var item in this.CrossPageData.columnList)
            {
                // Each XColumnInfo object itself is added as an item, in list order.
                cmbColumnList.Properties.Items.Add(item);
            }
        }
        #endregion

        #region 页面加载事件

        private void Frm数据行提取设置_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs after the caller has assigned CrossPageData, so the combo box is filled
                // before the user can interact with the form.
                RefreshColumnList();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(DataCollect.Helper.处理提示Helper.处理提示(ex));
            }

        }
        #endregion

        #region 页面关闭事件
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion

    }
}
