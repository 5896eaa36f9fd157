/*
 * Shows a small fixed dialog where the user ticks whether the files have a header, enters a
 * skip-row range and a name range, and picks one of two merge modes. On the execute click, when
 * the range control's check flag is off, it requires the two upper boxes to be filled. It then
 * turns the box texts into a TBetweenInt32 row range and a TBetweenString name range, maps the
 * radio index to an EExcelUnionMode, and passes everything to the RefreshPageAction callback in
 * SCrossPageData, which the opening window supplies. Construction runs in three steps: create and
 * lay out the controls, wire the handlers and finish initialization, then fill the radio group.
 * The begin and end initialization calls are split across the first two steps. Three handlers keep
 * the column control's IsRepaired flag and the range control's ShowBetween equal to the header
 * checkbox, and IsRepaired is what reaches the callback as the header flag.
 */
using DataCollect.CCL;
using ExcelCmpApp.Service;
using ExcelCmpApp.Strategies;
using DataCollect.Helper;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSplashScreen;
using log4net;
using System;
using System.Collections.Generic;
using ExcelCmpApp.Util;
using System.Drawing;
using System.Windows.Forms;
using ExcelCmpApp.Config;
using Newtonsoft.Json.Linq;
using ExcelCmpApp.External;
using Cross.Models;
using ExcelCmpApp.Main界面;
using DataCollect.Strategies;
using ExcelCmpApp.Models;
using ExcelCmpApp.Strategies.Mode;

namespace app
{
    /// <summary>
    /// Dialog that collects the merge options: header present, rows to skip, name range and merge
    /// mode. It hands them back through CrossPageData.
    /// </summary>
    public class Frm合并模式 : XtraForm
    {
        #region 跨页面传值

        /// <summary>
        /// Backing field for CrossPageData; in this class only LoginExpression reads it, to reach
        /// RefreshPageAction.
        /// </summary>
        private SCrossPageData _StrategyModel;
        /// <summary>
        /// Frm多表合并.CloneModel fills this through an object initializer, which runs after the
        /// constructor has finished, so nothing during construction can read a value from it.
        /// </summary>
        public SCrossPageData CrossPageData { get => _StrategyModel; set => _StrategyModel = value; }

        /// <summary>
        /// Carries the callbacks through which this dialog reports back to the window that opened
        /// it: a log writer taking a message and a colour, and a refresh action taking the merge
        /// mode, the header flag, the row range and the name range.
        /// </summary>
        public class SCrossPageData
        {
            /// <summary>
            /// Backing fields for actLog and RefreshPageAction; both are null until the opener
            /// assigns them, and Frm多表合并 assigns its PostModel and ExcludeModel methods.
            /// </summary>
            private Action<string, Color> decoratorStatus;
            private Action<EExcelUnionMode, bool, TBetweenInt32, TBetweenString> writerStatus;

            private static SCrossPageData DestroyObserver = null;

            /// <summary>
            /// A log sink supplied by the caller. It takes the message text and the colour to show
            /// it in.
            /// </summary>
            public Action<string, Color> actLog { get => decoratorStatus; set => decoratorStatus = value; }
            /// <summary>
            /// Receives the chosen merge mode, the header flag, the numeric row range and the
            /// string name range when the user presses the execute button.
            /// </summary>
            public Action<EExcelUnionMode, bool, TBetweenInt32, TBetweenString> RefreshPageAction { get => writerStatus; set => writerStatus = value; }

            /// <summary>
            /// Public and parameterless so the opener can build the bundle with an object
            /// initializer and set both callbacks in one expression.
            /// </summary>
            public SCrossPageData()
            {
            }

            /// <summary>
            /// The static constructor runs once, before the first SCrossPageData is created or a
            /// static member is used; it calls UtilsConfigStrategy.PublishProperty and then
            /// ResetObserver, in that order.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static SCrossPageData()
            {
                UtilsConfigStrategy.PublishProperty();
                ResetObserver();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void LogoutObserver()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InstantiateObserver()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool FlushObserver()
            {
                return true;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static SCrossPageData ForgotObserver()
            {
                return null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ResetObserver()
            {
            }
        }
        #endregion

        /// <summary>
        /// Components container, created first in InstantiateModel and released by Dispose.
        /// </summary>
        private System.ComponentModel.IContainer configurationModel;
        /// <summary>
        /// Layout control that fills the form and holds the seven editors and buttons; its Root is
        /// _StatusModel.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl _ExceptionModel;
        /// <summary>
        /// Borderless root group of _ExceptionModel, sized to the whole 385 by 238 client area.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup _StatusModel;
        /// <summary>
        /// Radio group of the two merge modes; LoginExpression reads only its SelectedIndex, not
        /// the item values.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup propertyModel;
        /// <summary>
        /// Each LayoutControlItem field hosts one control through its Control property, set in
        /// InstantiateModel; this one hosts the radio group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem configModel;
        /// <summary>
        /// Label shown above the row-range boxes.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl _DecoratorModel;
        private DevExpress.XtraLayout.LayoutControlItem m_WriterModel;
        /// <summary>
        /// Header checkbox; the handlers wired in ConnectModel copy its Checked value into
        /// _ComposerModel.IsRepaired and m_AdapterModel.ShowBetween.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit m_AttrModel;
        private DevExpress.XtraLayout.LayoutControlItem _EventModel;
        private DevExpress.XtraEditors.SimpleButton _UtilsModel;
        private DevExpress.XtraLayout.LayoutControlItem fieldModel;
        /// <summary>
        /// Button captioned 执行; its click runs LoginExpression.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton _InfoModel;
        private DevExpress.XtraLayout.LayoutControlItem m_SetterModel;
        private DevExpress.XtraLayout.EmptySpaceItem m_InvocationModel;
        /// <summary>
        /// Range control: its LowColumn and UpColumn boxes give the row range, and its DemandLow
        /// and DemandUp boxes give the name range.
        /// </summary>
        private BetweenNumControl m_AdapterModel;
        private DevExpress.XtraLayout.LayoutControlItem indexerModel;
        private DevExpress.XtraLayout.EmptySpaceItem m_ObserverModel;
        /// <summary>
        /// Column control whose IsRepaired flag is passed to the callback as the header flag.
        /// </summary>
        private BetweenColumnControl _ComposerModel;
        private DevExpress.XtraLayout.LayoutControlItem dispatcherModel;
        private DevExpress.XtraLayout.SimpleSeparator connectionModel;
        private DevExpress.XtraLayout.SimpleSeparator _AuthenticationModel;
        internal static Frm合并模式 UpdateError;

        #region 构造函数
        /// <summary>
        /// The order matters. Controls are created and laid out first, then event handlers are
        /// wired and the form itself is configured, so the handlers attach to controls that already
        /// exist.
        /// </summary>
        public Frm合并模式()
        {
            InstantiateModel();
            // ConnectModel ends the initialization and layout suspension that InstantiateModel
            // opened, so the two calls must stay paired and in this order.
            ConnectModel();
            // Fills the merge-mode radio group last; until it runs, the group has no items and
            // SelectedIndex cannot point at a mode.
            ForgotExpression();
        }

        /// <summary>
        /// Creates every control and layout item, then opens initialization on the layout control,
        /// its root group and all eleven layout items and suspends the layout control's layout. The
        /// matching EndInit and ResumeLayout calls are in ConnectModel.
        /// </summary>
        private void InstantiateModel()
        {
            configurationModel = new System.ComponentModel.Container();
            propertyModel = new DevExpress.XtraEditors.RadioGroup();
            m_AdapterModel = new BetweenNumControl();
            _ComposerModel = new BetweenColumnControl();
            _ExceptionModel = new DevExpress.XtraLayout.LayoutControl();
            _UtilsModel = new DevExpress.XtraEditors.SimpleButton();
            _InfoModel = new DevExpress.XtraEditors.SimpleButton();
            configModel = new DevExpress.XtraLayout.LayoutControlItem();
            m_WriterModel = new DevExpress.XtraLayout.LayoutControlItem();
            _EventModel = new DevExpress.XtraLayout.LayoutControlItem();
            fieldModel = new DevExpress.XtraLayout.LayoutControlItem();
            _StatusModel = new DevExpress.XtraLayout.LayoutControlGroup();
            connectionModel = new DevExpress.XtraLayout.SimpleSeparator();
            _DecoratorModel = new DevExpress.XtraEditors.LabelControl();
            m_AttrModel = new DevExpress.XtraEditors.CheckEdit();
            indexerModel = new DevExpress.XtraLayout.LayoutControlItem();
            m_SetterModel = new DevExpress.XtraLayout.LayoutControlItem();
            m_InvocationModel = new DevExpress.XtraLayout.EmptySpaceItem();
            dispatcherModel = new DevExpress.XtraLayout.LayoutControlItem();
            m_ObserverModel = new DevExpress.XtraLayout.EmptySpaceItem();
            _AuthenticationModel = new DevExpress.XtraLayout.SimpleSeparator();
            ((System.ComponentModel.ISupportInitialize)_ExceptionModel).BeginInit();
            // Balanced by _ExceptionModel.ResumeLayout(false) in ConnectModel; while layout is
            // suspended, the property changes below do not each trigger a layout pass.
            _ExceptionModel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)connectionModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)configModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_StatusModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_WriterModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_EventModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fieldModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)indexerModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_SetterModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_InvocationModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dispatcherModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_ObserverModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_AuthenticationModel).BeginInit();
            // 
            // m_AdapterModel
            // 
            m_AdapterModel.Location = new System.Drawing.Point(24, 95);
            // Mask "n0" restricts both bounds to whole numbers, which is what ToInt32Nullable
            // parses later.
            m_AdapterModel.LowColumn.CustomEdit.Properties.Mask.EditMask = "n0";
            m_AdapterModel.LowColumn.WarnLabel.Location = new System.Drawing.Point(107, 6);
            m_AdapterModel.LowColumn.WarnLabel.Name = "WarnLabel_M_NUM";
            m_AdapterModel.LowColumn.WarnLabel.Size = new System.Drawing.Size(64, 14);
            m_AdapterModel.Name = "M_NUM";
            m_AdapterModel.Size = new System.Drawing.Size(301, 24);
            m_AdapterModel.TabIndex = 21;
            m_AdapterModel.UpColumn.CustomEdit.Properties.Mask.EditMask = "n0";
            m_AdapterModel.UpColumn.WarnLabel.Location = new System.Drawing.Point(107, 6);
            m_AdapterModel.UpColumn.WarnLabel.Name = "WarnLabel_M_NUM";
            m_AdapterModel.UpColumn.WarnLabel.Size = new System.Drawing.Size(186, 14);
            // 
            // _ExceptionModel
            // 
            _ExceptionModel.Controls.Add(_ComposerModel);
            // The seven editors and buttons are children of the layout control; the layout items
            // configured below decide where each one is placed.
            _ExceptionModel.Controls.Add(_UtilsModel);
            _ExceptionModel.Controls.Add(_InfoModel);
            _ExceptionModel.Controls.Add(propertyModel);
            _ExceptionModel.Controls.Add(m_AdapterModel);
            _ExceptionModel.Controls.Add(_DecoratorModel);
            _ExceptionModel.Controls.Add(m_AttrModel);
            _ExceptionModel.Location = new Point(0, 0);
            // Docked to fill, so the layout control tracks the form's client area, which
            // ConnectModel sets to the same 385 by 238 size.
            _ExceptionModel.Dock = System.Windows.Forms.DockStyle.Fill;
            _ExceptionModel.Name = "layoutControl1";
            // _StatusModel becomes the root group, and the items in its Items list are the ones
            // the layout control arranges.
            _ExceptionModel.Root = _StatusModel;
            _ExceptionModel.Size = new System.Drawing.Size(385, 238);
            _ExceptionModel.TabIndex = 22;
            _ExceptionModel.Text = "layoutControl1";
            // 
            // _UtilsModel
            // 
            _UtilsModel.Location = new System.Drawing.Point(24, 194);
            _UtilsModel.Name = "btn_公式编辑";
            _UtilsModel.Size = new System.Drawing.Size(112, 22);
            _UtilsModel.TabIndex = 20;
            _UtilsModel.Text = "公式编辑";
            // RateExpression handles this click; all it does is move focus to the column control's
            // editor.
            _UtilsModel.Click += new System.EventHandler(RateExpression);
            // 
            // _InfoModel
            // 
            _InfoModel.Location = new System.Drawing.Point(141, 194);
            _InfoModel.Name = "btn_执行";
            _InfoModel.Size = new System.Drawing.Size(184, 22);
            _InfoModel.TabIndex = 19;
            _InfoModel.Text = "执行";
            // The lambda ignores sender and arguments and calls LoginExpression, so execute has
            // the same effect however the click is raised.
            _InfoModel.Click += (s, e) => LoginExpression();
            // 
            // configModel
            // 
            configModel.Control = propertyModel;
            configModel.Location = new System.Drawing.Point(0, 90);
            configModel.Size = new System.Drawing.Size(355, 1);
            // 
            // m_WriterModel
            // 
            m_WriterModel.Control = m_AttrModel;
            m_WriterModel.Location = new System.Drawing.Point(0, 0);
            m_WriterModel.Size = new System.Drawing.Size(339, 25);
            // 
            // _EventModel
            // 
            _EventModel.Control = _UtilsModel;
            _EventModel.Location = new System.Drawing.Point(0, 171);
            _EventModel.Size = new System.Drawing.Size(117, 27);
            // 
            // fieldModel
            // 
            fieldModel.Control = _InfoModel;
            fieldModel.Location = new System.Drawing.Point(117, 171);
            fieldModel.Size = new System.Drawing.Size(188, 27);
            // 
            // _StatusModel
            // 
            _StatusModel.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _StatusModel.GroupBordersVisible = false;
            // All eleven layout items created above are listed here; the root group arranges only
            // the items in this array.
            _StatusModel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { m_WriterModel, m_ObserverModel, connectionModel, indexerModel, dispatcherModel, m_SetterModel, _AuthenticationModel, configModel, _EventModel, fieldModel, m_InvocationModel });
            _StatusModel.Location = new System.Drawing.Point(0, 0);
            _StatusModel.Name = "Root";
            // Zero padding and hidden text let the first item start at the group's top-left
            // corner.
            _StatusModel.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            _StatusModel.Size = new System.Drawing.Size(385, 238);
            _StatusModel.TextVisible = false;
            // 
            // connectionModel
            // 
            connectionModel.AllowHotTrack = false;
            connectionModel.Location = new System.Drawing.Point(0, 25);
            connectionModel.Size = new System.Drawing.Size(355, 1);
            // 
            // _DecoratorModel
            // 
            _DecoratorModel.Location = new System.Drawing.Point(26, 72);
            _DecoratorModel.Name = "label1";
            _DecoratorModel.Size = new System.Drawing.Size(122, 14);
            _DecoratorModel.TabIndex = 22;
            // The label text asks for the number of leading rows to skip, from 0 upward; the
            // row-range boxes below hold those numbers.
            _DecoratorModel.Text = "需要跳过前几行：(0~n)";
            // 
            // m_AttrModel
            // 
            m_AttrModel.Location = new System.Drawing.Point(24, 33);
            m_AttrModel.Name = "chk_M_HEADLINE";
            // Checked is never set here, so the checkbox starts unchecked and the header flag is
            // false once a handler has synced it.
            m_AttrModel.Properties.Caption = "文件含表头";
            m_AttrModel.Size = new System.Drawing.Size(304, 19);
            m_AttrModel.TabIndex = 20;
            // 
            // indexerModel
            // 
            indexerModel.Control = _DecoratorModel;
            indexerModel.Location = new System.Drawing.Point(0, 23);
            indexerModel.Size = new System.Drawing.Size(355, 1);
            // 
            // m_SetterModel
            // 
            m_SetterModel.Control = _ComposerModel;
            // Hosts the column control whose editor gets focus from the 公式编辑 button.
            m_SetterModel.Location = new System.Drawing.Point(0, 58);
            m_SetterModel.Size = new System.Drawing.Size(355, 32);
            // 
            // m_InvocationModel
            // 
            m_InvocationModel.AllowHotTrack = false;
            // Empty space 25 high under the two buttons, padding the bottom of the group.
            m_InvocationModel.Location = new System.Drawing.Point(0, 193);
            m_InvocationModel.Size = new System.Drawing.Size(355, 25);
            m_InvocationModel.TextSize = new System.Drawing.Size(0, 0);
            // 
            // dispatcherModel
            // 
            dispatcherModel.Control = m_AdapterModel;
            dispatcherModel.Location = new System.Drawing.Point(0, 56);
            dispatcherModel.Size = new System.Drawing.Size(355, 1);
            // 
            // m_ObserverModel
            // 
            m_ObserverModel.AllowHotTrack = false;
            // Empty space to the right of the checkbox fills that row out to the group's 355
            // width: 339 for the checkbox item plus 16 here.
            m_ObserverModel.Location = new System.Drawing.Point(339, 0);
            m_ObserverModel.Size = new System.Drawing.Size(16, 25);
            m_ObserverModel.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _AuthenticationModel
            // 
            _AuthenticationModel.Location = new System.Drawing.Point(0, 89);
            _AuthenticationModel.Size = new System.Drawing.Size(355, 1);
            // The lower bound of the name-column range is told not to be capped by the upper
            // bound.
            _ComposerModel.BetweenInt32.LowColumn.DispelUpper = true;
            // DemandLow and DemandUp are the boxes LoginExpression reads for the name range; each
            // is placed at the origin of the range control and given its full 301 by 24 size.
            m_AdapterModel.DemandLow.Location = new System.Drawing.Point(0, 0);
            m_AdapterModel.DemandLow.Margin = new System.Windows.Forms.Padding(0);
            m_AdapterModel.DemandLow.Name = "ASSETNO_M_NUM";
            m_AdapterModel.DemandLow.Size = new System.Drawing.Size(301, 24);
            m_AdapterModel.DemandUp.Location = new System.Drawing.Point(0, 0);
            m_AdapterModel.DemandUp.Margin = new System.Windows.Forms.Padding(0);
            m_AdapterModel.DemandUp.Name = "ASSETNO_M_NUM";
            m_AdapterModel.DemandUp.Size = new System.Drawing.Size(301, 24);
        }
        #endregion

        #region 公式
        /// <summary>
        /// 公式编辑
        /// </summary>
        private void RateExpression(object sender, EventArgs e)
        {
            // Only moves focus; no window is opened and no value is changed.
            _ComposerModel.CustomEdit.Focus();
        }

        private void ForgotExpression()
        {
            // Order matters: LoginExpression maps SelectedIndex 1 to 分组交叉表 and every other index
            // to 共通表 and ignores each item's Value, so swapping these two items would invert the
            // mode passed back.
            propertyModel.Properties.Items.AddRange(new[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(EExcelUnionMode.共通表, "共通表"), new DevExpress.XtraEditors.Controls.RadioGroupItem(EExcelUnionMode.分组交叉表, "分组交叉表") });
            // Selecting index 0 makes 共通表 the mode shown when the dialog opens.
            propertyModel.SelectedIndex = 0;
        }
        #endregion

        #region 拷贝的方法
        /// <summary>
        /// Bridges the checkbox's CheckedChanged event to PatchExpression, so ticking or clearing
        /// the box updates IsRepaired and ShowBetween at once.
        /// </summary>
        private void VerifyExpression(object sender, EventArgs e)
        {
            PatchExpression(sender, e);
        }

        /// <summary>
        /// Keeps three states together: the column control's IsRepaired flag and the range's
        /// ShowBetween both follow the header checkbox.
        /// </summary>
        private void PatchExpression(object sender, EventArgs e)
        {
            //检查跳过几行识别表名
            _ComposerModel.IsRepaired = m_AdapterModel.ShowBetween = m_AttrModel.Checked;
        }

        /// <summary>
        /// Does the same syncing as PatchExpression, but runs whenever the column editor's value
        /// changes, so the flags stay current after an edit.
        /// </summary>
        private void CalculateExpression(object sender, EventArgs e)
        {
            //检查跳过几行识别表名
            _ComposerModel.IsRepaired = m_AdapterModel.ShowBetween = m_AttrModel.Checked;
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose, not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (configurationModel != null))
            {
                configurationModel.Dispose();
            }
            // base.Dispose runs on both paths, after the container, and takes care of the form and
            // its child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on the execute click. It reads all inputs and calls RefreshPageAction
        /// synchronously; when Frm多表合并 opened the dialog that callback is ExcludeModel, whose body
        /// has no await, so the merge finishes before this method returns.
        /// </summary>
        private void LoginExpression()
        {
            // When the between-value check is off, the upper row box and the DemandUp box must
            // both be filled in. The method focuses the first empty one and returns before
            // anything is passed back, so the caller never gets a half-filled range.
            if (!m_AdapterModel.ClearBetweenValue)
            {
                // The low row box and DemandLow are not checked: a blank low box later becomes an
                // open bound, and an empty DemandLow leaves the name range open on that side in
                // ExcludeModel.
                if (string.IsNullOrWhiteSpace(m_AdapterModel.UpColumn.MaskBox.Text))
                {
                    m_AdapterModel.UpColumn.MaskBox.Focus();
                    return;
                }
                else if (string.IsNullOrWhiteSpace(m_AdapterModel.DemandUp.MaskBox.Text))
                {
                    m_AdapterModel.DemandUp.MaskBox.Focus();
                    return;
                }

                // The dialog is hidden and minimized only when both boxes pass the check. When the
                // check is on, it stays visible while the callback runs.
                this.Hide();//将主界面设为不可见
                // The dialog is neither closed nor disposed here, so the instance and its inputs
                // stay alive after the callback returns.
                this.WindowState = FormWindowState.Minimized;//最小化子窗体
            }

            // Build the skip-row range from the two text boxes. An empty or unparsable low bound
            // becomes -1 and an empty or unparsable upper bound becomes int.MaxValue, so a blank
            // box means the range is open on that side. For example, a low box of "3" and an empty
            // upper box give (3, int.MaxValue).
            TBetweenInt32 rowRange = new
                TBetweenInt32(string.IsNullOrWhiteSpace(m_AdapterModel.LowColumn.MaskBox.Text) ? -1 : m_AdapterModel.LowColumn.MaskBox.Text.ToInt32Nullable().GetValueOrDefault(-1),
                string.IsNullOrWhiteSpace(m_AdapterModel.UpColumn.MaskBox.Text) ? int.MaxValue : m_AdapterModel.UpColumn.MaskBox.Text.ToInt32Nullable().GetValueOrDefault(int.MaxValue));

            // Only index 1 of the radio group selects the grouped cross-table mode. Any other
            // index, including -1 when nothing is selected, falls back to the common-table mode.
            EExcelUnionMode mode = propertyModel.SelectedIndex == 1 ? EExcelUnionMode.分组交叉表 : EExcelUnionMode.共通表;

            // RefreshPageAction is called with no null check. CrossPageData and its
            // RefreshPageAction must both be set by the opener before the execute button is
            // pressed, or this throws.
            _StrategyModel.RefreshPageAction(mode, _ComposerModel.IsRepaired,
                rowRange, new TBetweenString(m_AdapterModel.DemandLow.MaskBox.Text, m_AdapterModel.DemandUp.MaskBox.Text));
        }

        private void RevertExpression()
        {
            this.Dispose();
        }

        /// <summary>
        /// Wires the event handlers and sets the fixed-dialog form properties. It closes the
        /// initialization that InstantiateModel opened; SuspendLayout is balanced by
        /// ResumeLayout(false) at the end.
        /// </summary>
        private void ConnectModel()
        {
            // Opens initialization on the column control, its layout item and the editor
            // properties of the range boxes, radio group and checkbox, then suspends the form's
            // layout; each of these is ended below before ResumeLayout.
            m_SetterModel.BeginInit();
            ((System.ComponentModel.ISupportInitialize)_ComposerModel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.LowColumn.CustomEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)propertyModel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.UpColumn.CustomEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.DemandUp.CustomEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.DemandLow.CustomEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)m_AttrModel.Properties).BeginInit();
            SuspendLayout();
            // 
            // propertyModel
            // 
            this._ComposerModel.Configure += new System.EventHandler(PatchExpression);
            this._ComposerModel.CustomEdit.EditValueChanged += new System.EventHandler(CalculateExpression);
            this.m_AttrModel.CheckedChanged += VerifyExpression;
            // 
            // Frm合并模式
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 238);
            // The form uses a fixed border with no minimize or maximize box and is centred on its
            // parent. It is meant to be shown as a modal dialog.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            // The layout control is added to the form here, after its own setup in
            // InstantiateModel.
            Controls.Add(_ExceptionModel);
            // WinForms draws the help button in the title bar only when both the maximize and
            // minimize boxes are off, which the next two lines ensure.
            HelpButton = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Frm合并模式";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.LowColumn.CustomEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)propertyModel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.UpColumn.CustomEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.DemandUp.CustomEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_AdapterModel.DemandLow.CustomEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)m_AttrModel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_ComposerModel).EndInit();
            ((System.ComponentModel.ISupportInitialize)_ExceptionModel).EndInit();
            // Balances the SuspendLayout from InstantiateModel; passing false skips an immediate
            // layout pass and leaves it to the form's ResumeLayout and later layout events.
            _ExceptionModel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_StatusModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(configModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(connectionModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_WriterModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_EventModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fieldModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(indexerModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_SetterModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_InvocationModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dispatcherModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(m_ObserverModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_AuthenticationModel)).EndInit();
            ResumeLayout(false);
        }

        private void StopModel()
        {
        }

        /// <summary>
        /// The static constructor runs once, before the first Frm合并模式 is created or a static member
        /// is used; it calls UtilsConfigStrategy.PublishProperty and then CancelBase.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Frm合并模式()
        {
            UtilsConfigStrategy.PublishProperty();
            CancelBase();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetupBase()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DefineBase()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool LoginError()
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Frm合并模式 RevertError()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewBase()
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object VerifyBase(object b)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CalcBase(int i_Low)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ViewBase(object b, object c)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PrepareBase(object b, object c)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReadBase(object b, int maxlast)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunBase(object b, int spec_Ptr)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OrderBase(object b, int index_ident)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AwakeBase(object b)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CancelBase()
        {
        }
        #endregion
    }
}
