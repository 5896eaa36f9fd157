/*
 * Wraps a DevExpress ButtonEdit in a user control that draws its own border lines around it. The
 * inner editor's ButtonClick and Validating, and the outer control's Leave, are passed on through
 * the control's own events. Entering or leaving the editor sets the border colour in _color and
 * repaints, and WorkStatus chooses which edges OnPaint draws. Moving the mouse onto or off the
 * editor shades its background while EnabledMouseEffect is true. InitializeComponent must run
 * before any property that reads m_ButtonEdit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    /// <summary>
    /// A designer double-click on the control generates a BtnClick handler.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class ButtonEditEx : XtraUserControl
    {
        private bool _isUse;
        /// <summary>
        /// The default status makes OnPaint draw all four edges.
        /// </summary>
        private EWorkStatus _workStatus = EWorkStatus.eWorkStatusFullOpen;
        /// <summary>
        /// Only OnPaint reads this, and only EnterEvent and LeaveEvent set it. Until the editor is
        /// first entered or left, it holds default(Color), whose alpha is 0, so the border lines do
        /// not show.
        /// </summary>
        private Color _color;// 边色
        private Color _lineColor = Color.FromArgb(40,132,252); // 线条色

        /// <summary>
        /// Backing delegates for the custom events. Each is invoked with ?., so raising an event
        /// with no subscribers does nothing.
        /// </summary>
        private EventHandler _btnClick;
        private EventHandler _leave;
        private EventHandler _validating;
        private IContainer components = null;
        private ButtonEdit m_ButtonEdit;

        #region 属性

        [Category("自定义"), Description("线条颜色")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        [Category("自定义"), Description("空文本时的提示信息")]
        public string NullValuePrompt
        {
            // Forwards to the inner editor's Properties, so it throws if used before
            // InitializeComponent has created m_ButtonEdit.
            get { return ButtonEditControl.Properties.NullValuePrompt; }
            set { ButtonEditControl.Properties.NullValuePrompt = value; }
        }

        [Category("自定义"), Description("是否启用鼠标效果")]
        public bool EnabledMouseEffect { get; set; } = true;

        [Category("自定义"), Description("读写Text值")]
        public string Text
        {
            // Reads the inner editor's text, not the outer control's Text.
            get { return ButtonEditControl.Text; }
            set
            {
                // Both writes go to the inner editor, so EditValue ends up holding the string
                // itself.
                ButtonEditControl.Text = value;
                EditValue = value;
            }
        }

        [Category("自定义"), Description("读写EditValue值")]
        public object EditValue
        {
            get { return ButtonEditControl.EditValue; }
            set { ButtonEditControl.EditValue = value; }
        }

        /// <summary>
        /// Declared with new, so it reads and writes only the inner editor's colour. Code that
        /// reaches this control through a Control reference gets the outer control's ForeColor
        /// instead.
        /// </summary>
        [Category("自定义"), Description("字体颜色")]
        public new Color ForeColor
        {
            get { return ButtonEditControl.ForeColor; }
            set { ButtonEditControl.ForeColor = value; }
        }
    
        /// <summary>
        ///     控件样式
        /// </summary>
        public enum EWorkStatus
        {
            /// <summary>
            ///     完整的外观
            /// </summary>
            eWorkStatusFullOpen = 0,

            /// <summary>
            ///     半开状态(标记的外观[当前主流])
            /// </summary>
            eWorkStatusHalfOpen = 1,

            /// <summary>
            ///     纯线条状态(类似没有按钮的文本框状态)
            /// </summary>
            eWorkStatusAsLineEit = 2,

            /// <summary>
            ///     禁用状态
            /// </summary>
            eWorkStatusDisabled = 3
        }

        public EWorkStatus WorkStatus
        {
            get { return _workStatus; }
            set
            {
                _workStatus = value;
                // Refresh repaints at once, so the edges for the new status appear immediately.
                Refresh();
            }
        }

        /// <summary>
        ///     显示内嵌的控件
        /// </summary>
        public ButtonEdit ButtonEditControl => m_ButtonEdit;

        #endregion

        public ButtonEditEx()
        {
            // Must come first, because SetIdeaHeight and every forwarding property use
            // m_ButtonEdit.
            InitializeComponent();
            SetIdeaHeight();
        }

        /// <summary>
        ///     以小数位数为标准,对齐控件显示文本高度
        /// </summary>
        /// <param name="decimalPlaces"></param>
        public void BeUsedAsDecimal(int decimalPlaces = 3)
        {
            //因为目前默认字体是9号字体,如果更大字体,需要做相应调整
            var h = $"1:{0.00000000000.ToString($"f{decimalPlaces}").Length}";
            //如果有修改高度的, 需要在这里修改
            switch (h)
            {
                // The key is "1:" plus the length of zero formatted with decimalPlaces decimals. That
                // length is decimalPlaces + 2 for decimalPlaces of 1 or more. For example, 3 gives
                // "0.000", which is "1:5" and a height of 30; 5, 6 and 7 give 26, 35 and 38.
                case "1:7":
                    Height = 26;
                    break;
                case "1:8":
                    Height = 35;
                    break;
                case "1:9":
                    Height = 38;
                    break;

                // Covers every key not listed above. For example, 0 decimal places formats as "0",
                // giving "1:1", and 2 gives "0.00", giving "1:4"; both get height 30.
                default:
                    Height = 30;
                    break;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //线条颜色
            var p = new Pen(_color);
            // The bottom edge is drawn at Height - 3 rather than at the last row. For the default
            // 30-pixel height that is y 27, two pixels below the editor's bottom at y 25.
            switch (_workStatus)
            {
                case EWorkStatus.eWorkStatusFullOpen:
                    e.Graphics.DrawLine(p, 0, 0, 0, Height - 3);
                    e.Graphics.DrawLine(p, 0, Height - 3, Width, Height - 3);
                    e.Graphics.DrawLine(p, Width, 0, Width, Height - 3);
                    e.Graphics.DrawLine(p, 0, 0, Width, 0);

                    break;
                // The same as full open, but without the right edge.
                case EWorkStatus.eWorkStatusHalfOpen:
                    e.Graphics.DrawLine(p, 0, 0, 0, Height - 3);
                    e.Graphics.DrawLine(p, 0, Height - 3, Width, Height - 3);
                    e.Graphics.DrawLine(p, 0, 0, Width, 0);

                    break;
                // Only the left and bottom edges, so it looks like an underlined text box.
                case EWorkStatus.eWorkStatusAsLineEit:
                    e.Graphics.DrawLine(p, 0, 0, 0, Height - 3);
                    e.Graphics.DrawLine(p, 0, Height - 3, Width, Height - 3);

                    break;
                // Draws the same four edges as full open. Only the fields above distinguish the
                // disabled state.
                case EWorkStatus.eWorkStatusDisabled:
                    e.Graphics.DrawLine(p, 0, 0, 0, Height - 3);
                    e.Graphics.DrawLine(p, 0, Height - 3, Width, Height - 3);
                    e.Graphics.DrawLine(p, Width, 0, Width, Height - 3);
                    e.Graphics.DrawLine(p, 0, 0, Width, 0);

                    break;
            }
        }

        #region 对外事件

        /// <summary>
        ///     按钮点击事件
        /// </summary>
        [Category("自定义")]
        [Description("按钮点击事件")]
        public event EventHandler BtnClick
        {
            // Raised from the inner editor's ButtonClick. The sender is the ButtonEdit and the
            // argument is its ButtonPressedEventArgs.
            add { _btnClick += value; }
            remove { _btnClick -= value; }
        }

        /// <summary>
        /// Hides Control.Leave. InitializeComponent wires base.Leave to ButtonEditEx_Leave, which
        /// raises this event with the outer control as sender. Handlers attached through a Control
        /// reference go straight to base.Leave.
        /// </summary>
        [Category("自定义")]
        [Description("当控件不再是窗体的活动控件时发生")]
        public new event EventHandler Leave
        {
            add { _leave += value; }
            remove { _leave -= value; }
        }

        /// <summary>
        /// Forwards the inner editor's Validating with that editor as sender. The argument is the
        /// CancelEventArgs it received, so a handler that casts it and sets Cancel cancels the
        /// editor's validation.
        /// </summary>
        [Category("自定义")]
        [Description("当控件验证时发生")]
        public new event EventHandler Validating
        {
            add { _validating += value; }
            remove { _validating -= value; }
        }

        #endregion

        #region 整体事件

        /// <summary>
        /// Runs on the inner editor's MouseEnter whatever WorkStatus is set. The following
        /// MouseLeave sets a fixed lighter grey rather than restoring the previous colour.
        /// </summary>
        private void FullOpenEffectEvent(object sender, EventArgs e)
        {
            if (!EnabledMouseEffect)
                return;
            m_ButtonEdit.BackColor = Color.FromArgb(220, 220, 220);
        }

        private void FullOpenUnEffectEvent(object sender, EventArgs e)
        {
            if (!EnabledMouseEffect)
                return;
            m_ButtonEdit.BackColor = Color.FromArgb(240, 240, 240);
        }

        private void ButtonEditEx_Leave(object sender, EventArgs e)
        {
            // The sender is this control, since the handler is attached to the outer control's
            // Leave, not the editor's.
            _leave?.Invoke(sender, e);
        }

        private void ButtonEditEx_VisibleChanged(object sender, EventArgs e)
        {
            SetIdeaHeight();
        }

        #endregion

        #region 按钮事件

        private void ButtonClickEvent(object sender, ButtonPressedEventArgs e)
        {
            _btnClick?.Invoke(sender, e);
        }

        #endregion

        #region 输入框事件

        /// <summary>
        /// Entering sets green at alpha 64 of 255, and leaving sets opaque dark grey. Both repaint
        /// at once because only OnPaint reads _color.
        /// </summary>
        private void EnterEvent(object sender, EventArgs e)
        {
            // 边线是绿色
            _color = Color.FromArgb(64, Color.Green);
            Refresh();
        }

        private void LeaveEvent(object sender, EventArgs e)
        {
            //边线恢复灰色
            _color = Color.FromArgb(0x13, 0x13, 0x13);
            Refresh();
        }

        private void Control_Validating(object sender, CancelEventArgs e)
        {
            _validating?.Invoke(sender, e);
        }

        #endregion

        public void SetIdeaHeight()
        {
        }

        #region 工具方法

        private bool CreateCallback()
        {
            return !(m_ButtonEdit is HyperLinkEdit);
        }

        /// <summary>
        /// Calls are compiled in only where the calling code defines DEBUG or TRACE.
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public void PrintControlInfo()
        {
            // m_ButtonEdit.Parent告诉你你在哪里
            Trace.WriteLine("面板名字:" + (m_ButtonEdit.Parent ?? null));
            // 可以告诉你,你的名字
            Trace.WriteLine("编辑框名字:" + m_ButtonEdit.Name);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The borderless editor sits at (1,1), 148 x 24, inside a 150 x 30 control, so it ends at
        /// y 25 and the bottom line falls at y 27. It is anchored left and right only.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ButtonEdit = new ButtonEdit();
            ((ISupportInitialize)(this.m_ButtonEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ButtonEdit
            // 
            this.m_ButtonEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_ButtonEdit.Location = new Point(1, 1);
            this.m_ButtonEdit.Name = "m_ButtonEdit";
            this.m_ButtonEdit.Properties.BorderStyle = BorderStyles.NoBorder;
            this.m_ButtonEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.m_ButtonEdit.Size = new Size(148, 24);
            this.m_ButtonEdit.TabIndex = 0;
            this.m_ButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.ButtonClickEvent);
            this.m_ButtonEdit.Enter += new EventHandler(this.EnterEvent);
            this.m_ButtonEdit.Leave += new EventHandler(this.LeaveEvent);
            this.m_ButtonEdit.Validating += new CancelEventHandler(this.Control_Validating);
            this.m_ButtonEdit.MouseEnter += new EventHandler(this.FullOpenEffectEvent);
            this.m_ButtonEdit.MouseLeave += new EventHandler(this.FullOpenUnEffectEvent);
            // 
            // ButtonEditEx
            // 
            this.Controls.Add(this.m_ButtonEdit);
            this.Name = "ButtonEditEx";
            this.Size = new Size(150, 30);
            base.Leave += new EventHandler(this.ButtonEditEx_Leave);
            this.VisibleChanged += new EventHandler(this.ButtonEditEx_VisibleChanged);
            ((ISupportInitialize)(this.m_ButtonEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
