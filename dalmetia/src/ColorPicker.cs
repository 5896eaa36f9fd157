/*
 * A DevExpress user control that wraps a ColorPickEdit and a SimpleButton and exposes their
 * settings as its own properties. TargetColor reads and writes the edit's colour, ToolTip passes
 * through to the button's tooltip, and ShowMoreColorsButton writes the edit's option. Only
 * HasInnerBorder keeps its own state, as a local flag.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace dalmetia
{
    public class ColorPicker : XtraUserControl
    {
        /// <summary>
        /// This flag is read only by its own property in this code, and every assignment
        /// invalidates the control.
        /// </summary>
        private bool _hasInnerBorder;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton;
        private DevExpress.XtraEditors.ColorPickEdit colorPickEdit;

        public ColorPicker()
        {
            InitializeComponent();

        }

        [Description("选择的颜色"), Category("自定义")]
        public Color TargetColor
        {
            get { return this.colorPickEdit.Color; }
            set
            {
                this.colorPickEdit.Color = value;
                // Refresh repaints at once rather than just marking the control invalid, so the
                // new colour shows before the setter returns.
                Refresh();
            }
        }


        [Description("是否有内边框信息"), Category("自定义")]
        public bool HasInnerBorder
        {
            get { return this._hasInnerBorder; }
            // This setter invalidates even when the value has not changed.
            set { this._hasInnerBorder = value; Invalidate(); }
        }

        [Description("帮助提示信息"), Category("自定义")]
        public string ToolTip
        {
            get { return this.simpleButton.ToolTip; }
            set { this.simpleButton.ToolTip = value; }
        }

        /// <summary>
        /// The property has no getter, so code can set it but can never read it back.
        /// </summary>
        public bool ShowMoreColorsButton
        {
            set
            {
                this.colorPickEdit.Properties.ShowMoreColorsButton = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void OnButtonClick(object sender, EventArgs e)
        {
        }

        private void OnColorChanged(object sender, EventArgs e)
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
