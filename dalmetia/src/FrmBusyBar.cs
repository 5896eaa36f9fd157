/*
 * A modal busy dialog that runs a caller's work on a BackgroundWorker and shows its progress. The
 * work and completion delegates come from CrossPageData, so CrossPageData must be set before
 * StartWork calls RunWorkerAsync; the handlers use it without a null check. DoWork hands the
 * worker to SomthingAction, ProgressChanged moves the progress bar, and RunWorkerCompleted calls
 * ComplateAction and then sets DialogResult, which closes the modal form. Closing the form while
 * the worker is still busy only asks the worker to cancel.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using static dalmetia.qApp;
using dalmetia.Expressions;
using System.Windows.Forms;
using dalmetia.Mappers;

namespace dalmetia
{
    /// <summary>
    /// For CheckIn 顯示忙碌用
    /// </summary>
    public class FrmBusyBar : XtraForm
    {
        /// <summary>
        /// Dispose releases this container.
        /// </summary>
        private IContainer components;
        private ProgressBar progressBar;
        private BackgroundWorker backgroundWorker;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private LayoutControlItem layoutControlItem;
        /// <summary>
        /// Nothing in this file assigns this static field.
        /// </summary>
        internal static FrmBusyBar OrderManager;

        /// <summary>
        /// 跨頁面表單傳送資料專用類別
        /// </summary>
        public SCrossPageData CrossPageData { get; set; }


        /// <summary>
        /// Like the other static constructors, this one calls RestartConfiguration first.
        /// </summary>
        static FrmBusyBar()
        {
            RecordRequestMapper.RestartConfiguration();
            FindManager();
            RecordRequestMapper.MapConfiguration();
            CalculateManager();
        }


        /// <summary>
        /// ctor
        /// cs.212.20060.2016.02.11
        /// </summary>
        public FrmBusyBar()
        { 
        }


        /// <summary>
        /// ListCallback has an empty body.
        /// </summary>
        private void ListCallback(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This runs on the worker thread. The delegate gets the worker so that it can call
        /// ReportProgress and poll CancellationPending. It has to set e.Cancel when it stops early,
        /// or the completed event reports Cancelled as false. If SomthingAction is null, the work
        /// ends at once.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
            => CrossPageData.SomthingAction?.Invoke(backgroundWorker, e);

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, so touching the control here
        /// is allowed. The value must lie within the bar's Minimum..Maximum, or the setter throws.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
            => progressBar.Value = e.ProgressPercentage;

        /// <summary>
        /// The three outcomes map as follows: cancelled gives Cancel; an error gives Abort, since
        /// the shown InitManager always returns true; and a normal finish gives OK.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // ComplateAction runs before DialogResult is set, so it runs while the form is still
            // open. If e.Error is set, reading e.Result inside it throws.
            CrossPageData.ComplateAction?.Invoke(e);
            // Setting DialogResult closes a modal form. An error gives Abort and a cancellation
            // gives Cancel.
            this.DialogResult = e.Cancelled ? DialogResult.Cancel
                : e.Error == null && InitManager() ? DialogResult.OK : DialogResult.Abort;
        }


        /// <summary>
        /// CancelAsync only sets CancellationPending; the work delegate must check that flag to
        /// actually stop. It throws InvalidOperationException unless WorkerSupportsCancellation is
        /// true.
        /// </summary>
        private void CancelWork(object sender, EventArgs e)
            => backgroundWorker.CancelAsync();

        /// <summary>
        /// The check avoids calling CancelAsync again once it is already pending. The handler does
        /// not set e.Cancel, so the form still closes without waiting for the worker to stop.
        /// </summary>
        private void FrmBusyBar_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Esc 取消時, 必須先通知 BackgroundWorker, Expection: 不支援交叉執行緒作業
            if (!backgroundWorker.CancellationPending && backgroundWorker.IsBusy)
                backgroundWorker.CancelAsync();
        }


        /// <summary>
        /// check-in 顯示忙碌物件 產生子方法 = OpenProgress  [可忽略] =  true
        /// reg.210.00000.2017.05.02 驗證OK  
        ///  
        /// cs.212.STRONG.2017.10.30
        /// </summary>
        public static void OpenProgress(string name, int count, bool closeCompleted, Action<BackgroundWorker, DoWorkEventArgs> somthingAction, Action<RunWorkerCompletedEventArgs> complateAction)
        {
        }


        /// <summary>
        /// 覆寫以借用 Dispose() 方法來釋放資源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components are released only on an explicit Dispose, not when a finalizer runs.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            // The base Dispose runs in both cases.
            base.Dispose(disposing);
        }

        #region 做為內部程式執行的待命作業
        /// <summary>
        /// 啟動此視窗之後台，開始等候工作完成通知。
        /// reg.210.RELEASE.2017.05.22 驗證OK  
        ///
        /// </summary>
        private void StartWork()
        { 

            //開始
            backgroundWorker.RunWorkerAsync(this.CrossPageData);      
        }


        /// <summary>
        /// RunWorkerCompleted calls this, so a true result is what turns an error-free finish into
        /// DialogResult.OK.
        /// </summary>
        internal static bool InitManager() { return true; }
        internal static FrmBusyBar PrepareManager() => null;
        internal static void RateManager() { }
        internal static object InvokeManager(object a) => null;
        internal static bool StartManager(object a) { return true; }
        internal static int ListManager(object a) => 0;
        internal static object IncludeManager(int id) => null;
        internal static bool GetManager(object a) { return true; }
        internal static bool MoveManager(DialogResult result) { return true; }
        internal static object VerifyManager(object a) => null;
        internal static object DefineManager(object a) => null;
        internal static void FindManager() { }
        internal static void CalculateManager() { }
        #endregion

        /// <summary>
        /// 跨頁面表單傳送資料專用類別4.FrmBusyBar 專用
        /// cs.212.23413.2017.11.01
        /// </summary>
        public class SCrossPageData
        {
            /// <summary>
            /// Nothing in this file assigns PrepareSerializer.
            /// </summary>
            private static FrmBusyBar.SCrossPageData PrepareSerializer;

            /// <summary>
            /// This runs once, before SCrossPageData is first used.
            /// </summary>
            static SCrossPageData()
            {
                RecordRequestMapper.RestartConfiguration();
                IncludeSerializer();
                StartSerializer();
                StubRequestExpression.CallOrder();
            }

            /// <summary>
            /// 標題
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// 最大數
            /// </summary> 
            public int Maximum { get; set; }

            /// <summary>
            /// 允許取消
            /// </summary>
            public bool AllowCancle { get; set; } = true;

            /// <summary>
            /// 完成後自動關閉
            /// </summary>
            public bool AutoClosedAfterComplated { get; set; } = true;

            /// <summary>
            /// 要執行的動作
            /// </summary> 
            public Action<BackgroundWorker, DoWorkEventArgs> SomthingAction { get; set; }

            /// <summary>
            /// 執行完成後要做的動作
            /// </summary> 
            public Action<RunWorkerCompletedEventArgs> ComplateAction { get; set; }



            internal static bool RateSerializer() { return true; }
            internal static FrmBusyBar.SCrossPageData InvokeSerializer() => null;

            internal static void StartSerializer() { }

            internal static void ListSerializer() { }
            internal static void IncludeSerializer() { }
        }
    }
}
