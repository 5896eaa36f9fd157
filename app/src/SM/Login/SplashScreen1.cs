using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace app.SM.Login
{
    // Start-up splash shown while the main window is built.
    public class SplashScreen1 : XtraForm
    {
        public SplashScreen1()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 60);
            // The marquee bar fills the whole borderless client area, so the splash shows activity
            // but never progress.
            this.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Fill });
        }
    }
}
