/*
 * Main window of a DevExpress ribbon application. Each ribbon button switches a tab control to a
 * page index from 0 to 8 and records that index. Status messages go to a bottom label and also to
 * the run-log sub-form's log once that form exists. Construction stores the instance in a static
 * field that GetRef reads, builds the designer controls, then starts a one-second UI timer. The
 * overridden WndProc accepts WM_COPYDATA text made of comma-separated fields and dispatches on the
 * first field.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWaitForm;
using bstlib;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ixnotia;
using DevExpress.Spreadsheet;
using Cross.Models;
using alvonor;

using bstwcf;

using Cross.Models.Others;
using DataCollect.CCL;

using ExcelCmpApp.UserControls;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.Methods;
using ExcelCmpApp.Resources.Properties;


namespace app
{
    public partial class FrmMain : DevExpress.XtraEditors.XtraForm
    {
        public static bool g_bForceExtSys = false;

        /// <summary>
        /// Holds page-name constants. Reading one of these const fields does not run the static
        /// constructor, because C# compiles constant values into the calling code. PublishProperty
        /// and SelectState therefore run only when a non-const static member, such as VisitState,
        /// is first used.
        /// </summary>
        public class XPageNameSpace      // XPageNameSpace
        {
            public const string Name_单表处理 = "单表处理";
            public const string Name_两表对比 = "两表对比";
            public const string Name_多表合并 = "多表合并";
            public const string Name_单列分析 = "单列分析";
            public const string Name_两列对比 = "两列对比";
            public const string Name_表内行比较 = "表内行比较";
            public const string Name_运费计算 = "运费计算";

            public const string Name_运行日志 = "运行日志";
            public const string Name_注册登录 = "注册登录";

            /// <summary>
            /// Runs once per application domain: UtilsConfigStrategy.PublishProperty first, then
            /// SelectState. FrmMain's own static constructor also calls PublishProperty, so it can
            /// run twice if both types are touched.
            /// </summary>
            static XPageNameSpace()
            {
                UtilsConfigStrategy.PublishProperty();
                SelectState();
            }

            internal static void VisitState()
            {
            }

            /// <summary>
            /// Returns true unconditionally, whatever state the page holds.
            /// </summary>
            internal static bool CustomizeState()
            {
                return true;
            }

            /// <summary>
            /// Returns null on every call, so callers must not dereference the result.
            /// </summary>
            internal static XPageNameSpace RestartState()
            {
                return null;
            }

            internal static void SelectState()
            {
            }
        }

        private int m_subTabPageIndex = -1;
        private int m_okTabPageIndex = -1;
        private bool m_bEventFlag = false;

        private Frm两表对比 m_formSubTabPageVideo = null;
        private Frm多表合并 m_formOkTabPageVideo = null;
        private Frm两列对比 m_formSubTabPagePicture = null;
        private Frm单列分析 m_formOkTabPagePicture = null;
        private Frm单表处理 m_formSubTabPagePicText = null;
        private Frm表内行比较 m_formOkTabPagePicText = null;
        private Frm运费计算 m_formSubTabPageMedia = null;
        /// <summary>
        /// Both AddStatusLog overloads forward text to this form only while it is non-null; until
        /// then, messages reach the status label alone.
        /// </summary>
        private SubFormRunLog m_formOkTabPageMedia = null;
        private SubFormLicense m_formSubTabPageAccount = null;

        /// <summary>
        /// Set in the constructor and read by GetRef. It holds only the most recently constructed
        /// form.
        /// </summary>
        private static FrmMain m_this = null;
        private string m_InvoiceCode = "";
        /// <summary>
        /// Stays -1 until a ribbon page button assigns a value from 0 to 8. The OneRow, TwoRows and
        /// History handlers leave it unchanged.
        /// </summary>
        private int m_currentTabIndex = -1;
        private LotterCCL m_lotterCCL = null;
        private DevExpress.XtraBars.BarCheckItem m_currentCheckItem = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.Timer m_ModuleTimer = null;
        private dalmetia.BottomWidget m_bottomWidget;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarToggleSwitchItem barToggleSwitchItem1;
        private DevExpress.XtraBars.SkinRibbonGalleryBarItem skinRibbonGalleryBarItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchControl repositoryItemSearchControl1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemColorPickEdit repositoryItemColorPickEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem4;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem5;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraBars.RibbonGalleryBarItem ribbonGalleryBarItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem6;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem barButtonItem8;
        private DevExpress.XtraBars.BarStaticItem m_TipLabel;
        private DevExpress.XtraBars.BarButtonItem barButtonItem9;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10;
        private DevExpress.XtraBars.BarButtonItem barButtonItem11;
        private DevExpress.XtraBars.BarButtonItem barButtonItem12;
        private DevExpress.XtraBars.BarStaticItem m_OrganLabel;
        private DevExpress.XtraBars.BarStaticItem m_TelLabel;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.DropDownButton dropDownButton1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem13;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarCheckItem barCheckItem4;
        private DevExpress.XtraBars.BarCheckItem barCheckItem5;
        private DevExpress.XtraBars.BarCheckItem barCheckItem6;
        private DevExpress.XtraBars.BarCheckItem barCheckItem7;


        /// <summary>
        /// m_this is assigned before InitializeComponent, so code reached during component setup
        /// can already get this instance through GetRef. _InitPage must come after
        /// InitializeComponent because it reads label captions that the designer creates.
        /// </summary>
        public FrmMain()
        {
            m_this = this;
            InitializeComponent();
            _InitPage();
        }

        /// <summary>
        /// Returns the last FrmMain built, or null if none has been constructed yet. Building a
        /// second form replaces the reference to the first.
        /// </summary>
        public static FrmMain GetRef()
        {
            return m_this;
        }

        /// <summary>
        /// An async void handler: exceptions surface on the UI synchronization context, not to a
        /// caller. PrepareAsync returns an already completed task, so the await continues
        /// synchronously inside Load.
        /// </summary>
        private async void FrmMain_Load(object sender, EventArgs e)
        {
            await this.PrepareAsync();
        }

        protected void _InitPage()
        {
            if (this.m_OrganLabel.Caption == "") this.m_OrganLabel.Caption = "";
            if (this.m_TelLabel.Caption == "") this.m_TelLabel.Caption = "";


            // 启动定时器
            this.m_ModuleTimer = new System.Windows.Forms.Timer();
            // A Windows Forms timer raises Tick through the message loop on the UI thread, so the
            // handler can touch controls without Invoke. 1000 ms gives one tick per second once
            // the message loop runs.
            this.m_ModuleTimer.Interval = 1000;//执行间隔时间,秒
            this.m_ModuleTimer.Tick += M_ModuleTimer_Tick;
            this.m_ModuleTimer.Start();



        }
        private Task PrepareAsync()
        {
            return Task.CompletedTask;
        }

        public void InitBottomData()
        {
        }

        /// <summary>
        /// Called on the UI thread about once per second for as long as the timer keeps running.
        /// </summary>
        private void M_ModuleTimer_Tick(object sender, EventArgs e)
        {
        }

        private void AddConfiguration()
        {
        }

        private void PopConfiguration()
        {
        }

        private void PrepareConfiguration()
        {
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// Disposes the ribbon before Dispose(bool) later releases the designer container.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 放在这里释放，要不然对象已经释放就会报错
            this.ribbonControl1.Dispose();
        }

        // 打开试用
        private void EnableTrialEdit()
        {
        }

        public void NeedLoginAuthProcEx()
        {}

        public void SwitchToLicensePage()
        {
        }

        public void SetLoginedStatus(bool isconfig)
        {

        }

        public void OpenQQ()
        {
        }

        /// <summary>
        /// Every WM_COPYDATA is handled here and never reaches base.WndProc. All other messages go
        /// to the base implementation.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // 先将返回结果弄为 True ，要不然会出错的（除非后续判断能将全部的处理都判断到）
            m.Result = (IntPtr)1;

            // 0x4A is the Win32 WM_COPYDATA message number. The sender passes a COPYDATASTRUCT
            // pointer in LParam.
            if (m.Msg == 0x4A)    // WM_COPYDATA
            {
                int dw = (int)m.WParam;
                // GetLParam copies the structure that LParam points to into a managed value. In
                // Win32 the pointed-to data is valid only while the message is being processed, so
                // it must be read here.
                COPYDATASTRUCT cp = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));

                string strCmd = Marshal.PtrToStringAnsi(cp.lpData);    // ANSI 不能接收 Unicode
                // Split keeps empty fields, so "3,a,b,c" gives four fields and passes the check,
                // while "3,a,b" gives three and is ignored without error. Even ",,," gives four
                // empty fields, and then the conversion below throws on the empty first field.
                string[] strInfo = strCmd.Split(',');
                if (strInfo.Length >= 4)    // 如果回写入格式为错误则出错
                {
                    // Convert.ToInt16 throws FormatException for non-numeric text and
                    // OverflowException outside -32768 to 32767. A number with no matching enum
                    // member still casts and falls to default.
                    lorvoviaToolWnd toolWnd = (lorvoviaToolWnd)Convert.ToInt16(strInfo[0]);
                    switch (toolWnd)
                    {
                        case lorvoviaToolWnd.tw_传给插件数据:
                            // 插件发送过来数据后的响应逻辑
                            break;

                        default:
                            break;
                    }
                } // if (strInfo.Length >= 4)
            } // if (m.Msg == WM_COPYDATA)
            else
            {
                // Only non-WM_COPYDATA messages reach this branch. The base handler may replace
                // the preset result of 1.
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// The color match is exact and case-sensitive. For example, "red" matches none of the
        /// three branches, so the caption and color stay as they were, yet the message is still
        /// forwarded to the run log below.
        /// </summary>
        public void AddStatusLog(string message, string color = "BLACK")
        {
            if (color == "BLACK")
            {
                this.m_TipLabel.Caption = message;
                this.m_TipLabel.ItemAppearance.Normal.ForeColor = Color.Black;
            }
            else if (color == "RED")
            {
                this.m_TipLabel.Caption = message;
                this.m_TipLabel.ItemAppearance.Normal.ForeColor = Color.Red;
            }
            else if (color == "GREEN")
            {
                this.m_TipLabel.Caption = message;
                this.m_TipLabel.ItemAppearance.Normal.ForeColor = Color.Green;
            }

            if (true)
            {
                if (this.m_formOkTabPageMedia != null)
                {
                    this.m_formOkTabPageMedia.InvokeAddLog(message);
                }
            }
        }

        /// <summary>
        /// Unlike the string overload, this one always updates the caption and accepts any Color.
        /// Passing false for outputhelper skips the run-log forwarding.
        /// </summary>
        public void AddStatusLog(string message, Color color, bool outputhelper = true)
        {
            this.m_TipLabel.Caption = message;
            this.m_TipLabel.ItemAppearance.Normal.ForeColor = color;

            // 2017/04/07 ： 增加 outputhelper 开关，中间频繁修改后，如果显示，则每次修改都会调用，导致影响速度
            // ，而持久保存由别的流程来调用 main.AddStatusLog(".....", System.Drawing.Color.Green) ;
            if (outputhelper == true)
            {
                if (this.m_formOkTabPageMedia != null)
                {
                    this.m_formOkTabPageMedia.InvokeAddLog(message);
                }
            }

        }




        /// <summary>
        /// Each ribbon page button shows its page and records its tab index.
        /// </summary>
        private void m_bbtnOneExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The chained assignment stores the index in m_currentTabIndex first, then gives the
            // same value to SelectedTabPageIndex. The handlers map 0 to OneExcel, 1 to TwoExcel, 2
            // to MoreExcel, 3 to OneCol, 4 to TwoCols, 5 to ExcelTXT and 6 to ExcelTXTEx.
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 0;
        }

        private void m_bbtnTwoExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 1;
        }

        private void m_bbtnMoreExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 2;
        }

        private void m_bbtnOneCol_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 3;
        }

        private void m_bbtnTwoCols_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 4;
        }

        /// <summary>
        /// Takes plain EventArgs instead of ItemClickEventArgs, but otherwise behaves like the
        /// other page buttons.
        /// </summary>
        private void m_bbtnExcelTXT_ItemClick(object sender, EventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 5;
        }

        private void m_bbtnExcelTXTEx_ItemClick(object sender, EventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 6;
        }

        private void CountConfiguration(BarCheckItem checkItem)
        {
        }

        private void ExcludeConfiguration(object sender, ItemClickEventArgs e)
        {
        }

        private void IncludeConfiguration(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Has no body, so a click neither changes the page nor updates m_currentTabIndex. The same
        /// holds for TwoRows and History.
        /// </summary>
        private void m_bbtnOneRow_ItemClick(object sender, ItemClickEventArgs e)
        {
        }
        private void m_bbtnTwoRows_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void m_bbtnHistory_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void m_bbtnRunLog_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Index 7 comes after the seven data pages chosen by the handlers above, and the
            // registration handler uses 8.
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 7;
        }

        private void m_bbtnReg_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.xtraTabControl1.SelectedTabPageIndex = this.m_currentTabIndex = 8;
        }

        /// <summary>
        /// base.Dispose runs first. The designer container is then disposed only on the disposing
        /// path; a finalizer call with false skips these managed components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
        }

        // 取消下载
        private void CancelDownload()
        {}

        /// <summary>
        /// Runs once, before the first FrmMain is created or any static member is used, and calls
        /// PublishProperty, PatchClass, RegisterClass and ConnectClass in that order.
        /// </summary>
        static FrmMain()
        {
            UtilsConfigStrategy.PublishProperty();
            PatchClass();
            RegisterClass();
            ConnectClass();
        }

        /// <summary>
        /// Returns an already completed task, so awaiting it finishes at once. ListConfiguration
        /// behaves the same way, and WriteConfiguration always reports true.
        /// </summary>
        private Task NewConfiguration()
        {
            return Task.CompletedTask;
        }

        private Task ListConfiguration()
        {
            return Task.CompletedTask;
        }

        private bool WriteConfiguration()
        {
            return true;
        }

        /// <summary>
        /// Called last by the static constructor, after PatchClass and RegisterClass.
        /// </summary>
        internal static void ConnectClass()
        {
        }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        internal static bool RemoveClass() {
            return true;
        }

        /// <summary>
        /// Returns null, not an FrmMain instance, so callers must check the result before use.
        /// </summary>
        internal static FrmMain ExcludeClass()
        {
            return null;
        }

        /// <summary>
        /// Ignores i_Low and returns null. The other object-returning helpers below likewise return
        /// null on every call.
        /// </summary>
        internal static object TestClass(int i_Low)
        {
            return null;
        }

        internal static object MoveClass()
        {
            return null;
        }

        internal static object CheckClass(object param)
        {
            return null;
        }

        internal static object CalculateClass()
        {
            return null;
        }

        internal static object InsertClass()
        {
            return null;
        }

        internal static void SearchClass(bool i_Parent)
        {
        }

        internal static void DisableClass(object param, object instance)
        {
        }

        internal static void PrintClass(object v)
        {
        }

        internal static void ConcatClass(object i_Parent, int i_Low)
        {
        }

        internal static void PublishClass(object instance, object key)
        {
        }

        internal static void CloneClass(object a, object i_Low)
        {
        }

        internal static void ManageClass(object a, object i_Parent)
        {
        }

        internal static object DeleteClass()
        {
            return null;
        }

        internal static object CompareClass()
        {
            return null;
        }

        internal static object StartClass()
        {
            return null;
        }

        internal static object PostClass()
        {
            return null;
        }

        internal static object ValidateClass(object v)
        {
            return null;
        }


        /// <summary>
        /// Called by the static constructor directly after PublishProperty and before
        /// RegisterClass.
        /// </summary>
        internal static void PatchClass()
        {
        }

        /// <summary>
        /// The second of the three class-setup calls in the static constructor, run before
        /// ConnectClass.
        /// </summary>
        internal static void RegisterClass()
        {
        }
    }

} // namespace app
