/*
 * A bare user control with no properties or painting of its own; its only work is releasing its
 * component container when disposed.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace dalmetia
{
    public class DotLine : UserControl
    {
        private System.ComponentModel.IContainer components;

        public DotLine()
        {
            // Has no custom properties; its setup comes from InitializeComponent.
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Skipped when called from a finalizer or when no container was created.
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
