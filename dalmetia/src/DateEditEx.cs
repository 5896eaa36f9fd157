/*
 * A DevExpress user control that wraps a DateEdit and passes its text, EditValue, empty-text
 * prompt and date through its own properties. It also exposes the inner editor directly. LineColor
 * and CurPenColor both write the same colour field and derive a light tint and a shade tint from
 * it, then invalidate. The DateTime property rebuilds values from year, month and day only, on
 * both read and write.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// Double-clicking the control in the designer creates a handler for BtnClick rather than for
    /// Load.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class DateEditEx : XtraUserControl
    {
        private Color _lineColor;
        private Color _lightColor;
        private Color _shadeColor;
        private bool _enabledMouseEffect;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.DateEdit dateEdit;

        public DateEditEx()
        {
            InitializeComponent();
        }

        [Description("线条颜色"), Category("自定义")]
        public Color LineColor
        {
            get { return this._lineColor; }
            set
            {
                if (this._lineColor != value)
                {
                    this._lineColor = value;

                    // Each channel is averaged with a fixed value using integer division, so every
                    // result stays within 0 to 255. For black (0,0,0) the light tint is
                    // (127,100,100) at full alpha, and the shade is (127,90,55) at alpha 200.
                    this._lightColor = Color.FromArgb(255, (byte)((this._lineColor.R + 255) / 2), (byte)((this._lineColor.G + 200) / 2), (byte)((this._lineColor.B + 200) / 2));
                    this._shadeColor = Color.FromArgb(200, (byte)((this._lineColor.R + 255) / 2), (byte)((this._lineColor.G + 180) / 2), (byte)((this._lineColor.B + 110) / 2));

                    Invalidate();
                }
            }
        }

        public Color CurPenColor
        {
            get { return this._lineColor; }
            set
            {
                if (this._lineColor != value)
                {
                    this._lineColor = value;

                    // The formula matches LineColor except that green is averaged with 210 instead
                    // of 200, so for black the light green is 105 rather than 100.
                    this._lightColor = Color.FromArgb(255, (byte)((this._lineColor.R + 255) / 2), (byte)((this._lineColor.G + 210) / 2), (byte)((this._lineColor.B + 200) / 2));
                    this._shadeColor = Color.FromArgb(200, (byte)((this._lineColor.R + 255) / 2), (byte)((this._lineColor.G + 180) / 2), (byte)((this._lineColor.B + 110) / 2));
                    Invalidate();
                }
            }
        }

        [Description("空文本时的提示信息"), Category("自定义")]
        public string NullValuePrompt
        {
            get { return this.dateEdit.Properties.NullValuePrompt; }
            set
            {
                // The prompt is assigned only when it differs from the editor's current one.
                if (this.dateEdit.Properties.NullValuePrompt != value)
                    this.dateEdit.Properties.NullValuePrompt = value;
            }
        }

        [Description("是否启用鼠标效果"), Category("自定义")]
        public bool EnabledMouseEffect
        {
            get { return this._enabledMouseEffect; }
            set
            {
                this._enabledMouseEffect = value; Invalidate();
            }
        }

        /// <summary>
        /// This declares Text without override, so it hides the inherited Text. Code that reaches
        /// the control through a Control reference gets the base property, not the editor's text.
        /// </summary>
        public string Text
        {
            get { return this.dateEdit.Text; }
            set { this.dateEdit.Text = value; }
        }

        [Description("读写EditValue值"), Category("自定义")]
        public object EditValue
        {
            get { return this.dateEdit.EditValue; }
            set { this.dateEdit.EditValue = value; }
        }

        /// <summary>
        /// Callers get the inner editor itself and can change it without going through this
        /// wrapper's properties.
        /// </summary>
        public DevExpress.XtraEditors.DateEdit DateEditControl
        {
            get { return dateEdit; }
        }

        public DateTime DateTime
        {
            get
            {
                // Only the year, month and day of the editor's value are passed on, so any
                // time-of-day part is dropped.
                return ixnotia.DateTimeHelper.ToDateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day);
            }
            set
            {
                this.dateEdit.DateTime = ixnotia.DateTimeHelper.ToDateTime(value.Year, value.Month, value.Day);
                // This overwrites the editor's display text with the year, month and day joined by
                // hyphens, without zero padding, so month 3 appears as "3" and not "03".
                this.Text = this.dateEdit.DateTime.Year.ToString() + "-" + this.dateEdit.DateTime.Month.ToString() + "-" + this.dateEdit.DateTime.Day.ToString();
            }
        }

        public string GetDateStringEx()
        {
            // The editor's Text is already a string, so this returns the displayed text unchanged.
            return this.dateEdit.Text.ToString();
        }

        /// <summary>
        /// The override does not call base.OnPaint, so the base painting, including raising the
        /// Paint event, is skipped.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        [Description("按钮点击事件"), Category("自定义")]
        public event EventHandler BtnClick;

        private void OnDateEditEnter(object sender, EventArgs e)
        {
        }

        private void OnDateEditButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void OnDateEditLeave(object sender, EventArgs e)
        {
        }

        private void OnDateEditMouseEnter(object sender, EventArgs e)
        {
        }

        private void OnDateEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
        }

        private void OnDateEditMouseLeave(object sender, EventArgs e)
        {
        }

        private void OnDateEditValueChanged(object sender, EventArgs e)
        {
        }

        public void SetIdeaHeight()
        {
            //特意增加4个象素的高度（调节日期控件中的线）
            this.dateEdit.Size = new Size(this.Width, this.Height + 4);
        }

        private bool IsMouseOver()
        {
            return false;
        }

        /// <summary>
        /// Calls to this method are kept only when the calling code is built with DEBUG or TRACE
        /// defined.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG"), System.Diagnostics.Conditional("TRACE")]
        public void PrintControlInfo()
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
