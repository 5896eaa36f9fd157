/*
 * Wraps one inner text editor in a user control that paints its own background and a one-pixel
 * bottom line, and forwards text, value, read-only state, prompt and colors to that editor.
 * Entering the editor turns on a highlight flag and active colors. A keypress, a cancelled
 * validation or a null edit value turns them off again, and OnPaint reads the flag on the next
 * repaint. The editor's click, leave and validating handlers re-raise those moments as this
 * control's own events, and BeUsedAsDecimal can start the validating path from code.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public partial class LineEditEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set when the editor is entered and cleared by a keypress, a cancelled validation or a
        /// null value; OnPaint uses it to choose the fill color.
        /// </summary>
        private bool _isHighlighted;
        /// <summary>
        /// Assigned only by the ForeColor setter and applied to the editor's text on Enter; until
        /// ForeColor is set it keeps the default Color value.
        /// </summary>
        private Color _activeForeColor;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEdit;
        internal static LineEditEx RunParam;

        public LineEditEx()
        {
            InitializeComponent();
        }

        #region 自定义属性
        /// <summary>
        /// 线条颜色
        /// </summary>
        [Category("自定义")]
        [Description("线条颜色")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }
        /// <summary>
        /// Serves two roles: the color of the bottom line drawn in OnPaint and the text color the
        /// editor falls back to whenever the highlight is turned off.
        /// </summary>
        private Color _lineColor = Color.Gray;

        /// <summary>
        /// 空文本时的提示信息
        /// </summary>
        [Category("自定义")]
        [Description("空文本时的提示信息")]
        public string NullValuePrompt
        {
            get
            {
                // No local copy is kept; the prompt lives entirely in the inner editor's
                // properties.
                return this.TextEditControl.Properties.NullValuePrompt;
            }
            set
            {
                this.TextEditControl.Properties.NullValuePrompt = value;
            }
        }

        /// <summary>
        /// 是否启用鼠标效果
        /// </summary>
        [Category("自定义")]
        [Description("是否启用鼠标效果")]
        public bool EnabledMouseEffect
        {
            get
            {
                // The getter reports true whatever was assigned, because the setter stores
                // nothing.
                return true;
            }
            set
            {
                // Only false has an effect, making the editor background transparent; assigning
                // true changes nothing.
                if (value == false)
                {
                    this.TextEditControl.Appearance.BackColor = Color.Transparent;
                }
            }
        }

        public new string Text
        {
            get
            {
                // Trimmed on both read and write, so "  ab  " is stored and returned as "ab".
                return this.TextEditControl.Text.Trim();
            }
            set
            {
                if (value == null)
                {
                    // A null assignment becomes an empty string so that Trim can be called.
                    value = string.Empty;
                }
                this.TextEditControl.Text = value.Trim();
            }
        }

        public object EditValue
        {
            get
            {
                return this.TextEditControl.EditValue;
            }
            set
            {
                this.TextEditControl.EditValue = value;
            }
        }

        /// <summary>
        /// 读写ReadOnly值
        /// </summary>
        [Category("自定义")]
        [Description("读写ReadOnly值")]
        public new bool ReadOnly
        {
            get
            {
                return this.TextEditControl.Properties.ReadOnly;
            }
            set
            {
                this.TextEditControl.Properties.ReadOnly = value;
            }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        [Category("自定义")]
        [Description("字体颜色")]
        public new Color ForeColor
        {
            get
            {
                return this.TextEditControl.Properties.Appearance.ForeColor;
            }
            set
            {
                this.TextEditControl.Properties.Appearance.ForeColor = value;
                // Kept separately so TextEdit_Enter can restore this color after the highlight-off
                // handlers switch the text to the line color.
                this._activeForeColor = value;
            }
        }

        public TextEdit TextEditControl
        {
            get { return textEdit; }
        }
        #endregion

        /// <summary>
        /// Runs the Validating path when the text is not a decimal with at least decimalPlaces
        /// fractional digits. Example with decimalPlaces 3: "1.25" has 2 digits and triggers it,
        /// "1.250" does not. Read-only editors are skipped, and a non-positive decimalPlaces falls
        /// back to 3.
        /// </summary>
        public void BeUsedAsDecimal(int decimalPlaces = 3)
        {
            if (this.TextEditControl.Properties.IsReadOnly)
            {
                return;
            }
            if (decimalPlaces <= 0)
            {
                decimalPlaces = 3;
            }
            // With RemoveEmptyEntries, "1." and ".5" each yield one part and "1.2.3" yields three.
            // All of these fail the length check below and reach the validating path.
            string[] array = this.TextEditControl.Text.Split(new string[]
            {
                "."
            }, StringSplitOptions.RemoveEmptyEntries);
            if (array == null || !this.TextEditControl.IsHasValue() || !this.TextEditControl.IsStringNumber() || array.Length != 2 || array[1].Length < decimalPlaces)
            {
                // The new CancelEventArgs starts with Cancel false, so the reset branch in
                // TextEdit_Validating runs only if a Validating subscriber sets Cancel.
                this.TextEdit_Validating(this, new System.ComponentModel.CancelEventArgs());
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            if (!this._isHighlighted)
            {
                // Only the clip rectangle is filled. The highlight color below is the same RGB
                // value that TextEdit_Enter gives the editor background.
                e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.ClipRectangle);
            }
            else
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(128, 128, 255)), e.ClipRectangle);
            }
            // The line runs along the last pixel row, from x = 0 to Width - 1, so for a
            // 24-pixel-high control it sits at y = 23.
            e.Graphics.DrawLine(new Pen(this._lineColor), 0, base.Height - 1, base.Width - 1, base.Height - 1);
        }

        #region 自定义事件
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Category("自定义")]
        [Description("按钮点击事件")]
        public event EventHandler BtnClick;

        /// <summary>
        /// 当控件不再是窗体的活动控件时发生
        /// </summary>
        [Category("自定义")]
        [Description("当控件不再是窗体的活动控件时发生")]
        public new event EventHandler Leave;

        /// <summary>
        /// 当控件验证时发生
        /// </summary>
        [Category("自定义")]
        [Description("当控件验证时发生")]
        public new event EventHandler Validating;

        private void TextEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing the value turns the highlight off but leaves the background color
            // unchanged, unlike TextEdit_KeyPress.
            if (this.TextEditControl.EditValue == null)
            {
                this._isHighlighted = false;
                this.TextEditControl.Appearance.ForeColor = this._lineColor;
                base.Invalidate();
            }
        }

        private void TextEdit_Enter(object sender, EventArgs e)
        {
            this._isHighlighted = true;
            // Text switches to the color last set through ForeColor, and the background matches
            // the fill OnPaint uses while highlighted.
            this.TextEditControl.Appearance.ForeColor = this._activeForeColor;
            this.TextEditControl.Appearance.BackColor = Color.FromArgb(128, 128, 255);
            base.Invalidate();
        }

        private void TextEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The first keypress ends the highlight, so it lasts only from entering the editor
            // until typing begins.
            this._isHighlighted = false;
            this.TextEditControl.Appearance.ForeColor = this._lineColor;
            this.TextEditControl.Appearance.BackColor = Color.Transparent;
            base.Invalidate();
        }

        private void TextEdit_Click(object sender, EventArgs e)
        {
            if (this.BtnClick != null)
            {
                // The inner editor, not this control, is passed as sender.
                this.BtnClick(sender, e);
            }
        }

        private void TextEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Validating != null)
            {
                // Subscribers receive the CancelEventArgs typed as EventArgs and can set Cancel
                // after casting back.
                this.Validating(sender, e);
            }
            // A subscriber that cancels turns the highlight off and makes the background
            // transparent.
            if (e.Cancel)
            {
                this._isHighlighted = false;
                this.TextEditControl.Appearance.ForeColor = this._lineColor;
                this.TextEditControl.Appearance.BackColor = Color.Transparent;
                base.Invalidate();
                return;
            }
            // An uncancelled validation changes the look only when the value is null; otherwise
            // the highlight stays as it was.
            if (this.TextEditControl.EditValue == null)
            {
                this._isHighlighted = false;
                this.TextEditControl.Appearance.ForeColor = this._lineColor;
                base.Invalidate();
            }
        }

        private void TextEdit_Leave(object sender, EventArgs e)
        {
            if (this.Leave != null)
            {
                this.Leave(sender, e);
            }
        }
        #endregion

        public void SetIdeaHeight()
        {
            // Two pixels taller than the inner editor; with a 20-pixel editor the control becomes
            // 22 pixels high.
            this.Height = this.TextEditControl.Height + 2;
        }

        private bool IsHighlighted
        {
            get { return this._isHighlighted; }
        }

        /// <summary>
        /// Calls to this method are kept only when DEBUG or TRACE is defined where they are
        /// compiled. Debug.WriteLine is itself conditional on DEBUG, so the body writes output only
        /// in a DEBUG build.
        /// </summary>
        [Conditional("TRACE")]
        [Conditional("DEBUG")]
        public void PrintControlInfo()
        {
            Debug.WriteLine(string.Format("{0}: Text={1}, EditValue={2}", this.Name, this.Text, this.EditValue));
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                this.ReleaseComponents();
            }
            base.Dispose(disposing);
        }

        private void ReleaseComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        static LineEditEx()
        {
            Mappers.RecordRequestMapper.RestartConfiguration();
            Mappers.RecordRequestMapper.CompareConfiguration();
            LineEditEx.CalcParam();
            LineEditEx.InvokeParam();
        }
        internal static void CalcParam()
        {
        }
        internal static void RegisterParam()
        {
        }
        internal static object OrderParam(int id)
        {
            return null;
        }
        internal static bool EnableParam()
        {
            return true;
        }
        internal static LineEditEx DisableParam()
        {
            return null;
        }
        internal static Color InitParam(Color color, float factor)
        {
            Color result = default(Color);
            return result;
        }
        internal static void PrepareParam(object first, object second, object third)
        {
        }
        internal static object RateParam(object value)
        {
            return null;
        }
        internal static void InvokeParam()
        {
        }
    }
}
