/*
 * Loads Excel workbooks into the embedded spreadsheet control so the user can pick a row position
 * in a sheet. The open button first asks for a folder and shows the first .xlsx file found
 * anywhere beneath it. It then offers a file dialog rooted at that folder for choosing the
 * workbook to use, and finally writes that file's name into the sheet caption. Exceptions are
 * shown in a message box instead of propagating.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraSpreadsheet;

namespace app
{
    public partial class Frm表内行比较 : XtraForm
    {
        #region 控件
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private LabelControl labelControl1;
        private LayoutControlItem layoutItemSheet;
        private SpreadsheetControl spreadsheetControl1;
        private LayoutControlItem layoutControlItem2;
        private SimpleSeparator simpleSeparator1;
        private SimpleButton btnOpen;
        private LayoutControlItem layoutControlItem3;
        private SimpleSeparator simpleSeparator2;
        private SimpleButton btnFind;
        private LayoutControlItem layoutControlItem4;
        private OpenFileDialog openExcelDialog;
        private SimpleButton btnFilter;
        private LayoutControlItem layoutControlItem5;
        #endregion

        #region 初始化表选择
        public Frm表内行比较()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件
        #region 报表打开
        /// <summary>
        /// 报表打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                XtraFolderBrowserDialog folderDialog = new XtraFolderBrowserDialog();
                // Cancelling the folder dialog ends the click and leaves the current document
                // unchanged.
                if (folderDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Subfolders are searched too; GetFiles guarantees no order, so which workbook
                // counts as first depends on the file system.
                string[] files = Directory.GetFiles(
                    folderDialog.SelectedPath, "*.xlsx", SearchOption.AllDirectories);
                // A folder with no .xlsx files ends the click silently, and the file dialog is
                // never shown.
                if (files.Length == 0)
                {
                    return;
                }

                spreadsheetControl1.LoadDocument(files[0], DocumentFormat.Xlsx);

                // The file dialog starts in the chosen folder, and unlike the search above, its
                // filter also admits .xls.
                openExcelDialog.InitialDirectory = folderDialog.SelectedPath;
                openExcelDialog.AddExtension = true;
                openExcelDialog.Filter = @"Excel 工作簿|*.xlsx;*.xls";
                openExcelDialog.SupportMultiDottedExtensions = false;
                openExcelDialog.Multiselect = false;
                // After an OK with an empty file name the dialog is shown again; Cancel leaves the
                // loop and keeps the workbook loaded from the folder.
                while (openExcelDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(openExcelDialog.FileName))
                    {
                        // No format argument is passed here, since the chosen file may be either
                        // .xls or .xlsx.
                        spreadsheetControl1.LoadDocument(openExcelDialog.FileName);
                        break;
                    }
                }

                // The caption uses the dialog's FileName without its folder or extension; for
                // example, reports\q1.xlsx gives 【q1】请选择表行的设定位置.
                layoutItemSheet.Text =
                    $"【{Path.GetFileNameWithoutExtension(openExcelDialog.FileName)}】请选择表行的设定位置";
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(DataCollect.Helper.处理提示Helper.处理提示(ex));
            }
        }
        #endregion
        #endregion

        #region 方法

        #region 释放控件
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called with disposing set to true.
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
