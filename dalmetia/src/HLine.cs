/*
 * A WinForms user control for a horizontal line that keeps three integer settings: Offset, X0 and
 * X1. Each setter stores the value and invalidates the control, even when the value is unchanged.
 * OnPaint defers to the base control, and Dispose frees the components container when there is
 * one.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 水平横线
    /// </summary>
    public class HLine : UserControl
    {
        private int _offset;
        private int _x0;
        private int _x1;
        private System.ComponentModel.IContainer components;

        public HLine()
        {
            InitializeComponent();
        }

        [Description("上边偏移量"), Category("自定义")]
        public int Offset
        {
            get { return this._offset; }
            // Any assignment causes a repaint, with no check for an unchanged value or a negative
            // number.
            set { this._offset = value; Invalidate(); }
        }

        [Description("横线的起始位置，默认为0"), Category("自定义")]
        public int X0
        {
            get { return this._x0; }
            // X0 and X1 take any int, and nothing here checks them against each other or against
            // the width.
            set { this._x0 = value; Invalidate(); }
        }

        [Description("横线的终止位置偏移量，默认为0"), Category("自定义")]
        public int X1
        {
            get { return this._x1; }
            set { this._x1 = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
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
