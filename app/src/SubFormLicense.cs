/*
 * Runs a license login form, a run-log window and a version-note record. On the login button, the
 * entered key and token are checked for non-empty text. A background task then connects to the
 * service and sends a LicenseModel carrying the machine's MAC address and disk ID through
 * UserCCL.ClientPort. Success sets the main form's logged-in status; failure shows the error
 * label. The log window appends lines to a rich editor, marshalling calls from other threads onto
 * the UI thread. SVerLog holds one version's number, date and change items.
 */
using app.Config;
using app.Const;
using ixnotia;
using alvonor;
using bstwcf;
using dalmetia;
using DataCollect.CCL;
using DataCollect.Models;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace app {
    public partial class SubFormLicense : XtraForm {
        /// <summary>
        /// Reused by every login attempt and called from inside the background task, not on the UI
        /// thread.
        /// </summary>
        private UserCCL _UserCcl = new UserCCL();
        private System.ComponentModel.IContainer components;
        private GroupControl groupLogin;
        private LabelControl lblError;
        private LabelControl lblHint;
        private BstBtn btnLogin;
        private Label lblTitle;
        private TextEdit log_name;
        private TextEdit log_pwd;
        private LabelControl lblName;
        private LabelControl lblPwd;
        private GroupControl groupLogo;
        private PanelControl panelLogo;
        private PictureEdit picLogo;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemLogo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;
        private LabelControl lblVersion;
        private DevExpress.XtraLayout.LayoutControlItem layoutItemVersion;

        public SubFormLicense() {
            InitializeComponent();

            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            groupLogin.Appearance.BackColor = Color.Transparent;
            groupLogo.Appearance.BackColor = Color.Transparent;
            groupLogo.BringToFront();

            btnLogin.BttnStyle = BstBtn.BtnStyle.首选;
            btnLogin.BringToFront();

            log_pwd.Properties.UseSystemPasswordChar = true;

            // The handlers are called directly with null sender and arguments at startup, clearing
            // the password and hiding any error before the form is shown.
            ResolveReg(null, null);

            // Runs a short MAC-address lookup at startup; its result stays local to RunReg.
            RunReg(null, null);

        }
        private void ResolveReg(Object sender, EventArgs e) {
            log_pwd.Text = "";
            log_pwd.ResetText();
            lblError.Visible = false;
        }

        /// <summary>
        /// The error label is hidden before awaiting so an earlier failure is not shown while the
        /// request runs; GetRef()? means nothing happens on success if no main form reference
        /// exists.
        /// </summary>
        private async void btnLogin_Click(Object sender, EventArgs e) {
            lblError.Visible = false;
            if (await LoginAuthReqAsync()) {
                FrmMain.GetRef()?.SetLoginedStatus(true);
            } else {
                lblError.Visible = true;
            }
        }

        private void CompareReg() {
            SubFormProxy fm = new SubFormProxy();
            fm.ShowDialog();
        }

        /// <summary>
        /// The loop ends once a non-empty address is read or two calls have returned. For example,
        /// two empty results give i = 1, then i = 2, and the loop stops; a non-empty first result
        /// stops it at i = 1.
        /// </summary>
        private async void RunReg(Object sender, EventArgs e) {
            bstlib.AppSole reg = new bstlib.AppSole();

            Func<string> getMac = delegate () {
                return reg.GetMacAddress();
            };
            string macAddress = string.Empty;
            int i = 0;

            do {
                try {

                    if (macAddress == string.Empty && i < 2) {
                        macAddress = getMac();
                    }

                    ++i;
                }
                catch { }
            } while (macAddress == string.Empty && i < 2);
        }
        /// <summary>
        /// The caller sees only true or false. An empty or null name or password returns false
        /// without contacting the service, and any exception inside the task also becomes false.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> LoginAuthReqAsync() {
            System.Threading.Tasks.Task<bool> authTask = null;
            authTask = new System.Threading.Tasks.Task<bool>(delegate () {
                try {

                    if (log_name.Text != null && !log_name.Text.Equals(string.Empty) && log_pwd.Text != null && !log_pwd.Text.Equals(string.Empty)) {
                        // 连接服务器
                        CVWcf SvcProxy = new CVWcf();
                        // A failed connection returns false before any hardware IDs are read; a
                        // null SVC_ADDR is passed as an empty string.
                        if (!SvcProxy.connect(out MessageCenter msgProxy, CVWcfConsts.SVC_ADDR ?? "")) {
                            return false;
                        }

                        bstlib.AppSole sole = new bstlib.AppSole();
                        // The name field supplies the key and the password field the token; MAC
                        // and disk ID identify this machine to the service.
                        LicenseModel license = new LicenseModel{
                            key=log_name.Text,
                            token=log_pwd.Text,
                            mac=sole.GetMacAddress(),
                            hardDisk=sole.GetDiskID()
                        };
                        // The result is held so the connection can be closed before it is
                        // returned.
                        bool result = _UserCcl.ClientPort(msgProxy,license);
                        // 关闭服务器
                        SvcProxy.close();

                        return result;
                    } else {
                        return false;
                    }


                } catch {
                    return false;
                }       
            });

            // The Task constructor does not schedule the delegate, so without Start the await
            // below would never complete.
            authTask.Start();
            var task_result = await authTask;
            return task_result;
        }
        /// <summary>
        /// components stays null when the designer adds no components, hence the null-conditional
        /// call.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the dialog modally; the call returns only after it is closed.
        /// </summary>
        private void RegisterReg() {
            SubFormRegister fm = new SubFormRegister();
            fm.ShowDialog();
        }

        /// <summary>
        /// Also modal, blocking until that dialog closes.
        /// </summary>
        private void CallReg() {
            SubFormForgetPassword fm = new SubFormForgetPassword();
            fm.ShowDialog();
        }
    }

    public partial class SubFormRunLog : XtraForm {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraRichEdit.RichEditControl richEditLog;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarStaticItem barItemClear;
        private PopupMenu popupMenuLog;

        public SubFormRunLog() {
            InitializeComponent();
            InitReg();
            // Set after initialization, so it replaces any border style the designer assigned.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        private void CancelReg(Object sender, EventArgs e) {
            this.Close();
        }
        public void InitData() {
            this.richEditLog.Text = "";
        }

        /// <summary>
        /// Disposes the form itself; afterwards WndProc handles no messages.
        /// </summary>
        public void StopAll() {
            this.Dispose();
        }

        /// <summary>
        /// WM_SETTEXT (0x000C) sent by another process carries a UTF-16 string pointer in LParam.
        /// Its text replaces the whole log, and the message is not passed on, so the window caption
        /// stays unchanged. After disposal no message is handled, not even by the base class.
        /// </summary>
        protected override void WndProc(ref Message m) {
            const int WM_SETTEXT = 12;
            if (!this.IsDisposed) {
                if (m.Msg == WM_SETTEXT) {
                    this.richEditLog.Text = Marshal.PtrToStringUni(m.LParam);
                    return;
                }

                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Appends value plus a newline, so appending "b" to "a\r\n" gives "a\r\nb\r\n"; the whole
        /// text is reassigned on each call.
        /// </summary>
        public void AddLog(string value, Color color = default) {
            this.richEditLog.Text += value + Environment.NewLine;
        }

        /// <summary>
        /// From a worker thread, Invoke runs AddLog on the UI thread and blocks the caller until it
        /// finishes. The delegate type takes two parameters, so the default color is passed
        /// explicitly.
        /// </summary>
        public void InvokeAddLog(string value) {
            if (this.InvokeRequired) {
                this.Invoke(new Action<string, Color>(AddLog), value, default(Color));
            } else {
                AddLog(value);
            }
        }

        /// <summary>
        /// The clear menu item's handler empties the log via InitData.
        /// </summary>
        private void NewReg(Object sender, ItemClickEventArgs e) {
            this.InitData();
        }

        /// <summary>
        /// Only a right click opens the menu; MousePosition is in screen coordinates, which
        /// ShowPopup takes.
        /// </summary>
        private void ListReg(Object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                popupMenuLog.ShowPopup(MousePosition);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposes the current editor and replaces it and the bar controls with new instances,
        /// then calls BeginInit on the bar manager, editor and popup menu.
        /// </summary>
        private void WriteReg() {
            richEditLog.Dispose();
            richEditLog = new DevExpress.XtraRichEdit.RichEditControl();
            popupMenuLog = new PopupMenu(components);
            barManager = new BarManager();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barItemClear = new BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(richEditLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupMenuLog)).BeginInit();
        }
    }
    /// <summary>
    /// Plain record for one release: version text, publish date and its list of change items.
    /// </summary>
    public class SVerLog {
        private string _version;
        private string _publishDate;
        private List<string> _itemList;

        #region getset
        /// <summary>
        /// 版本号
        /// </summary>
        public string sVersion { get { return _version; } set { _version = value; } }
        /// <summary>
        /// 发布日期
        /// </summary>
        public string sPublishDate { get { return _publishDate; } set { _publishDate = value; } }
        /// <summary>
        /// 列表
        /// </summary>
        public List<string> ItemList { get { return _itemList; } set { _itemList = value; } }
        /// <summary>
        /// Same value as sVersion under another name.
        /// </summary>
        public string ver_label => sVersion;
        /// <summary>
        /// Joins items with the platform newline, e.g. ["a","b"] gives "a\r\nb" on Windows; a null
        /// ItemList makes string.Join throw ArgumentNullException.
        /// </summary>
        public string logs => string.Join(Environment.NewLine, ItemList);
        #endregion
        /// <summary>
        /// The list reference is stored as given, so later changes to the caller's list show up in
        /// logs.
        /// </summary>
        public SVerLog(string version, string publishDate, List<string> items) {
            this.sVersion = version;
            this.sPublishDate = publishDate;
            this.ItemList = items;
        }
        /// <summary>
        /// Returns an empty string rather than any field value.
        /// </summary>
        public override string ToString() {
            return string.Empty;
        }
    }
}
