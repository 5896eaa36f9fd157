/*
 * A panel that derives from ScrollFlowLayoutPanel. Its OnPaint override is empty and does not call
 * the base, so base painting is skipped, and Dispose goes straight to the base class.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace dalmetia
{
    /// <summary>
    /// 图片自动排序的面板
    /// </summary>
    public class ImageFlowLayoutPanel : ScrollFlowLayoutPanel
    {
        private System.ComponentModel.IContainer components;

        public ImageFlowLayoutPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaving out base.OnPaint also means Paint event handlers are not raised from here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
