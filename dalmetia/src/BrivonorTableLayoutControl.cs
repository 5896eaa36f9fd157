/*
 * Hosts a single ScrollTableLayoutPanel docked to fill the whole user control and hands it out
 * through a read-only property, so callers add and arrange children on that panel rather than on
 * the control; an IsDebug flag is stored alongside.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;


namespace dalmetia
{
    public class BrivonorTableLayoutControl : XtraUserControl
    {
        private bool _IsDebug;
        private IContainer components;
        private ScrollTableLayoutPanel m_Container;

        public BrivonorTableLayoutControl()
        {
            _IsDebug = false;
            InitializeComponent();
        }
        /// <summary>
        /// Returns the panel created in InitializeComponent, the same instance for the control's
        /// whole life.
        /// </summary>
        public ScrollTableLayoutPanel xTableLayoutPanel
        {
            get
            {
                return m_Container;
            }
        }
        public bool IsDebug
        {
            get { return _IsDebug; }
            set { _IsDebug = value; }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.m_Container = new ScrollTableLayoutPanel();
            this.SuspendLayout();
            this.m_Container.Dock = DockStyle.Fill;
            this.m_Container.Name = "m_Container";
            this.Controls.Add(this.m_Container);
            this.Name = "BrivonorTableLayoutControl";
            this.ResumeLayout(false);
        }
    }
}
