/*
 * Hosts the merge window. The 打开 button runs a multi-select .xlsx file dialog that replaces the
 * shared fileList. InvokeModel then writes the chosen names and a count to a read-only memo and
 * queues pool-thread work, which clears the spreadsheet view through Invoke and posts progress
 * lines back through BeginInvoke. The 确定合并 button opens a Frm合并模式 dialog whose RefreshPageAction
 * is ExcludeModel, so pressing execute there copies the chosen row range of every sheet inside the
 * name range, from each listed file, into a new workbook, saves it next to the first file and
 * loads it into the view. fileList is the state these paths share: it starts null and is replaced
 * rather than cleared. Failures go to MonitorFileHelper.WriteErrorLog, and ExcludeModel also
 * echoes them to the memo.
 */
using DataCollect.CCL;
using ExcelCmpApp.Service;
using ExcelCmpApp.Strategies;
using DataCollect.Helper;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using ExcelCmpApp.Util;
using System.Threading;
using System.Drawing;
using ExcelCmpApp.Config;
using Cross.Models;
using Newtonsoft.Json.Linq;
using System.Linq;
using ExcelCmpApp.Main界面;
using ExcelCmpApp.External;
using DataCollect.Strategies;
using ExcelCmpApp.Models;

namespace app
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using DataCollect.Common;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using ExcelCmpApp.Strategies.Mode;

    /// <summary>
    /// Main merge window. It lets the user pick .xlsx files, lists them in a read-only log box and
    /// clears the spreadsheet view before showing progress.
    /// </summary>
    public class Frm多表合并 : XtraForm
    {
        /// <summary>
        /// Backing list for fileList, shared by selection, listing, progress and merge. It is null
        /// until a list is assigned, and RemoveModel and ValidateModel replace the list object
        /// instead of clearing it, so a reference taken earlier keeps the old contents.
        /// </summary>
        private List<string> pageModel;
        private IContainer iteratorModel;
        /// <summary>
        /// Layout control filling the form; AssetModel walks its Controls by Name.
        /// </summary>
        private LayoutControl _ServiceModel;
        /// <summary>
        /// Root layout group; AssetModel walks its Items by Text.
        /// </summary>
        private LayoutControlGroup m_ExporterModel;
        /// <summary>
        /// Instruction label rendered from DevExpress HTML markup.
        /// </summary>
        private LabelControl predicateModel;
        private LayoutControlItem proccesorModel;
        /// <summary>
        /// Button captioned 确定合并 and named btnToOne; its click opens the merge-options dialog.
        /// </summary>
        private SimpleButton identifierModel;
        private LayoutControlItem m_ComparatorModel;
        /// <summary>
        /// Spreadsheet view: InsertModel replaces its document with a new empty one, and
        /// ExcludeModel loads the saved result into it.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl m_SystemModel;
        private LayoutControlItem m_RuleModel;
        private SimpleSeparator _CodeModel;
        private SimpleButton _ValModel;
        /// <summary>
        /// Button captioned 打开; its click starts the file selection through PopModel and
        /// SearchModel.
        /// </summary>
        private SimpleButton m_TestsModel;
        private LayoutControlItem schemaModel;
        private static Frm多表合并 RateBase;

        #region 构造函数
        public Frm多表合并()
        {
            // All controls are built and initialized inside the constructor; the BeginInit and
            // SuspendLayout calls opened below are closed by the EndInit and ResumeLayout calls at
            // its end.
            _ServiceModel = new LayoutControl();
            m_ExporterModel = new LayoutControlGroup();
            predicateModel = new LabelControl();
            m_TestsModel = new DevExpress.XtraEditors.SimpleButton();
            m_SystemModel = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            m_ComparatorModel = new DevExpress.XtraLayout.LayoutControlItem();
            identifierModel = new DevExpress.XtraEditors.SimpleButton();
            proccesorModel = new DevExpress.XtraLayout.LayoutControlItem();
            m_RuleModel = new DevExpress.XtraLayout.LayoutControlItem();
            schemaModel = new DevExpress.XtraLayout.LayoutControlItem();
            _ConsumerModel = new MemoEdit();
            _ContextModel = new LayoutControlItem();
            m_TokenizerModel = new LayoutControlItem();
            _ValModel = new DevExpress.XtraEditors.SimpleButton();
            _CodeModel = new DevExpress.XtraLayout.SimpleSeparator();
            iteratorModel = new System.ComponentModel.Container();
            tagModel = new OpenFileDialog();
            ((ISupportInitialize)_ServiceModel).BeginInit();
            // Balanced by _ServiceModel.ResumeLayout(false) near the end of the constructor.
            _ServiceModel.SuspendLayout();
            (m_ExporterModel).BeginInit();
            ((ISupportInitialize)m_SystemModel).BeginInit();
            (m_ComparatorModel).BeginInit();
            (proccesorModel).BeginInit();
            (m_RuleModel).BeginInit();
            (schemaModel).BeginInit();
            ((ISupportInitialize)_ConsumerModel.Properties).BeginInit();
            (_ContextModel).BeginInit();
            (m_TokenizerModel).BeginInit();
            (_CodeModel).BeginInit();
            SuspendLayout();
            // 
            // _ServiceModel
            // 
            _ServiceModel.AutoSizeMode = DevExpress.XtraLayout.LayoutControlAutoSizeMode.GrowAndShrink;
            // The same light blue is set and enabled for the normal, disabled, highlighted and
            // item appearances, so an item keeps its colour when it is disabled or highlighted.
            _ServiceModel.Appearance.ControlDisabled.BackColor = Color.FromArgb(191, 219, 255);
            _ServiceModel.Appearance.ControlDisabled.Options.UseBackColor = true;
            _ServiceModel.Appearance.Control.BackColor = Color.FromArgb(191, 219, 255);
            _ServiceModel.Appearance.Control.Options.UseBackColor = true;
            _ServiceModel.Appearance.DisabledLayoutItem.BackColor = Color.FromArgb(191, 219, 255);
            _ServiceModel.Appearance.DisabledLayoutItem.Options.UseBackColor = true;
            _ServiceModel.Appearance.HighlightedItem.BackColor = Color.FromArgb(191, 219, 255);
            _ServiceModel.Appearance.HighlightedItem.Options.UseBackColor = true;
            _ServiceModel.Appearance.Item.BackColor = Color.FromArgb(191, 219, 255);
            _ServiceModel.Appearance.Item.Options.UseBackColor = true;
            // Six controls are children of the layout control, and the six layout items in the
            // root group position them.
            _ServiceModel.Controls.Add(_ValModel);
            _ServiceModel.Controls.Add(m_TestsModel);
            _ServiceModel.Controls.Add(m_SystemModel);
            _ServiceModel.Controls.Add(_ConsumerModel);
            _ServiceModel.Controls.Add(identifierModel);
            _ServiceModel.Controls.Add(predicateModel);
            _ServiceModel.Location = new System.Drawing.Point(0, 0);
            _ServiceModel.Dock = System.Windows.Forms.DockStyle.Fill;
            _ServiceModel.Name = "layoutControl1";
            _ServiceModel.Root = m_ExporterModel;
            _ServiceModel.Size = new System.Drawing.Size(994, 678);
            _ServiceModel.TabIndex = 0;
            _ServiceModel.Text = "layoutControl1";
            // 
            // predicateModel
            //             
            predicateModel.Appearance.BackColor = Color.FromArgb(191, 219, 255);
            predicateModel.Appearance.Options.UseBackColor = true;
            predicateModel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            predicateModel.AllowHtmlString = true;
            this.predicateModel.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            predicateModel.Location = new System.Drawing.Point(20, 596);
            predicateModel.Name = "label1";
            predicateModel.Size = new System.Drawing.Size(750, 40);
            predicateModel.TabIndex = 26;
            // The instructions are built from DevExpress HTML markup; AllowHtmlString must stay
            // true or the tags show up as plain text.
            predicateModel.Text = "<b><color=red><size=9>操作说明：二、<1>勾选文件头，3～5行，则系统从文件第3行开始是数据，并且以前2行</size></color></b>";
            // The first instruction matches ExcludeModel's arithmetic in 共通表 mode: with the header
            // ticked and a 3 to 5 range, the first matching sheet gives rows 1 to 5, the two rows
            // above row 3 serving as the header, and every later sheet gives rows 3 to 5.
            predicateModel.Text += "<b><color=Red><size=9>记载备注信息。</size></color></b><b><color=red><size=9><2>取消文件头，test1列为第3～5行文件名，则表名的记录也是从3行开始,即test1从第3行开始为表名。</size></color></b>";
            // 
            // m_TestsModel
            // 
            m_TestsModel.Location = new Point(295, 633);
            m_TestsModel.Name = "m_TestsModel";
            m_TestsModel.Size = new System.Drawing.Size(154, 22);
            m_TestsModel.TabIndex = 22;
            m_TestsModel.Text = "打开";
            // A click goes through PopModel and SearchModel, then RemoveModel for the dialog and
            // InvokeModel for the listing.
            m_TestsModel.Click += new EventHandler(PopModel);
            // 
            // m_SystemModel
            // 
            m_SystemModel.Location = new System.Drawing.Point(12, 30);
            m_SystemModel.Name = "m_SystemModel";
            m_SystemModel.Size = new System.Drawing.Size(730, 560);
            m_SystemModel.TabIndex = 23;
            // 
            // m_ExporterModel
            // 
            m_ExporterModel.GroupBordersVisible = false;
            m_ExporterModel.Items.AddRange(new BaseLayoutItem[] { m_RuleModel, proccesorModel, schemaModel, m_ComparatorModel, _ContextModel, m_TokenizerModel });
            m_ExporterModel.Location = new System.Drawing.Point(0, 0);
            m_ExporterModel.Name = "Root";
            m_ExporterModel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            m_ExporterModel.Size = new System.Drawing.Size(994, 678);
            m_ExporterModel.TextVisible = false;
            // 
            // m_ComparatorModel
            // 
            m_ComparatorModel.Control = m_SystemModel;
            m_ComparatorModel.Location = new System.Drawing.Point(0, 18);
            m_ComparatorModel.Size = new System.Drawing.Size(734, 564);
            m_ComparatorModel.TextSize = new System.Drawing.Size(0, 0);
            m_ComparatorModel.TextVisible = false;
            // 
            // identifierModel
            // 
            identifierModel.Location = new System.Drawing.Point(764, 596);
            // btnToOne is the Name that AssetModel's switch uses to reset this caption to 确定合并.
            identifierModel.Name = "btnToOne";
            identifierModel.Size = new System.Drawing.Size(154, 22);
            identifierModel.TabIndex = 19;
            identifierModel.Text = "确定合并";
            // CloneModel creates a new options dialog on every click.
            identifierModel.Click += new EventHandler(CloneModel);
            // 
            // proccesorModel
            // 
            proccesorModel.Control = identifierModel;
            proccesorModel.Location = new System.Drawing.Point(754, 586);
            proccesorModel.Size = new System.Drawing.Size(158, 66);
            // 
            // m_RuleModel
            // 
            m_RuleModel.Control = predicateModel;
            m_RuleModel.Location = new System.Drawing.Point(0, 586);
            m_RuleModel.Size = new System.Drawing.Size(754, 42);
            // 
            // schemaModel
            // 
            schemaModel.Control = m_TestsModel;
            schemaModel.CustomizationFormText = "文件选择";
            schemaModel.Location = new System.Drawing.Point(283, 621);
            schemaModel.Name = "schemaModel";
            schemaModel.Size = new System.Drawing.Size(158, 31);
            schemaModel.SizeConstraintsType = SizeConstraintsType.Custom;
            schemaModel.Text = "文件选择";
            schemaModel.TextSize = new System.Drawing.Size(0, 0);
            schemaModel.TextVisible = false;
            // 
            // _ConsumerModel
            // 
            _ConsumerModel.Location = new System.Drawing.Point(751, 30);
            _ConsumerModel.Name = "_ConsumerModel";
            // ReadOnly only blocks typing; PostModel still appends through the Text property.
            _ConsumerModel.Properties.ReadOnly = true;
            _ConsumerModel.Size = new System.Drawing.Size(220, 563);
            _ConsumerModel.TabIndex = 24;
            // 
            // _ContextModel
            // 
            _ContextModel.Control = _ConsumerModel;
            // 
            // m_TokenizerModel
            // 
            m_TokenizerModel.Control = _ValModel;
            // 
            // tagModel
            // 
            tagModel.FileName = "";
            tagModel.InitialDirectory = "";
            // Multiselect lets FileNames in RemoveModel return several paths at once.
            tagModel.Multiselect = true;
            // 
            // Frm多表合并
            // 
            ClientSize = new System.Drawing.Size(994, 678);
            Controls.Add(_ServiceModel);
            Name = "Frm多表合并";
            ((ISupportInitialize)_ServiceModel).EndInit();
            _ServiceModel.ResumeLayout(false);
            ((ISupportInitialize)(m_ExporterModel)).EndInit();
            ((ISupportInitialize)m_SystemModel).EndInit();
            ((ISupportInitialize)(m_ComparatorModel)).EndInit();
            ((ISupportInitialize)(m_RuleModel)).EndInit();
            ((ISupportInitialize)(proccesorModel)).EndInit();
            ((ISupportInitialize)(schemaModel)).EndInit();
            ((ISupportInitialize)_ConsumerModel.Properties).EndInit();
            ((ISupportInitialize)(_ContextModel)).EndInit();
            ((ISupportInitialize)(m_TokenizerModel)).EndInit();
            ((ISupportInitialize)(_CodeModel)).EndInit();
            ResumeLayout(false);
        }

        private LayoutControlItem _ContextModel;
        private LayoutControlItem m_TokenizerModel;
        private MemoEdit _ConsumerModel;
        private OpenFileDialog tagModel;

        //文件列表
        public List<string> fileList { get => pageModel; set => pageModel = value; }
        #endregion
        #region 获取文件
        private void OrderModel(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the file list with a new empty one before asking for files again, so earlier
        /// choices never mix with the new ones.
        /// </summary>
        private void ValidateModel()
        {
            fileList = new List<string>();///重新获取文件列表，清空原列表信息

            // If the dialog is cancelled, the list stays empty, and the listing below then reports
            // 0 files.
            RemoveModel();
            //刷新页面
            InvokeModel();
        }

        private void CloneModel(object sender, EventArgs e)
        {
            // PostModel's (string, Color) signature fits actLog, and ExcludeModel fits
            // RefreshPageAction. Show(this) opens the dialog modeless with this form as owner, so
            // this window stays usable while it is open.
            new Frm合并模式 { CrossPageData = new Frm合并模式.SCrossPageData { actLog = PostModel, RefreshPageAction = ExcludeModel } }.Show(this);
        }

        private void AddModel()
        {
        }

        /// <summary>
        /// 根据选择类型打开本地文件或获取最新文件
        /// </summary>
        private void PopModel(object sender, EventArgs e)
        {
            //跳入方法
            SearchModel();
        }

        /// <summary>
        /// 选择文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrepareModel(object sender, EventArgs e)
        {
            //切换数据类型后重新读取页面模式与修改状态
            AssetModel(EbbBusinessDataType.合并数据 == EbbBusinessDataType.信令文件 ? EExcelUnionMode.分组交叉表 : EExcelUnionMode.共通表, _CodeModel.Visibility == LayoutVisibility.Always,
                new TBetweenInt32(-1, int.MaxValue), new TBetweenString(string.Empty, string.Empty));
        }

        /// <summary>
        /// 本地选文件
        /// </summary>
        private void SearchModel()
        {
            // Resetting the log box text drops any earlier messages before a new selection.
            _ConsumerModel.Text = "DataCollectClient_Files";

            // Errors are logged and swallowed, so a failed selection leaves the window open
            // instead of crashing it.
            try
            {
                //调用选择方法
                ChangeBase();
                // RemoveModel shows the file dialog; after a cancel it leaves fileList as it was,
                // so InvokeModel lists the previous selection again under the freshly reset memo
                // text.
                RemoveModel();//选择文件
                InvokeModel();//刷新页面
            }
            catch (Exception ex)
            {
                MonitorFileHelper.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// 设置页面状态
        /// </summary>
        /// <param name="mode">合并模式</param>
        /// <param name="hasHeader">是否有表头信息</param>
        private void AssetModel(EExcelUnionMode mode, bool hasHeader, TBetweenInt32 rowRange, TBetweenString nameRange)
        {
            // Everything below runs inside one try, so an exception part-way leaves the captions
            // as far as they were updated, and the exception is only logged.
            try
            {
                //等拆分切割
                ComputeModel();

                // A null list is replaced with an empty one, so the count check below cannot
                // throw.
                if (fileList == null)
                    fileList = new List<string>();

                // The header flag is written to the log as a single letter, "T" or "F".
                string hasHeadLine = hasHeader ? "T" : "F";

                #region 文件选中
                // With no files selected, only the button captions are reset and the method
                // returns early, skipping the log and file checks.
                if (fileList.Count == 0)
                {
                    //按钮属性
                    for (int i2 = 0; i2 < m_ExporterModel.Items.Count; i2++)
                    {
                        // Items are matched by their display text and controls by their Name, so
                        // renaming a button or changing a caption breaks these lookups.
                        switch (m_ExporterModel.Items[i2].Text)
                        {
                            // Items titled 打开 get the 确定合并 caption; other items keep theirs.
                            case "打开":
                                m_ExporterModel.Items[i2].Text = "确定合并";
                                break;
                            default: break;
                        }
                    }

                    //框体属性
                    for (int i2 = 0; i2 < _ServiceModel.Controls.Count; i2++)
                    {
                        switch (_ServiceModel.Controls[i2].Name)
                        {
                            // Controls are keyed by Name: btnToOne gets 确定合并 and btnChange gets
                            // 打开.
                            case "btnToOne":
                                _ServiceModel.Controls[i2].Text = "确定合并";
                                break;
                            case "btnChange":
                                _ServiceModel.Controls[i2].Text = "打开";
                                break;
                            default: break;
                        }
                    }

                    // Returning here skips the header log line and the file checks below.
                    return;
                }

                //页面更改信息
                PostModel(hasHeadLine);
                #endregion

                #region 异常处理
                // The loop iterates over a copy (ToList) so that entries can be removed from
                // fileList without invalidating the enumeration. Paths that are empty, missing or
                // zero-length are dropped.
                foreach (var path in fileList.ToList())
                {
                    // The checks short-circuit in order: a null or empty path never reaches
                    // File.Exists, and a missing file never reaches FileInfo.Length, which would
                    // throw for it.
                    if (string.IsNullOrEmpty(path) || !File.Exists(path) || new FileInfo(path).Length == 0)
                    {
                        // Remove deletes the first equal entry; a path listed twice appears twice
                        // in the copy, so both entries are removed.
                        fileList.Remove(path);
                    }
                }
                #endregion

                //按钮属性
                for (int i2 = 0; i2 < m_ExporterModel.Items.Count; i2++)
                {
                    // Same caption pass as in the empty-list branch, with one extra case that also
                    // renames an item titled 体检检测 to 确定合并.
                    switch (m_ExporterModel.Items[i2].Text)
                    {
                        case "体检检测":
                            m_ExporterModel.Items[i2].Text = "确定合并";
                            break;
                        case "打开":
                            m_ExporterModel.Items[i2].Text = "确定合并";
                            break;
                        default: break;
                    }
                }

                //框体属性
                for (int i2 = 0; i2 < _ServiceModel.Controls.Count; i2++)
                {
                    // Same Name-based reset as in the empty-list branch.
                    switch (_ServiceModel.Controls[i2].Name)
                    {
                        case "btnToOne":
                            _ServiceModel.Controls[i2].Text = "确定合并";
                            break;
                        case "btnChange":
                            _ServiceModel.Controls[i2].Text = "打开";
                            break;
                        default: break;
                    }
                }
            }
            catch (Exception e)
            {
                MonitorFileHelper.WriteErrorLog(e);
            }
        }

        #region WriteLogger
        private void EnableModel()
        {
            // Only the data types 话单 and 日志 write a warning about slow model building; any other
            // value of TB_CITY_DATATYPE logs nothing.
            if (Users.logInfo.TB_CITY_DATATYPE == "话单")
            {
                PostModel("确认文件选择，话单数据量很大，构建表模型较慢且较为消耗资源，<color=red><size=9>文件选择成功</size></color>后，再执行合并");
            }
            else if (Users.logInfo.TB_CITY_DATATYPE == "日志")
            {
                PostModel("确认文件选择，日志数据量很大，构建表模型较慢且较为消耗资源，<color=red><size=9>文件选择成功</size></color>后，再执行合并");
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// The colour argument is accepted but not applied. Every message is appended as a plain
        /// line to the read-only memo.
        /// </summary>
        private void PostModel(string message, Color color = default(Color))
        {
            // The whole text is reassigned on each call, so the memo keeps every message until a
            // caller resets it, as SearchModel and UpdateModel do. It touches a control, so it
            // must run on the UI thread; InvokeModel's pool work reaches it only through
            // BeginInvoke.
            _ConsumerModel.Text += message + Environment.NewLine;
        }
        #endregion 
        #endregion

        #region 处理文件
        /// <summary>
        /// 资源释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only for an explicit dispose; base.Dispose then handles
            // the form and its controls on both paths.
            if (disposing && (iteratorModel != null))
            {
                iteratorModel.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 对文件中选中的sheet进行追加
        /// </summary>
        private void UpdateModel()
        {
            // Resetting the memo text drops earlier log lines before the file check.
            _ConsumerModel.Text = "DataCollectClient_Files";
            //验证是否选择正确的文件
            var path = fileList.TryToStr();
            // Only the string produced by TryToStr is checked, and its extension must be exactly
            // ".roc", which is a case-sensitive comparison.
            if (string.IsNullOrWhiteSpace(path)) return;
            if (Path.GetExtension(path) != ".roc")
            {
                // A wrong extension shows a message box and stops; nothing is logged.
                XtraMessageBox.Show("文件格式不对！");
                return;
            }

            // Only the first line is read. Its comma-separated fields must include the current
            // city name, or the file is rejected.
            var lst字段 = FileOperationAPI.ReadTXTLine(path, 1);
            // An empty read means there is no first line to check, and the method returns without
            // a message.
            if (lst字段.Count == 0) return;
            // Fields are split on commas only, so spaces around a field stay part of it, and a
            // field with a leading space does not match the city name.
            var headerFields = lst字段[0].Split(',');
            var cityName = Users.resLogInfoTB_CITY_ENAME;
            // Contains compares whole fields with ordinal, case-sensitive string equality.
            if (!headerFields.Contains(cityName))
            {
                XtraMessageBox.Show("该文件不属于当前地市，请重新指定！");
                return;
            }

            // Only a file that passed both checks reaches the listing refresh.
            InvokeModel();
        }

        /// <summary>
        /// 检索文件
        /// </summary>
        private void InvokeModel()
        {
            // The delegate is set on the worker thread and run on the UI thread through
            // BeginInvoke, so the error box is always shown from the UI thread.
            Action showError = null;
            // The outer try covers the listing on the UI thread and the queuing; failures inside
            // the queued work are handled within it.
            try
            {
                // Missing files are skipped in the log. The total count below still includes them.
                for (var index = 0; index < fileList.Count; index++)
                {
                    var file = fileList[index];
                    if (!File.Exists(file))
                    {
                        continue;
                    }
                    else
                    {
                        // Only the file name, without its folder, is logged, followed by a space.
                        var name = Path.GetFileName(file);
                        PostModel($"{name} ");
                    }
                }

                var mark = $"合并模式转表展示结束共选择{fileList.Count}个文件，"
                    + $@"按Ctrl+S保存当前sheet页码。{Environment.NewLine}";
                PostModel(mark);

                //刷新选中的文件信息
                ThreadPool.QueueUserWorkItem(a =>
                {
                    // InsertModel blocks this pool thread until the UI thread has replaced the
                    // spreadsheet document; false means that step threw and was logged.
                    if (!InsertModel(fileList))
                    {
                        showError = delegate
                        {
                            XtraMessageBox.Show("刷新失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        };
                    }

                    // BeginInvoke requires the form's handle to exist. If the form is closed
                    // before the worker finishes, this call throws on the pool thread, so it has
                    // its own try.
                    try
                    {
                        this.BeginInvoke(new MethodInvoker(delegate
                        {
                            if (showError != null)
                            {
                                showError();
                            }
                            // CalcModel runs on the UI thread after the error box, if any, has
                            // been dismissed, because XtraMessageBox.Show blocks until it closes.
                            CalcModel(fileList);
                        }));
                    }
                    catch (Exception ex)
                    {
                        MonitorFileHelper.WriteErrorLog(ex);
                    }
                });
            }
            catch (Exception e)
            {
                MonitorFileHelper.WriteErrorLog(e);
            }
        }

        /// <summary>
        /// 刷新展示页
        /// </summary>
        /// <param name="files"></param>
        private bool InsertModel(List<string> files)
        {
            // Invoke waits until CreateNewDocument has run on the UI thread, so true is returned
            // only after the view holds a new empty document.
            try
            {
                //清空原有数据
                this.Invoke(new MethodInvoker(() => m_SystemModel.CreateNewDocument()));

                return true;
            }
            catch (Exception e)
            {
                MonitorFileHelper.WriteErrorLog(e);
                // Any failure, including Invoke on a form whose handle is gone, is logged and
                // reported to the worker as false.
                return false;
            }
        }

        /// <summary>
        /// 展示刷新进度
        /// </summary>
        private void CalcModel(List<string> files)
        {
            // The percentage counts from 1. For 4 files the log shows 25.00, 50.00, 75.00 and
            // 100.00, and an empty list writes nothing.
            int num = 1;
            for (int i = 0; i < files.Count(); i++)
            {
                PostModel(string.Format("正在恢复数据至Excel,已完成{0}%，已用时{1}秒", (((double)num / files.Count) * 100).ToString("F2"), "") + $@"正刷新" + $@"[{files[i]}]中的数据信息");
                num++;
            }
        }

        private void ComputeModel()
        {
        }

        /// <summary>
        /// Shows the multi-select .xlsx dialog and, on OK, replaces fileList with the chosen paths;
        /// on any other result it returns without changes.
        /// </summary>
        private void RemoveModel()
        {
            // Only .xlsx files can be picked. Existing paths are enforced, and the current
            // directory is restored after the dialog closes.
            tagModel.Filter = "All files(*.xlsx)|*.xlsx";
            tagModel.FilterIndex = 1;
            tagModel.CheckPathExists = true;
            tagModel.CheckFileExists = true;
            tagModel.ValidateNames = true;
            tagModel.RestoreDirectory = true;
            // The dialog reopens in the folder of the previous selection when there is one.
            if (fileList != null && !string.IsNullOrEmpty(fileList.TryToStr()))
            {
                tagModel.InitialDirectory = Path.GetDirectoryName((fileList.TryToStr()));
            }

            DialogResult dr = tagModel.ShowDialog();
            // Cancelling leaves the existing file list untouched.
            if (dr != DialogResult.OK) return;
            String[] name = tagModel.FileNames;

            // The list is rebuilt from the new selection, with duplicate paths removed by
            // Distinct.
            fileList = new List<string>();
            // Distinct keeps the first occurrence of each path in selection order, and fileList[0]
            // later decides the folder ExcludeModel saves into.
            foreach (var file in name.Distinct())
            {
                fileList.Add(file);
            }
        }

        private void CountModel()
        {
            InvokeModel();
        }

        /// <summary>
        /// 合并: rows rowRange.nInt1..nInt2 (1-based; open when -1/int.MaxValue) of every sheet whose name lies in the
        /// name range; with a header the rows above them are written once. 共通表 stacks all files on one sheet,
        /// 分组交叉表 gives each file its own sheet. The result is saved beside the first file.
        /// </summary>
        private async void ExcludeModel(EExcelUnionMode mode, bool hasHeader, TBetweenInt32 rowRange, TBetweenString nameRange)
        {
            // Also reached when the options dialog is used before any file was picked; the message
            // goes to the memo and no workbook is created.
            if (fileList == null || fileList.Count == 0)
            {
                PostModel("未选择文件，没有可合并的数据");
                return;
            }
            try
            {
                // The result workbook starts with one worksheet, and in 共通表 mode every file is
                // written onto it.
                var result = new Workbook();
                Worksheet target = result.Worksheets[0];
                // row is the next 0-based write row in target; it only grows, except that 分组交叉表
                // resets it for each file.
                int row = 0;
                // firstRow is the 0-based first data row. A low bound of 3 gives 2, the third row.
                // An open bound of -1 gives 1 with a header, skipping one row, and 0 without one.
                // A low bound of 0 is treated like an open one.
                int firstRow = rowRange.nInt1 > 0 ? rowRange.nInt1 - 1 : (hasHeader ? 1 : 0);
                foreach (var file in fileList)
                {
                    var book = new Workbook();
                    // A file that cannot be loaded throws, and the catch below stops the whole
                    // merge, so nothing is saved for the earlier files either.
                    book.LoadDocument(file);
                    if (mode == EExcelUnionMode.分组交叉表)
                    {
                        // The starting sheet is reused only if nothing has been written yet and
                        // its name is exactly Sheet1; otherwise a sheet named after the file is
                        // added. After the rename below, that condition fails for every later
                        // file.
                        target = row == 0 && target.Name == "Sheet1" ? target : result.Worksheets.Add(Path.GetFileNameWithoutExtension(file));
                        // The rename makes a reused starting sheet carry the file name too.
                        target.Name = Path.GetFileNameWithoutExtension(file);
                        // Resetting row starts each file's sheet at row 0, so with a header each
                        // file's first matching sheet again copies from row 0.
                        row = 0;
                    }
                    // Sheet names are compared ordinally, ignoring case, and both bounds are
                    // inclusive; an empty bound is open. With bounds Sheet1 and Sheet3, both
                    // Sheet2 and Sheet10 pass, because Sheet10 sorts before Sheet3 as text.
                    foreach (var sheet in book.Worksheets.Where(s => (string.IsNullOrEmpty(nameRange.sString1) || string.Compare(s.Name, nameRange.sString1, StringComparison.OrdinalIgnoreCase) >= 0)
                                                                   && (string.IsNullOrEmpty(nameRange.sString2) || string.Compare(s.Name, nameRange.sString2, StringComparison.OrdinalIgnoreCase) <= 0)).ToList())
                    {
                        // GetDataRange gives the used area of the sheet, and its bottom row and
                        // right column bound the copy.
                        var range = sheet.GetDataRange();
                        // nInt2 is 1-based, so an upper bound of 5 caps the copy at index 4. The
                        // open bound int.MaxValue gives int.MaxValue - 1, so the subtraction stays
                        // in range and the sheet's last used row wins.
                        int lastRow = Math.Min(range.BottomRowIndex, rowRange.nInt2 - 1);
                        // With a header, the first sheet copied into an empty target starts at row
                        // 0; every later one starts at firstRow.
                        for (int r = hasHeader && row == 0 ? 0 : firstRow; r <= lastRow; r++)
                        {
                            // Each sheet copies its own column span, so sheets of different widths
                            // are stacked without padding.
                            for (int c = 0; c <= range.RightColumnIndex; c++)
                            {
                                // Only the Value is assigned; this line does not carry over the
                                // source cell's formatting.
                                target[row, c].Value = sheet[r, c].Value;
                            }
                            // row advances once per source row, so consecutive sheets are stacked
                            // with no blank row between them.
                            row++;
                        }
                    }
                }
                // The name carries a timestamp down to the second, and the file goes in the folder
                // of the first listed file.
                var outFile = Path.Combine(Path.GetDirectoryName(fileList[0]), $"合并结果_{DateTime.Now:yyyyMMddHHmmss}.xlsx");
                result.SaveDocument(outFile, DocumentFormat.Xlsx);
                // The saved file, not the in-memory workbook, is loaded into the view.
                m_SystemModel.LoadDocument(outFile);
                PostModel($"合并完成：{outFile}");
                // The null-conditional call skips the status line when FrmMain.GetRef returns
                // null.
                FrmMain.GetRef()?.AddStatusLog($"合并完成：{outFile}", Color.Green);
            }
            catch (Exception e)
            {
                // Only the exception message reaches the memo; the full exception goes to the
                // error log.
                PostModel(e.Message);
                MonitorFileHelper.WriteErrorLog(e);
            }
        }
        #endregion

        /// <summary>
        /// The static constructor runs once, before the first Frm多表合并 is created or a static member
        /// is used; it calls UtilsConfigStrategy.PublishProperty and then SetBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Frm多表合并()
        {
            UtilsConfigStrategy.PublishProperty();
            SetBase();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ListBase()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CountBase()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Frm多表合并 ChangeBase()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IncludeBase(object b)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object StopBase(int i_Low)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FillBase(object b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindBase()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PopBase(object b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBase()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SortBase(object b)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveBase(object b)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InterruptBase(object b)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBase()
        {
        }
    }
}
