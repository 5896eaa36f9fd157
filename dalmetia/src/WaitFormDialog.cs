/*
 * Shows a borderless, centered modal progress dialog while an async job runs. OpenWaitFormDialog
 * stores the job in CrossPageData and calls ShowDialog. The Shown handler then awaits the job,
 * passing the dialog itself, and afterwards calls UIDialog.CloseActivationDlg. ShowDialog blocks
 * until the form closes, so the dialog is returned only after the job has finished. While it runs,
 * the job can change the text through BestSetDesc.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using DevExpress.XtraWaitForm;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    public class WaitFormDialog :XtraForm
    {
        private SCrossPageData _crossPageData = new SCrossPageData();
        private IContainer components;
	    private ProgressPanel _Process;
        public SCrossPageData CrossPageData
        {
            get { return _crossPageData; }
            set { _crossPageData = value; }
        }
        protected WaitFormDialog()
        {
            InitializeComponent();
        }
        async void WaitFormDialog_Shown(object sender, EventArgs e)
        {
            try{
                // Any exception from the job is caught and dropped, so the close call below still
                // runs whether the job succeeds or fails.
                await _crossPageData.actDoing(this);
            }
            catch(Exception)
            {

            }
            await Task.Delay(1);
            UIDialog.CloseActivationDlg();
        }
        protected void SetCaption(string strCaption)
        {
            _Process.Caption = strCaption;
        }
        protected void SetDesc(string strDesc)
        {
            _Process.Description = strDesc;
        }

        public void BestSetDesc(string s)
        {
            SetDesc(s);
        }
        public static WaitFormDialog OpenWaitFormDialog(Func<WaitFormDialog, Task> actDoing,
            string sCaption = "请等待", string sDesc = "正在加载中...",bool isOwnerApp2=false)
        {
            // When isOwnerApp2 is true and setup or ShowDialog throws, the exception is swallowed
            // and execution falls through to build and show a second dialog below.
            if( isOwnerApp2 )
            {
                try{
                dynamic dlg = new WaitFormDialog();        
                dlg.SetCaption( sCaption);
                dlg.SetDesc(sDesc);
                dlg.CrossPageData.actDoing = actDoing;                
                dlg.ShowDialog();
                return dlg;                
                }
                catch (Exception)
                {
                             
                }
            }
            dynamic dlg0 = new WaitFormDialog();
             dlg0.SetCaption( sCaption);
             dlg0.SetDesc( sDesc);
             dlg0.CrossPageData.actDoing = actDoing;
             dlg0.ShowDialog();
            return dlg0;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this._Process = new ProgressPanel();
            this.SuspendLayout();
            this._Process.Dock = DockStyle.Fill;
            this._Process.Name = "_Process";
            this.Controls.Add(this._Process);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(260, 70);
            this.Name = "WaitFormDialog";
            this.Shown += new EventHandler(this.WaitFormDialog_Shown);
            this.ResumeLayout(false);
        }
        public class SCrossPageData
        {
            public string sCaption { get; set; }
            public string sDesc { get; set; }
            /// <summary>
            /// Invoked once from the Shown handler and must be set before ShowDialog; a null
            /// delegate throws inside that handler's try, is swallowed, and the dialog proceeds to
            /// close.
            /// </summary>
            public Func<WaitFormDialog, Task> actDoing { get; set; }
        }
    }
}
