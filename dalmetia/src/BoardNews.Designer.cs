using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    partial class BoardNews
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnBoard = new SimpleButton();
            this.lblTitle = new LabelControl();
            this.lblContent = new LabelControl();
            this.timerSwitch = new Timer(this.components);
            this.timerLoad = new Timer(this.components);
            this.SuspendLayout();
            this.btnBoard.Text = "公告";
            this.btnBoard.Dock = DockStyle.Left;
            this.btnBoard.Width = 60;
            this.btnBoard.Click += new System.EventHandler(this.BtnBoard_Click);
            this.lblTitle.AutoSize = false;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Height = 20;
            this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            this.lblTitle.Click += new System.EventHandler(this.Label_Click);
            this.lblContent.AutoSize = false;
            this.lblContent.Dock = DockStyle.Fill;
            this.lblContent.Click += new System.EventHandler(this.Label_Click);
            this.timerSwitch.Tick += new System.EventHandler(this.TimerSwitch_Tick);
            this.timerLoad.Tick += new System.EventHandler(this.TimerLoad_Tick);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnBoard);
            this.Name = "BoardNews";
            this.Size = new Size(400, 60);
            this.Load += new System.EventHandler(this.LoadBoard);
            this.ResumeLayout(false);
        }
    }
}
