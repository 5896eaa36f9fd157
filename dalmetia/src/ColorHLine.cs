/*
 * A WinForms user control that holds a line colour. Setting LineColor stores the value and asks
 * for a repaint only when the colour really changes. OnPaint hands all drawing to the base
 * control, and Dispose frees the designer components container, when there is one, before the base
 * cleanup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 彩色横线
    /// </summary>
    public class ColorHLine : UserControl
    {
        //线条颜色
        private Color _lineColor;
        private System.ComponentModel.IContainer components;

        public ColorHLine()
        {
        }

        [Description("线条颜色"), Category("自定义属性")]
        public Color LineColor
        {
            get { return this._lineColor; }
            set
            {
                // Comparing first means that assigning the same colour again causes no redraw.
                if (this._lineColor != value)
                {
                    this._lineColor = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The components field can be null when nothing was ever added to it, and this check
            // guards that case.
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
