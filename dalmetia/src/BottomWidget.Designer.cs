using System.Windows.Forms;

namespace dalmetia
{
    partial class BottomWidget
    {
        Timer timerClock;
        Timer timerLog;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip = new StatusStrip();
            this.lblVersion = new ToolStripStatusLabel();
            this.lblStatus = new ToolStripStatusLabel();
            this.lblTask = new ToolStripStatusLabel();
            this.lblLog = new ToolStripStatusLabel();
            this.lblTime = new ToolStripStatusLabel();
            this.lblVipEndTime = new ToolStripStatusLabel();
            this.lblOfficeUrl = new ToolStripStatusLabel();
            this.lblLastTime = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            this.timerClock = new Timer(this.components);
            this.timerLog = new Timer(this.components);
            this.SuspendLayout();
            this.lblLog.Spring = true;
            this.lblLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOfficeUrl.IsLink = true;
            this.lblOfficeUrl.Click += new System.EventHandler(this.LblOfficeUrl_Click);
            this.lblLastTime.Visible = false;
            this.statusStrip.Dock = DockStyle.Fill;
            this.statusStrip.SizingGrip = false;
            this.statusStrip.Items.AddRange(new ToolStripItem[] { this.lblVersion, this.lblStatus, this.lblTask, this.lblLog, this.lblVipEndTime, this.lblOfficeUrl, this.lblTime, this.lblLastTime });
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.TimerClock_Tick);
            this.timerClock.Enabled = true;
            this.timerLog.Interval = 3000;
            this.timerLog.Tick += new System.EventHandler(this.TimerLog_Tick);
            this.timerLog.Enabled = true;
            this.Controls.Add(this.statusStrip);
            this.Name = "BottomWidget";
            this.Size = new System.Drawing.Size(800, 24);
            this.ResumeLayout(false);
        }
    }
}
