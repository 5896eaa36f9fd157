using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using Newtonsoft.Json;
using DevExpress.Data;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraEditors.Container;

namespace dalmetia
{
    /// <summary>
    /// Button captions. Every caption has a default, so a new instance works as it is.
    /// </summary>
    public class MsgDialogSetting
    {
        private string _OKText = "确 定";

        public string OKText
        {
            get => _OKText;
            set => _OKText = value;
        }

        private string _YesText = "是";

        public string YesText
        {
            get => _YesText;
            set => _YesText = value;
        }

        private string _NoText = "否";

        public string NoText
        {
            get => _NoText;
            set => _NoText = value;
        }

        private string _CancleText = "取 消";

        public string CancleText
        {
            get => _CancleText;
            set => _CancleText = value;
        }
    }


    public partial class MsgDialog
    {
        /// <summary>
        /// Succeed, Information, Warning and Error differ only in name: each shows an OK button
        /// with the same default caption. Question alone shows Yes and No.
        /// </summary>
        public static DialogResult Succeed(string task, string selection = "提示", MsgDialogSetting comp = null)
        {
            DialogResult id = OutputWatcher(task,selection,MessageBoxButtons.OK,comp);
            return id;
        }

        public static DialogResult Information(string res,string cfg = "提示", MsgDialogSetting util = null)
        {
            DialogResult id = OutputWatcher(res,cfg,MessageBoxButtons.OK,util);
            return id;
        }

        public static DialogResult Question(string asset, string result = "提示", MsgDialogSetting res = null)
        {
            DialogResult id = OutputWatcher(asset,result,MessageBoxButtons.YesNo,res);
            return id;
        }

        public static DialogResult Warning(string spec, string selection = "提示", MsgDialogSetting comp = null)
        {
            DialogResult id = OutputWatcher(spec,selection,MessageBoxButtons.OK,comp);
            return id;
        }

        public static DialogResult Error(string last, string cfg = "提示", MsgDialogSetting dir = null)
        {
            DialogResult id = OutputWatcher(last,cfg,MessageBoxButtons.OK,dir);
            return id;
        }

        /// <summary>
        /// Non-modal notice that a WinForms timer disposes after collength seconds, for example 3
        /// gives 3000 ms. collength must be at least 1, since a timer interval of 0 or less throws.
        /// The caller needs a running message loop for Tick to fire.
        /// </summary>
        public static void DisplayShortTime(string ident, int collength = 1)
        {
            var splash = new ConfirmMessageBoxForm()
            {
                Text = "提示",
                ConfirmText = $@"   {ident}
（窗口将在{collength}S后关闭）",
                Size = new System.Drawing.Size(300, 180),
                FormBorderStyle = FormBorderStyle.None
            };

            var timer = new System.Windows.Forms.Timer() { Interval = collength * 1000 };
            timer.Tick += (o, s) =>
            {
                // Tick does its work only once because the timer is stopped and disposed inside
                // the handler.
                splash.Dispose();
                timer.Stop();
                timer.Dispose();
            };
            timer.Start();
            // Offsets from the centre of the primary working area. For example, 1920×1040 places
            // the notice at (860, 435).
            splash.Location = new Point(System.Windows.Forms.SystemInformation.WorkingArea.Width / 2 - 100, System.Windows.Forms.SystemInformation.WorkingArea.Height / 2 - 85);
            splash.Show();
        }

        public static DialogResult RichDialog(string info, string token, string serv, int min_spec2 = 65535)
        {
            RDetailDialog id = new RDetailDialog
            {
                Title = token,
                Text = info,
                ServiceTable = serv
            };
            id.ShowDialog();
            return id.BringWatcher;
        }

        /// <summary>
        /// Maps OK to Yes so callers test for DialogResult.Yes. Other results pass through
        /// unchanged. The entered text is returned even when the dialog is cancelled.
        /// </summary>
        public static DialogResult GetInputText(string last,string pol, string third,out string connection2)
        {
            StringFetcher id = new StringFetcher();
            id.Text = last;
            id.label2.Text = pol;
            id.textEdit1.Text = third;
            id.ShowDialog();
            connection2 = string.Copy(id.textEdit1.Text);
            return id.BringWatcher == DialogResult.OK? DialogResult.Yes:id.BringWatcher;
        }
    }
}
