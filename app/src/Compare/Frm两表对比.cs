/*
 * Runs a screen that compares two spreadsheet tables. The user picks Excel files, and each is
 * parsed into one of two shared tables, EnvModelX.ExcelBigDataA or ExcelBigDataB. Key-row ranges
 * are saved, SQL over the tables builds result tables, and a grid plus many layout items show
 * counts and differences. A common path is file choice in InsertStrategy or MoveStrategy, parsing
 * in CloneStrategy, then CalcStrategy, which runs MapStrategy's SQL. Static EnvModelX members hold
 * the shared state (tables, key ranges, t1, t2, SQL fragments), so call order matters.
 * CompareStrategy appends progress lines to one status label.
 */
using ExcelCmpApp.Strategies;
using app.Stubs;
using Cross.Models;
using DataCollect.Helper;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraSpreadsheet;
using log4net;
using ExcelCmpApp;
using MyExcelHelperLib;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using BestOfficeSDK;
using ixnotia.Util;

namespace app
{
    public partial class Frm两表对比 : XtraForm
    {
        private ExcelColumn_Default_GridConf utilsStrategy;
        private Type m_FieldStrategy;
        private Action infoStrategy;
        private Action<GridColumn, int> _SetterStrategy;
        private List<ExcelColumnModel> m_InvocationStrategy;
        /// <summary>
        /// Path of the file last parsed as table A by CloneStrategy. OrderStrategy reloads the
        /// spreadsheet from it, and it stays unset until CloneStrategy has run for table A.
        /// </summary>
        private string m_AdapterStrategy;
        private RepositoryItemComboBox indexerStrategy;
        private List<BestOfficeSDK.XColumnInfo> observerStrategy;
        /// <summary>
        /// Fallback file name that InsertStrategy uses when the file dialog closes with a result
        /// other than OK or Cancel.
        /// </summary>
        private string m_ComposerStrategy;
        private string m_DispatcherStrategy;
        private string _ConnectionStrategy;
        private IContainer m_AuthenticationStrategy;
        private LayoutControl m_PageStrategy;
        private LayoutControlGroup _IteratorStrategy;
        private SimpleButton serviceStrategy;
        private GridControl m_ExporterStrategy;
        private GridView m_PredicateStrategy;
        private SimpleButton _ProccesorStrategy;
        private SimpleButton identifierStrategy;
        private SimpleButton _ComparatorStrategy;
        private SimpleButton m_SystemStrategy;
        private SplitContainerControl ruleStrategy;
        private LayoutControl codeStrategy;
        private SplitContainerControl valStrategy;
        private LayoutControl m_ContextStrategy;
        /// <summary>
        /// File list combo. MoveStrategy fills it with the placeholder item 选择文件 followed by each
        /// .xls or .xlsx path in the task folder, and CloneStrategy parses whatever path its Text
        /// holds.
        /// </summary>
        private ComboBoxEdit m_ConsumerStrategy;
        /// <summary>
        /// Main spreadsheet control. AddStrategy returns early and WriteStrategy opens a file form
        /// when it holds no document, and MoveStrategy and InitStrategy hide it.
        /// </summary>
        private SpreadsheetControl m_TokenizerStrategy;
        /// <summary>
        /// Status label. CompareStrategy appends a line to it for each message, and CalcStrategy
        /// empties it in its finally block.
        /// </summary>
        private LabelControl m_TagStrategy;
        private SimpleButton testsStrategy;
        private LayoutControlGroup m_SchemaStrategy;
        private LayoutControlItem _CandidateStrategy;
        private LayoutControlItem stateStrategy;
        private LayoutControlItem parameterStrategy;
        private LayoutControl _RoleStrategy;
        private ComboBoxEdit m_ProcessStrategy;
        private SpreadsheetControl _CollectionStrategy;
        private LabelControl _ThreadStrategy;
        private SimpleButton _PoolStrategy;
        private LayoutControlGroup _CustomerStrategy;
        private LayoutControlItem listenerStrategy;
        private LayoutControlItem m_HelperStrategy;
        private LayoutControlItem _AlgoStrategy;
        private LayoutControlGroup annotationStrategy;
        private LayoutControlItem getterStrategy;
        private LayoutControl resolverStrategy;
        private LayoutControlGroup interceptorStrategy;
        private LayoutControlItem proxyStrategy;
        private LayoutControlItem _PrinterStrategy;
        private LayoutControlItem _FilterStrategy;
        private LayoutControlItem _ValueStrategy;
        private LayoutControlItem _AttributeStrategy;
        private LayoutControlItem callbackStrategy;
        private GroupControl m_TokenStrategy;
        private LayoutControl workerStrategy;
        private LayoutControlGroup _SpecificationStrategy;
        private LayoutControlItem errorStrategy;
        private LayoutControlItem queueStrategy;
        private LayoutControlItem _MethodStrategy;
        private ComboBoxEdit m_RulesStrategy;
        private ComboBoxEdit itemStrategy;
        /// <summary>
        /// Key-row range inputs, this one for table A and the next for table B. Their text is
        /// one-based, and AddStrategy stores each value minus one, so "2" is saved as 1.
        /// </summary>
        private BetweenNumControl descriptorStrategy;
        private BetweenNumControl registryStrategy;
        private OpenFileDialog mockStrategy;
        private GroupControl m_ParamStrategy;
        private LayoutControl m_ClientStrategy;
        private LayoutControlGroup m_DatabaseStrategy;
        private LayoutControlItem issuerStrategy;
        private LayoutControlItem merchantStrategy;
        private ToolTipController producerStrategy;
        private SimpleButton _FacadeStrategy;
        private SimpleButton _MapperStrategy;
        private LayoutControlItem _ContainerStrategy;
        private LayoutControlItem m_AdvisorStrategy;
        private SimpleButton m_ManagerStrategy;
        private EmptySpaceItem _FactoryStrategy;
        private LayoutControlItem m_MappingStrategy;
        private LinkLabel _ClassStrategy;
        private LayoutControlItem _PolicyStrategy;
        private EmptySpaceItem templateStrategy;
        private EmptySpaceItem _RepositoryStrategy;
        private SimpleButton _InterpreterStrategy;
        private LayoutControlItem m_CreatorStrategy;
        private SimpleButton accountStrategy;
        private LayoutControlItem m_StructStrategy;
        private SimpleButton _VisitorStrategy;
        private SimpleButton _StubStrategy;
        private LayoutControlItem _BaseStrategy;
        private LayoutControlItem paramsStrategy;
        private EmptySpaceItem m_DefinitionStrategy;
        private SimpleButton serializerStrategy;
        private LayoutControlItem bridgeStrategy;
        private LinkLabel parserStrategy;
        private LayoutControlItem _PrototypeStrategy;
        private LinkLabel _RequestStrategy;
        private LayoutControlItem m_DicStrategy;
        private GroupControl reponseStrategy;
        private LayoutControl wrapperStrategy;
        private LayoutControlGroup broadcasterStrategy;
        private LayoutControlItem _InitializerStrategy;
        private LayoutControlItem objectStrategy;
        private LayoutControlItem _MessageStrategy;
        private LayoutControlItem m_ReaderStrategy;
        private EmptySpaceItem m_PublisherStrategy;
        private LayoutControlItem m_ServerStrategy;
        private EmptySpaceItem m_InstanceStrategy;
        private EmptySpaceItem _GlobalStrategy;
        private LabelControl recordStrategy;
        private LayoutControlItem _ProductStrategy;
        private SimpleSeparator m_WatcherStrategy;
        /// <summary>
        /// Table selector. Several methods unbox its SelectedItem to int and compare it with the
        /// A-table value, and CloneStrategy writes the table B path into its Text.
        /// </summary>
        private ComboBoxEdit refStrategy;
        private LayoutControlItem importerStrategy;
        /// <summary>
        /// This box and the two CheckEdit fields below it each drive one layout item's visibility
        /// through handlers wired in the constructor.
        /// </summary>
        private CheckEdit _ProcStrategy;
        private CheckEdit _RegConfiguration;
        private LayoutControlItem _TaskConfiguration;
        private LayoutControlItem m_ExpressionConfiguration;
        private CheckEdit m_ModelConfiguration;
        private LayoutControlItem m_SingletonConfiguration;

        internal static Frm两表对比 PopInterpreter;
        /// <summary>
        /// Builds the designer components, places TextBox1 and TextBox2 in two layout items, wires
        /// the three check boxes to their visibility handlers and sets tab and window captions from
        /// configuration. Any exception is logged rather than thrown, so the form can still open
        /// partly set up.
        /// </summary>
        public Frm两表对比()
        {
            try
            {
                InitializeComponent();

                m_DicStrategy.Control = TextBox1;
                m_ReaderStrategy.Control = TextBox2;

                // ReflectSingleton has an event-handler signature and attaches directly; the other
                // two handlers take no arguments, so lambdas adapt them.
                _ProcStrategy.CheckedChanged += ReflectSingleton;
                _RegConfiguration.CheckedChanged += (s, e) => ChangeSingleton();
                m_ModelConfiguration.CheckedChanged += (s, e) => PrintSingleton();
                TabPage1.Text = UtilsConfigStrategy.OrderProperty.PartDir;
                Text = UtilsConfigStrategy.OrderProperty.Title;

                // The handlers are run once by hand because CheckedChanged fires only on a change,
                // and the layout must match the designer's initial check states.
                ReflectSingleton(null, null);
                ChangeSingleton();
                PrintSingleton();
            }
            catch (Exception ex)
            {
                Logger.Handle(ex);
            }
        }


        #region 拉伸
        /// <summary>
        /// Runs nine steps in this fixed order without awaiting any of them. Only FlushStrategy's
        /// body is visible here; it shows the _ManagerStrategy item.
        /// </summary>
        public void StopAll()
        {
            ForgotStrategy();

            RateStrategy();

            PatchStrategy();

            CollectStrategy();

            FlushStrategy();

            CalculateStrategy();

            TestStrategy();

            RevertStrategy();

            VerifyStrategy();
        }
        #endregion


        #region 加载配置
        /// <summary>
        /// A checked box shows the item at all times. An unchecked box sets OnlyInCustomization,
        /// which hides the item on the form but keeps it in the layout customization list.
        /// </summary>
        private void ReflectSingleton(object sender, EventArgs e)
        {
            m_ExpressionConfiguration.Visibility = !_ProcStrategy.Checked ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
        }

        /// <summary>
        /// Same rule as ReflectSingleton, for the _RegConfiguration box and its item.
        /// </summary>
        private void ChangeSingleton()
        {
            m_SingletonConfiguration.Visibility = !_RegConfiguration.Checked ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
        }

        /// <summary>
        /// Same rule again, for the m_ModelConfiguration box and _TaskConfiguration.
        /// </summary>
        private void PrintSingleton()
        {
            _TaskConfiguration.Visibility = !m_ModelConfiguration.Checked ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
        }
        #endregion

        #region 文件 取消 弹框提示
        private void LogoutSingleton(object sender, EventArgs e)
        {
            PushStrategy();
        }

        /// <summary>
        /// Passes the link label on as sender, so InsertStrategy takes its non-table path: the
        /// chosen file moves to the top of the file combo and the compare menu opens.
        /// </summary>
        private async void CheckSingleton(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertStrategy(sender, e);
        }

        private async void DefineSingleton(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertStrategy(sender, e);
        }

        private void FillSingleton(object sender, EventArgs e)
        {
            PushStrategy();
        }

        private void RestartSingleton(object sender, EventArgs e)
        {
            InvokeStrategy(sender, e);
        }

        /// <summary>
        /// Passes the table value as sender. InsertStrategy pattern-matches on ETableWho and loads
        /// the chosen file straight into that table through CollectSingleton.
        /// </summary>
        private async void PublishSingleton(ETableWho eTableWho)
        {
            InsertStrategy(eTableWho, null);
        }
        #endregion

        #region 电表对比二

        /// <summary>
        /// Switches to the second tab and then parses the combo's current path as table A.
        /// </summary>
        private void RateSingleton()
        {
            TabPageControl.SelectedTabPage = TabPage2;
            CloneStrategy(ETableWho.IsTableA);
        }

        /// <summary>
        /// Saves the current key-row ranges; AddStrategy ignores its arguments, so nulls are
        /// enough.
        /// </summary>
        private void ForgotSingleton()
        {
            AddStrategy(null, null);
        }

        /// <summary>
        /// PopStrategy casts sender to UserSubStrategy_RightMenu, so this handler works only when
        /// that menu object raised the event; any other sender makes the cast throw
        /// InvalidCastException.
        /// </summary>
        private void VerifySingleton(object sender, ActiveSheetChangedEventArgs e)
        {
            PopStrategy(sender, e);
        }

        private void PatchSingleton(object sender, ActiveSheetChangedEventArgs e)
        {
            PrepareStrategy(sender, e);
        }

        /// <summary>
        /// A paste into the sheet reloads the selected table into the task's Data.db through
        /// SearchStrategy.
        /// </summary>
        private void CalculateSingleton(object sender, ClipboardDataPastedEventArgs e)
        {
            SearchStrategy(sender, e);
        }

        private void LoginSingleton(object sender, ClipboardDataPastedEventArgs e)
        {
            AddStrategy(sender, e);
        }

        private void RevertSingleton(object sender, EventArgs e)
        {
            InvokeStrategy(sender, e);
        }
        #endregion

        #region 电表对比三
        /// <summary>
        /// Switches to the third tab and parses the combo's current path as table B.
        /// </summary>
        private void InstantiateStrategy(object sender, EventArgs e)
        {
            TabPageControl.SelectedTabPage = TabPage3;
            CloneStrategy(ETableWho.IsTableB);
        }

        private void ConnectStrategy()
        {
            AddStrategy(null, null);
        }

        /// <summary>
        /// RowAutoHeight is only ever switched on here, never back off. CalcStrategy passes true
        /// when the user chooses to continue after a comparison.
        /// </summary>
        private void StopStrategy(bool rowAutoHeight = false)
        {
            if (rowAutoHeight)
            {
                m_PredicateStrategy.OptionsView.RowAutoHeight = true;
            }
            AddStrategy(null, null);
        }

        /// <summary>
        /// Order matters: empty tables are created first, then the spreadsheet loads the table A
        /// path saved by CloneStrategy, then ResolveStrategy blocks until AwakeSingleton's task
        /// ends, and then the empty tables are created again.
        /// </summary>
        private void OrderStrategy(object sender, EventArgs e)
        {
            TabPageControl.SelectedTabPage = TabPage3;
            ComputeStrategy();
            m_TokenizerStrategy.Document.LoadDocument(m_AdapterStrategy);
            ResolveStrategy();
            ComputeStrategy();
        }

        /// <summary>
        /// Only a single-sheet workbook gets its sheet renamed; workbooks with two or more sheets
        /// keep their names.
        /// </summary>
        private void ValidateStrategy(object sender, EventArgs e)
        {
            if (m_TokenizerStrategy.Document.Worksheets.Count == 1)
            {
                m_TokenizerStrategy.Document.Worksheets.ActiveWorksheet.Name = "A表";
            }
        }

        /// <summary>
        /// Parses the path in the file combo into the chosen table. For A it remembers the path in
        /// m_AdapterStrategy; for B it copies the path into the table selector's text. Both check
        /// boxes are disabled until CalcStrategy's finally block (B branch) or MapStrategy's catch
        /// enables them again.
        /// </summary>
        private void CloneStrategy(ETableWho who)
        {
            var strpath = m_ConsumerStrategy.Text;
            ExcelBigData eTable;
            ETableDefine eTableWho;
            string strFileName;
            if (who == ETableWho.IsTableA)
            {
                eTable = EnvModelX.ExcelBigDataA;
                eTableWho = ETableDefine.IsTableA;
                m_AdapterStrategy = strpath;
                strFileName = strpath;
            }
            else
            {
                eTable = EnvModelX.ExcelBigDataB;
                eTableWho = ETableDefine.IsTableB;
                refStrategy.Text = strpath;
                strFileName = strpath;
            }
            _ProcStrategy.Enabled = false;
            _RegConfiguration.Enabled = false;
            CompareStrategy("开始解析：" + strFileName, Color.Coral);
            var watch = new Stopwatch();
            watch.Start();
            // The call's return value is discarded, so the stopwatch measures only the time
            // sThreadStrategy spends before it returns to this method.
            _ = sThreadStrategy(strFileName, who, eTable, eTableWho);
            watch.Stop();//停止监视
            TimeSpan timespan = watch.Elapsed;//获取当前实例测量得出的总时间

            CompareStrategy("解析共花费：" + timespan.TotalMilliseconds, Color.Coral);

            CompareStrategy("解析结束：" + strFileName, Color.Coral);
        }

        /// <summary>
        /// Returns at once when the main spreadsheet is empty, so nothing is renamed or saved then.
        /// </summary>
        private void AddStrategy(object sender, EventArgs e)
        {
            if (!m_TokenizerStrategy.HasDocument)
            {
                return;
            }

            // These names become the dbtype literal in the SQL that SearchStrategy and MapStrategy
            // build, and EnableStrategy tints rows whose dbtype is "B".
            EnvModelX.ExcelBigDataA.DbName = "A";

            EnvModelX.ExcelBigDataB.DbName = "B";

            try
            {
                BetweenNumControl control = descriptorStrategy;
                BetweenNumControl control2 = registryStrategy;
                // The boxes are one-based and the settings zero-based: "3" to "10" becomes 2 to 9.
                // Convert.ToInt32 throws FormatException on empty or non-numeric text; the error
                // is logged and no setting is saved, because SaveSetting comes after all four
                // conversions.
                int iKeyStart = Convert.ToInt32(control.TextBox1.Text) - 1;
                int iKeyEnd = Convert.ToInt32(control.TextBox2.Text) - 1;
                int iKeyStartB = Convert.ToInt32(control2.TextBox1.Text) - 1;
                int iKeyEndB = Convert.ToInt32(control2.TextBox2.Text) - 1;
                EnvModelX.SaveSetting(new KeyValuePair<string, int>("iKeyStart", iKeyStart), new KeyValuePair<string, int>("iKeyEnd", iKeyEnd), new KeyValuePair<string, int>("iKeyStartB", iKeyStartB), new KeyValuePair<string, int>("iKeyEndB", iKeyEndB));
            }
            catch (Exception ex)
            {
                GC.Collect();
                Logger.Handle(ex);
            }
        }

        /// <summary>
        /// Reads the key pair and both file paths from EnvModelX, then starts one of four compare
        /// modes by the menu's State, 0 to 3, after a toast. Any other state does nothing.
        /// </summary>
        private void PopStrategy(object sender, EventArgs e)
        {
            var menuRecord = (UserSubStrategy_RightMenu)sender;
            var keys = EnvModelX.GetKeys();
            var keyA = keys.Item1;
            var keyB = keys.Item2;
            string strPathA = EnvModelX.strPathA;
            string strPathB = EnvModelX.strPathB;
            int state = menuRecord.State;
            switch (state)
            {
                case 0:
                    ToastHelper.ShowPrompt("开始【批量1模式】比较");
                    EnvModelX.StartAllB(keyA, keyB, strPathA, strPathB);
                    break;
                case 1:
                    ToastHelper.ShowPrompt("开始【批量2模式】比较");
                    EnvModelX.StartAllDirect(keyA, keyB, strPathA, strPathB);
                    break;
                case 2:
                    ToastHelper.ShowPrompt("开始【单表A表模式】比较");
                    EnvModelX.StartAllSingleA(keyA, keyB, strPathA, strPathB);
                    break;
                case 3:
                    ToastHelper.ShowPrompt("开始【单表B表模式】比较");
                    EnvModelX.StartAllSingleB(keyA, keyB, strPathA, strPathB);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each call creates a new menu record and right-click menu and chains them: a menu click
        /// goes to the record's Menu handler, and the record's sub-item event goes to PopStrategy.
        /// </summary>
        private void PrepareStrategy(object sender, EventArgs e)
        {
            var menuRecord = new UserSubStrategy_RightMenu();
            menuRecord.SubItemEventClick += PopStrategy;
            var menuRightClick = new MenuSubStrategy_RightClick();
            menuRightClick.MenuClick += menuRecord.Menu;
            menuRightClick.ShowMenu();
        }

        /// <summary>
        /// Loads the selected table into the task folder's Data.db and drops the created_at and
        /// rowno columns. Both local functions run synchronously on the calling thread.
        /// </summary>
        private void SearchStrategy(object sender, EventArgs e)
        {
            void Filler1Async(bool eTableWho = true)
            {
                ExcelBigData eTable;
                if (eTableWho)
                {
                    eTable = EnvModelX.ExcelBigDataA;
                }
                else
                {
                    eTable = EnvModelX.ExcelBigDataB;
                }

                Filler2Async(eTable);
            }

            void Filler2Async(ExcelBigData eTable, string strTypeSql = null)
            {
                // With no SQL given, every row of the table is selected with the table's DbName as
                // a leading dbtype column, for example 'A' dbtype for table A.
                if (string.IsNullOrWhiteSpace(strTypeSql))
                {
                    strTypeSql = $"select '{eTable.DbName}' dbtype,* from {eTable.LoadCommName().LoadTable()}";
                }

                eTable.setPrimaryKey()
                    .GetDataTable(strTypeSql)
                    .LoadTable($"{UtilsConfigStrategy.OrderProperty.TaskDir}\\{EnvModelX.strDate}\\Data.db")
                    .RemoveColumn("created_at")
                    .RemoveColumn("rowno");


            }
            try
            {
                // SelectedItem is unboxed to int, so it must hold an int-compatible value;
                // otherwise the cast throws and the catch below logs it.
                bool eTableWho = (int)refStrategy.SelectedItem == (int)ETableWho.IsTableA;
                Filler1Async(eTableWho);
            }
            catch (Exception ex)
            {
                GC.Collect();
                Logger.Handle(ex);
            }
        }
        #endregion

        /// <summary>
        /// Replaces the display text of the code, name and type columns while _ImporterStrategy is
        /// checked. The list row index is shifted by the number of primary keys: with 2 keys, row 0
        /// reads eTable.Columns[2], and that column's cells 0, 1 and 2 give code, name and type.
        /// </summary>
        private void AssetStrategy(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (_ImporterStrategy.Checked && e.Column.FieldName != "dbtype")
            {
                bool eTableWho = (int)refStrategy.SelectedItem == (int)ETableWho.IsTableA;
                ExcelBigData eTable = eTableWho ? EnvModelX.ExcelBigDataA : EnvModelX.ExcelBigDataB;
                int iKeyCount = eTable.setPrimaryKey().getPrimaryKeys().Count;
                int dataRowHandle = e.ListSourceRowIndex + iKeyCount;
                var col = eTable.Columns[dataRowHandle];
                try
                {
                    if (e.Column.FieldName == "code")
                    {
                        e.DisplayText = col.Cells[0];
                    }
                    else if (e.Column.FieldName == "name")
                    {
                        e.DisplayText = col.Cells[1];
                    }
                    else if (e.Column.FieldName == "type")
                    {
                        e.DisplayText = col.Cells[2];
                    }
                }
                catch { }
            }

        }

        /// <summary>
        /// Paints cells. The 状态 column turns the _ReponseStrategy color when its value is "差异", and
        /// dbtype cells equal to "B" turn the _RecordStrategy color; every other cell keeps its
        /// current back color.
        /// </summary>
        private void EnableStrategy(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "状态" && e.CellValue != null)
            {
                e.Appearance.BackColor = e.CellValue.ToString() == "差异" ?
                    _ReponseStrategy.Color : e.Appearance.BackColor;
            }
            if (e.Column.FieldName == "dbtype" && e.CellValue != null)
            {
                e.Appearance.BackColor = e.CellValue.ToString() == "B"
                    ? _RecordStrategy.Color : e.Appearance.BackColor;
            }

        }


        /// <summary>
        /// While _ImporterStrategy is checked, hit-tests the mouse position, converted to grid
        /// client coordinates, and shows the column caption as a tooltip over the code, name and
        /// type columns only.
        /// </summary>
        private void PostStrategy(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (_ImporterStrategy.Checked && e.SelectedControl is GridControl gc && gc.MainView is GridView gv)
            {
                GridColumn column = gv.CalcHitInfo(gv.GridControl.PointToClient(e.ControlMousePosition)).Column;
                if (column != null && (column.FieldName == "code" || column.FieldName == "name" || column.FieldName == "type"))
                {
                    e.Info = new ToolTipControlInfo(column.GetCaption(), column.GetCaption(), true);
                }
            }
        }

        /// <summary>
        /// Bolds the row indicator of EnvModelX.FocusRow, creating a new Font on each paint of that
        /// row.
        /// </summary>
        private void UpdateStrategy(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle == EnvModelX.FocusRow)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }

        #region Excel 获取数据
        /// <summary>
        /// Two guards come first: with no main spreadsheet it logs an empty line, and with no
        /// document in _CollectionStrategy it writes to the console; either case returns. The
        /// sender here is not an ETableWho, so InsertStrategy reaches no await and finishes before
        /// the next line runs.
        /// </summary>
        private async void InvokeStrategy(object sender, EventArgs e)
        {
            if (m_TokenizerStrategy == null)
            {
                CompareStrategy(string.Empty);
                return;
            }
            if (!_CollectionStrategy.HasDocument)
            {
                Console.WriteLine("Excel文件不存在！");
                return;
            }
            InsertStrategy(sender, e);
            // Checking both boxes fires their CheckedChanged handlers, which show their layout
            // items.
            _ProcStrategy.Checked = true;
            _RegConfiguration.Checked = true;
            if (m_ConsumerStrategy != null && m_ConsumerStrategy.Properties.Items.Count > 0)
            {
                // Removes the placeholder at index 0. Then OrderDir is added when the first entry
                // differs from it: [选择文件, f1] becomes [f1] and then [f1, OrderDir].
                if (m_ConsumerStrategy.Properties.Items[0].ToString() == "选择文件")
                {
                    m_ConsumerStrategy.Properties.Items.RemoveAt(0);
                }

                if (m_ConsumerStrategy.Properties.Items.Count > 0 && m_ConsumerStrategy.Properties.Items[0] != null && m_ConsumerStrategy.Properties.Items[0].ToString() != EnvModelX.OrderDir)
                {
                    m_ConsumerStrategy.Properties.Items.Add(EnvModelX.OrderDir);
                }
                await CollectSingleton(ETableWho.IsTableA, "数据表A");
            }
            // Runs after the awaited table A load, so key ranges are saved only once that load has
            // completed.
            ConnectStrategy();
        }

        /// <summary>
        /// A cancelled dialog ends here. OK takes the chosen file, and any other result falls back
        /// to m_ComposerStrategy.
        /// </summary>
        private async void InsertStrategy(object sender, EventArgs e)
        {
            OpenFileDialog ofl = GetOflDialogFile();
            ofl.Multiselect = false;
            DialogResult dr = ofl.ShowDialog();
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            string strFileName = dr == DialogResult.OK ? ofl.FileName : m_ComposerStrategy;

            // A table value as sender means "load into that table"; the combo is left untouched in
            // that case.
            if (sender is ETableWho eTableWho)
            {
                await CollectSingleton(eTableWho, strFileName);
                return;
            }

            // Remove and then Insert at 0 keeps a single entry for the path and puts it first in
            // the list.
            m_ConsumerStrategy.Properties.Items.Remove(strFileName);
            m_ConsumerStrategy.Properties.Items.Insert(0, strFileName);
            PrepareStrategy(null, null);
        }
        #endregion

        /// <summary>
        /// Any ETableWho sender takes the A branch, whatever its value; every other sender takes
        /// the B branch. Each branch clears one text box and picks the table and the file to use.
        /// </summary>
        private async void CalcStrategy(object sender, EventArgs e)
        {
            ExcelBigData eTable;
            ETableWho eTableWho;
            string strFileName;
            if (sender is ETableWho)
            {
                eTableWho = ETableWho.IsTableA;
                textBox6.Text = "";
                eTable = EnvModelX.ExcelBigDataA;
                strFileName = ExcludeStrategy();
            }
            else
            {
                eTableWho = ETableWho.IsTableB;
                textBox1.Text = "";
                eTable = EnvModelX.ExcelBigDataB;
                // IncludeStrategy returns true for Yes and for No, which gives an empty name; only
                // Cancel leads to choosing a file.
                strFileName = IncludeStrategy() ? string.Empty : ExcludeStrategy();
                // When a B key range is set, ConcatStrategy fills table B and this thread blocks
                // on Wait until it finishes. With no file chosen, the method then ends before the
                // try, so the finally below does not run on that path.
                if (EnvModelX.iKeyStartB != 0 ||
                     EnvModelX.iKeyEndB != 0)
                {
                    var task = ConcatStrategy();
                    task.Wait();

                    if (task.Exception != null)
                    {
                        Logger.Handle(task.Exception);
                    }
                    if (strFileName == string.Empty)
                    {
                        return;
                    }
                }
            }
            try
            {
                // The key count is read before MapStrategy runs and is reported after it finishes.
                int keyCount = eTable.setPrimaryKey().getPrimaryKeys().Count;
                var task = MapStrategy();
                // Awaited, since MapStrategy continues on the UI thread after its pool work.
                // MapStrategy catches and reports its own exceptions, so a failure it does not
                // catch goes to the catch below.
                await task;
                if (task.Exception != null)
                {
                    CompareStrategy(task.Exception.Message, Color.Coral);
                }
                CompareStrategy(string.Empty);
                CompareStrategy("主键数量=" + keyCount);

                CompareStrategy("开始比较");
                // Rebuilds the file list and reparses table A when the task folder holds any
                // spreadsheet.
                MoveStrategy();
                CompareStrategy(string.Empty);

                // Only Yes continues, with row auto-height switched on and the key ranges saved
                // again.
                DialogResult dr = OpenBorderDialogFile("<p align='left'>完成比较</p><p align='left'>继续行比较吗？</p>", "比较已经完成 !");
                if (dr != DialogResult.Yes)
                {
                    return;
                }

                StopStrategy(true);

            }
            catch (Exception ex)
            {
                GC.Collect();
                // Walks the inner exception chain and logs each outer level. Only the innermost
                // message is shown: for an AggregateException wrapping an IOException, the wrapper
                // is logged and the IOException message is displayed.
                while (ex.InnerException != null)
                {
                    Logger.Handle(ex);
                    ex = ex.InnerException;
                }

                CompareStrategy(ex.Message, Color.Coral);
            }
            finally
            {
                CompareStrategy("比较结束", Color.Chocolate);
                m_ReaderStrategy.Text = "";
                m_DicStrategy.Text = "";
                if (m_TagStrategy != null)
                {
                    m_TagStrategy.Text = "";
                }
                // Both boxes are enabled only after a B run; after an A run they keep their
                // current state, which is disabled if CloneStrategy ran earlier.
                _ProcStrategy.Enabled = eTableWho == ETableWho.IsTableB;
                _RegConfiguration.Enabled = eTableWho == ETableWho.IsTableB;
            }
        }

        /// <summary>
        /// Creates an empty table for each ETableDefine name, keeping the text after the last
        /// underscore in lower case, plus a "diff" table. A name with no underscore is kept whole,
        /// so IsTableA becomes "istablea".
        /// </summary>
        private void ComputeStrategy()
        {
            foreach (var item in Enum.GetNames(typeof(ETableDefine)))
            {
                var tableName = item.Split('_').Last().ToLower();
                _ = new ExcelColumnModel().CreateTable(tableName, new TableSchemeaModel { XColumnInfos = new List<XColumnInfo>() });
            }

            _ = new ExcelColumnModel().CreateTable("diff", new TableSchemeaModel { XColumnInfos = new List<XColumnInfo>() });
        }


        #region Menu
        /// <summary>
        /// Exits only on Yes: it sets the ConnectProperty flag, calls SelectSystem, then disposes
        /// the form, which runs the Dispose override below.
        /// </summary>
        private void RemoveStrategy(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DialogResult dr;
            dr = sluiMessageBox.ShowModal("是否退出工具 ?", "询问");
            if (dr == DialogResult.Yes)
            {
                UtilsConfigStrategy.ConnectProperty = true;
                SelectSystem();
                Dispose();
            }
        }
        #endregion

        #region 选项 7 个
        #region 成本表
        /// <summary>
        /// Asks before pulling the cost table. ManageStrategy turns a true result into 0 and a
        /// false one into 1.
        /// </summary>
        private bool CountStrategy()
        {
            return sluiMessageBox.ShowModal($"拉取预定成本表-{EnvModelX.OrderDir}-{EnvModelX.strDate}?\r\n\r\n拉取需要约1-2分钟", "成本表").CancelWaitIsBig();
        }
        #endregion


        #region 毛利率
        private string ExcludeStrategy()
        {
            return OpenFileExcelForm();
        }

        /// <summary>
        /// Yes and No both return true; only Cancel returns false.
        /// </summary>
        private bool IncludeStrategy()
        {
            DialogResult dr;
            dr = sluiMessageBox.ShowModal(
                $"【{ UtilsConfigStrategy.OrderProperty.PartDir }】\r\n未选择 Excel 文件\r\n选择 【是】 采用 [{EnvModelX.OrderDir}][{EnvModelX.strDate}]成本表比较\r\n选择 【否】 采用空白比较\r\n选择 【取消】 选择Excel采用 [选择B表文件] 比较",
                 "建议"
            );

            return dr != DialogResult.Cancel;
        }
        #endregion

        #region 非空字段
        /// <summary>
        /// Blocks the calling thread until AwakeSingleton's task ends.
        /// </summary>
        private void ResolveStrategy()
        {
            AwakeSingleton().Wait();
        }
        #endregion

        #region 比较 
        /// <summary>
        /// Appends one line to the status label and clears every error icon each time, so marks set
        /// by ReflectStrategy disappear with the next message. The color applies to the whole
        /// label, so the last message sets it; default(Color) is Color.Empty. DoEvents also
        /// processes pending user input before returning.
        /// </summary>
        private void CompareStrategy(string message, Color color = default)
        {
            dxErrorProvider1.ClearErrors();
            m_TagStrategy.ForeColor = color;
            m_TagStrategy.Text += message + "\r\n";
            Application.DoEvents();
        }

        /// <summary>
        /// Replaces the label text instead of appending, shows "空" for null, then blocks the thread
        /// for 500 ms.
        /// </summary>
        private void RunStrategy(string message, Color color = default)
        {
            if (message == null)
            {
                message = "空";
            };
            _ThreadStrategy.Text = message + "\r\n";
            Application.DoEvents();
            Thread.Sleep(500);
        }

        /// <summary>
        /// Calls view, then loads the cost table through ListStrategy, then rebuilds the file list.
        /// </summary>
        private async void RegisterStrategy(object sender, EventArgs e)
        {
            DefaultExtension.view();
            ListStrategy(new object(), new EventArgs());
            MoveStrategy();
        }
        #endregion

        #region 弹框 取消 直接操作  

        /// <summary>
        /// Setting Checked fires ReflectSingleton. WriteStrategy runs when the box is checked, and
        /// also when it is unchecked only if the main spreadsheet is null.
        /// </summary>
        private void CallStrategy(bool isChecked)
        {
            _ProcStrategy.Checked = isChecked;
            if (isChecked)
            {
                WriteStrategy(null, null);
            }
            else if (m_TokenizerStrategy == null)
            {
                WriteStrategy(null, null);
            }
        }
        #endregion

        #region 选项卡 订单 数据
        private void CancelStrategy(object sender, EventArgs e)
        {
            CloneStrategy(ETableWho.IsTableA);
        }
        #endregion

        #region 新的比较
        /// <summary>
        /// Deletes today's task folder and restarts the application, so all in-memory state starts
        /// over.
        /// </summary>
        private void NewStrategy(object sender, EventArgs e)
        {
            EnvModelX.DeleteDir($@"{UtilsConfigStrategy.OrderProperty.TaskDir}\{EnvModelX.strDate}");
            Application.Restart();
        }
        #endregion

        #region 加载 成本表
        /// <summary>
        /// Looks for today's cost table as .xlsx first, then as .xls. With neither present it asks
        /// before pulling; with only .xls it pulls without asking; in both cases the user picks a
        /// file for table B and the .xls path is parsed as table B.
        /// </summary>
        private void ListStrategy(object sender, EventArgs e)
        {
            var strfile = $@"{UtilsConfigStrategy.OrderProperty.TaskDir}\{EnvModelX.strDate}\{EnvModelX.OrderDir + EnvModelX.strDate}.xls";
            if (!EnvModelX.CheckFileExistsFilename($"{strfile}x"))
            {
                if (!EnvModelX.CheckFileExistsFilename(strfile))
                {
                    try
                    {
                        DialogResult dr;
                        dr = sluiMessageBox.ShowModal("是否拉取成本表 ?", "成本表");
                        if (dr != DialogResult.Yes)
                        {
                            return;
                        }

                        InsertStrategy(ETableWho.IsTableB, null);
                        sThreadStrategy(strfile, ETableWho.IsTableB);

                    }
                    catch (Exception ex)
                    {
                        GC.Collect();
                        Logger.Handle(ex);
                    }
                }
                else
                {
                    InsertStrategy(ETableWho.IsTableB, null);
                    sThreadStrategy(strfile, ETableWho.IsTableB);
                }

            }
            else
            {
                // When the .xlsx exists, the second selector item is chosen, which needs at least
                // two items; otherwise the indexer throws and the error is logged. The B load is
                // started without awaiting, and strfile here is still the .xls form of the name.
                try
                {
                    refStrategy.SelectedIndex = 1;
                    refStrategy.EditValue = refStrategy.Properties.Items[1];
                    var strValue = "包在文件EXCEL";
                    refStrategy.RefreshEditValue();
                    _ = CollectSingleton(ETableWho.IsTableB, strValue);
                    m_DicStrategy.Text = strfile;
                    PrepareStrategy(null, null);
                }
                catch (Exception ex)
                {
                    GC.Collect();
                    Logger.Handle(ex);
                }

            }

        }
        #endregion

        #region 文件
        /// <summary>
        /// OpenFileExcelForm's return value is ignored here. The table is chosen by comparing the
        /// selector text with IsTableA.Name(); any other text parses table B.
        /// </summary>
        private void WriteStrategy(object sender, EventArgs e)
        {
            if (!m_TokenizerStrategy.HasDocument)
            {
                OpenFileExcelForm();
            }
            if (m_TokenizerStrategy.Document == null)
            {
                return;
            }
            CloneStrategy(refStrategy.Text == ETableWho.IsTableA.Name() ? ETableWho.IsTableA : ETableWho.IsTableB);
        }
        #endregion

        #region 设置
        /// <summary>
        /// With _ProcStrategy checked, only the file list is rebuilt. Otherwise the settings dialog
        /// opens, and on OK the saved zero-based keys are shown one-based: a saved 0 appears as
        /// "1".
        /// </summary>
        private void InitStrategy(object sender, EventArgs e)
        {
            if (_ProcStrategy.Checked)
            {
                MoveStrategy();
                return;
            }
            Frm明细设置 frm明细设置 = Frm明细设置.UpdatePublisher();
            m_ParamStrategy.Visible = true;
            m_ClientStrategy.Visible = true;
            if (m_TokenizerStrategy != null)
            {
                m_TokenizerStrategy.Visible = false;
            }
            if (frm明细设置.ShowDialog() == DialogResult.OK)
            {
                int iKeyStart = EnvModelX.LoadSetting<int>("iKeyStart");
                int iKeyEnd = EnvModelX.LoadSetting<int>("iKeyEnd");
                int iKeyStartB = EnvModelX.LoadSetting<int>("iKeyStartB");
                int iKeyEndB = EnvModelX.LoadSetting<int>("iKeyEndB");
                descriptorStrategy.TextBox1.Text = (iKeyStart + 1).ToString();
                descriptorStrategy.TextBox2.Text = (iKeyEnd + 1).ToString();
                registryStrategy.TextBox1.Text = (iKeyStartB + 1).ToString();
                registryStrategy.TextBox2.Text = (iKeyEndB + 1).ToString();
            }
        }
        #endregion

        #region 目录
        private void MoveStrategy()
        {
            // Lists spreadsheets in TaskDir\strDate, creating that folder first if it is missing.
            // The list always starts with the placeholder, so file entries begin at index 1.
            var startPath = UtilsConfigStrategy.OrderProperty.TaskDir + @"\" + EnvModelX.strDate;
            _RoleStrategy.Visible = true;
            _CollectionStrategy.Visible = true;
            if (m_TokenizerStrategy != null)
            {
                m_TokenizerStrategy.Visible = false;
            }
            m_ConsumerStrategy.Properties.Items.Clear();
            m_ConsumerStrategy.Properties.Items.Add("选择文件");
            DirectoryInfo TheFolder = new DirectoryInfo(startPath);
            if (!Directory.Exists(startPath))
            {
                Directory.CreateDirectory(startPath);
            }
            //遍历文件 
            int fileCount = 0;
            // The "*.xls*" pattern can also match other extensions, so the exact, case-sensitive
            // check keeps only .xls and .xlsx; a file ending in ".XLS" is skipped.
            foreach (FileInfo NextFile in TheFolder.GetFiles("*.xls*"))
            {
                if (NextFile.Extension == ".xls" || NextFile.Extension == ".xlsx")
                {
                    // While the editor still shows the placeholder text, the first matching file
                    // becomes its text.
                    if (m_ConsumerStrategy != null && m_ConsumerStrategy.Text == "选择文件")
                    {
                        m_ConsumerStrategy.Text = NextFile.FullName;
                    }
                    m_ConsumerStrategy.Properties.Items.Add(NextFile.FullName);
                    fileCount++;
                }
            }
            if (m_ConsumerStrategy.Text != "选择文件")
            {
                m_ConsumerStrategy.SelectedIndex = 1;
            }
            // Parsing runs only when at least one spreadsheet was found.
            if (fileCount > 0)
            {
                CloneStrategy(ETableWho.IsTableA);
            }
            return;
        }

        private void CreateStrategy()
        {
            _ClassStrategy.Text = UtilsConfigStrategy.OrderProperty.TaskDir + "订单";
            // The link area covers the whole text, so the entire label is clickable.
            _ClassStrategy.LinkArea = new LinkArea(0, _ClassStrategy.Text.Length);
        }
        #endregion

        #region 数据
        private void ReadStrategy()
        {
            // The prompt text "结果请点下方连接" counts as empty, and an empty SQL stops with a toast
            // before anything runs.
            string strSql = parserStrategy.Text;
            if (strSql == "结果请点下方连接")
            {
                strSql = "";
            }
            if (string.IsNullOrWhiteSpace(strSql))
            {
                ToastHelper.ShowPrompt("请先拉取【" + UtilsConfigStrategy.OrderProperty.PartDir + "】");
                return;
            }
            sThreadStrategy(strSql);
            return;
        }
        #endregion

        #region 管理
        private void ManageStrategy()
        {
            // With a document present, the user's answer sets a 0 or 1 flag for sThreadStrategy.
            // Without one, the user is told and a file is opened through WriteStrategy.
            if (_CollectionStrategy.HasDocument)
            {
                int s_dwwz = CountStrategy() ? 0 : 1;
                sThreadStrategy(s_dwwz);
            }
            else
            {
                ToastHelper.ShowPrompt("Excel文件不存在！");
                WriteStrategy(null, null);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Unchecked recomputes the whole layout through PrintStrategy; checked only shows
        /// _ProductStrategy. m_MappingStrategy is shown exactly when the box is unchecked.
        /// </summary>
        private void SelectStrategy()
        {
            bool statsChecked = _ImporterStrategy.Checked;
            if (!statsChecked)
            {
                PrintStrategy();
            }
            else
            {
                _ProductStrategy.Visibility = LayoutVisibility.Always;
            }
            m_MappingStrategy.Visibility = statsChecked == false ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        /// <summary>
        /// Fills table B from fetched rows and saves its schema. Exceptions are logged and not
        /// rethrown, so the returned task completes normally and CalcStrategy's Exception check
        /// finds null.
        /// </summary>
        private async Task ConcatStrategy()
        {
            try
            {
                ConnectProperty conn = new ConnectProperty();
                var rows = await conn.SaveStr("计算高能耗电子表By" + itemStrategy.Text);
                // Proceeds when the fetched rows differ from the empty two-dimensional value, or
                // when the selector text splits into more than one entry. In the second case empty
                // fetched rows are replaced by the selector text formatted as Excel data.
                if (rows != "".strToTwoDim() || EnvModelX.splitStringList(refStrategy.Text).Count > 1)
                {
                    if (rows == "".strToTwoDim())
                    {
                        rows = refStrategy.Text.FormatExcelData();
                    }

                    ExcelBigData eTable = EnvModelX.ExcelBigDataB;
                    int iSheetIndex = 0;
                    // Header info comes from rows iKeyStartB to iKeyEndB, cut to columns iColStart
                    // to iColEnd, and is saved into table B and f_Grid.
                    DefaultExtension.GetTopNRows(rows, EnvModelX.iKeyStartB, EnvModelX.iKeyEndB, EnvModelX.iColStart, EnvModelX.iColEnd).SaveToHeadInfo(eTable, f_Grid);
                    EnvModelX.CurrentProgressB = 0;
                    // The B column settings are one-based and inclusive: iColStartB 3 and iColEndB
                    // 7 read 5 cells starting at index 2.
                    int iColumnStart = EnvModelX.iColStartB - 1;
                    int count = rows.Count;
                    int iCount = EnvModelX.iColEndB - EnvModelX.iColStartB + 1;
                    for (int i = EnvModelX.iKeyStartB; i < count; i++)
                    {
                        var cells = rows[i].ReadRowToList(iColumnStart, iCount); //行读取
                        // Rows whose first cell is not an integer are skipped, so header rows in
                        // the loop range are not added as data.
                        if (!int.TryParse(cells[0], out int _))
                        {
                            continue;
                        }
                        eTable.AddColumn(cells);
                        EnvModelX.CurrentProgressB = i + 1;
                    }
                    // The progress value ends at the total row count even when trailing rows were
                    // skipped.
                    EnvModelX.CurrentProgressB = count;
                    eTable.CommitType("Sheet1");
                    eTable.SaveSchemea();
                    eTable.SaveSchemeaCn();
                }
            }
            catch (Exception ex)
            {
                GC.Collect();
                Logger.Handle(ex);
            }
        }

        #region 布局
        /// <summary>
        /// Recomputes the layout, then forces _ProductStrategy hidden and m_MappingStrategy shown,
        /// overriding the _ProductStrategy value PrintStrategy set before its first await.
        /// </summary>
        private void GetStrategy()
        {
            PrintStrategy();
            _ProductStrategy.Visibility = LayoutVisibility.Never;
            m_MappingStrategy.Visibility = LayoutVisibility.Always;
        }
        #endregion
        #region 析构
        /// <summary>
        /// Explicitly disposes the layout items, groups and controls listed below and clears every
        /// link's data on _ClassStrategy. The base call then disposes the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_PageStrategy?.Dispose();
                _IteratorStrategy?.Dispose();
                m_SchemaStrategy?.Dispose();
                _CandidateStrategy?.Dispose();
                stateStrategy?.Dispose();
                parameterStrategy?.Dispose();
                _RoleStrategy?.Dispose();
                _CustomerStrategy?.Dispose();
                listenerStrategy?.Dispose();
                m_HelperStrategy?.Dispose();
                _AlgoStrategy?.Dispose();
                annotationStrategy?.Dispose();
                getterStrategy?.Dispose();
                resolverStrategy?.Dispose();
                interceptorStrategy?.Dispose();
                proxyStrategy?.Dispose();
                _PrinterStrategy?.Dispose();
                _FilterStrategy?.Dispose();
                _ValueStrategy?.Dispose();
                _AttributeStrategy?.Dispose();
                callbackStrategy?.Dispose();
                m_TokenStrategy?.Dispose();
                workerStrategy?.Dispose();
                _SpecificationStrategy?.Dispose();
                errorStrategy?.Dispose();
                queueStrategy?.Dispose();
                _MethodStrategy?.Dispose();
                m_ParamStrategy?.Dispose();
                m_ClientStrategy?.Dispose();
                m_DatabaseStrategy?.Dispose();
                issuerStrategy?.Dispose();
                merchantStrategy?.Dispose();
                _ContainerStrategy?.Dispose();
                m_AdvisorStrategy?.Dispose();
                _FactoryStrategy?.Dispose();
                m_MappingStrategy?.Dispose();
                _PolicyStrategy?.Dispose();
                templateStrategy?.Dispose();
                _RepositoryStrategy?.Dispose();
                m_CreatorStrategy?.Dispose();
                accountStrategy?.Dispose();
                m_StructStrategy?.Dispose();
                _BaseStrategy?.Dispose();
                paramsStrategy?.Dispose();
                m_DefinitionStrategy?.Dispose();
                bridgeStrategy?.Dispose();
                _PrototypeStrategy?.Dispose();
                m_DicStrategy?.Dispose();
                broadcasterStrategy?.Dispose();
                _InitializerStrategy?.Dispose();
                objectStrategy?.Dispose();
                _MessageStrategy?.Dispose();
                m_ReaderStrategy?.Dispose();
                m_PublisherStrategy?.Dispose();
                m_ServerStrategy?.Dispose();
                m_InstanceStrategy?.Dispose();
                _GlobalStrategy?.Dispose();
                _ProductStrategy?.Dispose();
                m_WatcherStrategy?.Dispose();
                importerStrategy?.Dispose();
                _RequestStrategy?.Dispose();
                // Link data is cleared through the Links collection before the base form is
                // disposed.
                for (int i = 0; _ClassStrategy.Links.Count > i; i++)
                {
                    _ClassStrategy.Links[i].LinkData = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 初始计算
        private void SetupStrategy()
        {
            // Fills the grid from EDifDefine's items and preselects the first table entry.
            m_ExporterStrategy.DataSource = EDifDefine.GetItems(typeof(EDifDefine));
            refStrategy.SelectedIndex = 0;
            refStrategy.EditValue = "成本表A";

            // Checking both boxes fires their handlers, so their layout items become visible.
            _ProcStrategy.Checked = true;
            _RegConfiguration.Checked = true;

            m_RulesStrategy.Visible = false;
            m_RulesStrategy.Text = @"";

            itemStrategy.SelectedIndex = 0;

            var watch = new Stopwatch();
            watch.Start();

            try
            {
                // The hints show the zero-based settings one-based: iKeyStart 0 shows "1".
                descriptorStrategy.box1Hint = (EnvModelX.iKeyStart + 1).ToString();
                descriptorStrategy.box2Hint = (EnvModelX.iKeyEnd + 1).ToString();
                registryStrategy.box1Hint = (EnvModelX.iKeyStartB + 1).ToString();
                registryStrategy.box2Hint = (EnvModelX.iKeyEndB + 1).ToString();
            }
            catch (Exception ex)
            {
                Logger.Handle(ex);
            }
            watch.Stop();//停止监视

            TimeSpan timespan = watch.Elapsed;//获取当前实例测量得出的总时间

            // The reported time covers only the work between Start and Stop above.
            CompareStrategy("应用程序启动耗时：" + timespan.TotalMilliseconds, Color.Coral);
        }
        #endregion

        #region 排序
        /// <summary>
        /// Rebuilds the table selector as a radio menu from EnvModelX.myDataSource. Each item's
        /// caption is looked up in ds.ToKeyDic() by CompareField, and a missing key throws
        /// KeyNotFoundException. A choice is routed to refStrategy_EditValueChanging, with the
        /// current selector text as the preselected value.
        /// </summary>
        private void SortStrategy()
        {
            refStrategy.Properties.Items.Clear();
            var menu = new RadioSubStrategy();
            menu.SubItemEventClick += refStrategy_EditValueChanging;
            RefDsKeys ds = new RefDsKeys();
            foreach (var item in EnvModelX.myDataSource)
            {
                var menuItem = new MenuItemModel()
                {
                    PropertyA = ds.ToKeyDic()[item.CompareField],
                    PropertyB = item.BaseDS,
                    Tag = item.ResuleDS
                };
                menu.AddItem(menuItem);
            }
            var menuRecord = new MenuSubStrategy();
            menuRecord.MenuClick += menu.Menu;
            menuRecord.CurrValue = new List<string> { $"{refStrategy.Text}" };
            menuRecord.ShowMenu();
        }
        #endregion

        /// <summary>
        /// True only when columnName equals ColumnEnum.A and the current column, counted one-based,
        /// is in the list parsed from strMoveCol: with currentColumn 2 and a list holding 3, the
        /// result is true.
        /// </summary>
        private bool QueryStrategy(string columnName)
        {
            List<int> movedColumns = EnvModelX.splitStringList(EnvModelX.strMoveCol);
            return ColumnEnum.A.Equals(columnName) && movedColumns.Contains(EnvModelX.m_ExcelBigData.currentColumn + 1);
        }

        #region 西瓜
        /// <summary>
        /// Disables _AwakeStrategy while the form-data work runs and enables it again in finally,
        /// even on failure. "true" runs FormStateAsync and then a modal message; any other value
        /// runs FormStateAwait. The text appended in that branch is cleared again by the finally
        /// block.
        /// </summary>
        private async void VisitStrategy(string choice)
        {
            var label = _ThreadStrategy;
            try
            {
                label.Text = "";
                _AwakeStrategy.Enabled = false;
                FormDataPro formDataPre = new FormDataPro();
                if (choice == "true")
                {
                    await formDataPre.FormStateAsync();
                    sluiMessageBox.ShowModal("数据清理完成，建议重启工具");
                }
                else
                {
                    await formDataPre.FormStateAwait();
                    label.Text += "请重新整理客户数据\r\n";
                }
            }
            finally
            {
                _AwakeStrategy.Enabled = true;
                label.Text = "";
            }
        }
        #endregion

        /// <summary>
        /// For "true" it only subscribes VisitStrategy to a new FormData's EventClick; nothing runs
        /// until that object raises the event. Any other choice runs VisitStrategy at once.
        /// </summary>
        private async void AwakeStrategy(string choice)
        {
            if ("true" == choice)
            {
                var formData = new FormData();
                formData.EventClick += VisitStrategy;
            }
            else
            {
                VisitStrategy(choice);
            }
        }

        private void DestroyStrategy(object sender, EventArgs e)
        {
            _BaseStrategy.Visibility = LayoutVisibility.Never;
            paramsStrategy.Visibility = LayoutVisibility.Never;
            m_DefinitionStrategy.Visibility = LayoutVisibility.Never;
        }

        private void SetStrategy(object sender, EventArgs e)
        {
            _BaseStrategy.Visibility = LayoutVisibility.Never;
            paramsStrategy.Visibility = LayoutVisibility.Never;
            m_DefinitionStrategy.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// The new value is unboxed to ETableWho, so it must hold that enum or its underlying type.
        /// DestroyStrategy and SetStrategy have the same body, so both branches hide the same three
        /// items.
        /// </summary>
        private void DisableStrategy(object sender, ChangingEventArgs e)
        {
            if (((ETableWho)e.NewValue).Equals(ETableWho.IsTableA))
            {
                DestroyStrategy(null, null);
                return;
            }
            SetStrategy(null, null);
        }

        #region 交叉展开
        /// <summary>
        /// Switches to the first tab. The table viewer opens only when _ValueStrategy is null, and
        /// it receives all column info plus the grouped column tree as JSON.
        /// </summary>
        private void InterruptStrategy(object sender, EventArgs e)
        {
            TabPageControl.SelectedTabPage = TabPage1;
            if (_ValueStrategy == null)
            {
                var frm = new Frm表查看();
                EnvModelX envModel = new EnvModelX();
                frm.TableInfo = EnvModelX.xColumnInfos_all;
                List<TreeModel3> tmList = envModel.ListingGroupCn();
                frm.JsonCn = EnvModelX.ToJson(tmList);
                frm.SetAlternativesDimensions();
                frm.Show();
            }
        }
        #endregion

        private void FlushStrategy()
        {
            _ManagerStrategy.Visibility = LayoutVisibility.Always;
        }

        private void ViewStrategy()
        {
            _ContainerStrategy.Visibility = LayoutVisibility.Always;
        }

        /// <summary>
        /// Contains no await, so it runs synchronously up to its return. The mapper button stays
        /// disabled until the finally block, which always logs the end of the second comparison.
        /// </summary>
        private async Task FindStrategy()
        {
            try
            {
                _MapperStrategy.Enabled = false;
                CompareStrategy(string.Empty);

                DialogResult dr = sluiMessageBox.ShowModal("完成二次比较\r\n继续行比较吗？", "比较已经完成 !");
                if (dr != DialogResult.Yes)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                GC.Collect();
                while (ex.InnerException != null)
                {
                    Logger.Handle(ex);
                    ex = ex.InnerException;
                }

                CompareStrategy(ex.Message, Color.Coral);
            }
            finally
            {
                CompareStrategy("二次比较结束", Color.Chocolate);
                _MapperStrategy.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the comparison SQL for the selected table, runs it on the thread pool into a
        /// per-key-count table, then runs LoadData_Step2. Failures are caught, reported and end the
        /// run; the checkboxes are enabled again and nothing is rethrown.
        /// </summary>
        private async Task MapStrategy()
        {
            try
            {
                var eTableWho = (int)refStrategy.SelectedItem == ETableDefine.IsTableA.Index;
                m_ReaderStrategy.Text = @"";
                var eTable = eTableWho ? EnvModelX.ExcelBigDataA : EnvModelX.ExcelBigDataB;
                int iKeyCount = eTable.setPrimaryKey().getPrimaryKeys().Count;
                // The join clause is picked by the model check box from left_join_sql or
                // left_join_sqla, indexed by primary-key count, with the alias "m20150611"
                // inserted as format argument 0.
                string strTypeSql = $"select '{eTable.DbName}' dbtype,* from {eTable.LoadCommName().LoadTable()} where "
                                    + string.Format((m_ModelConfiguration.Checked ? EnvModelX.left_join_sql[iKeyCount] : EnvModelX.left_join_sqla[iKeyCount]), "m20150611");
                EnvModelX.strFilterSql = "  1=1   ";
                if (!eTableWho)
                {
                    // For table B only rows whose C46 looks numeric pass this filter: "12", "-3.5"
                    // and ".5" match, while "1." and "abc" do not. Table A keeps the always-true
                    // "1=1".
                    EnvModelX.strFilterSql = "m20150611.C46 RLIKE '^-*\\d*\\.{0,1}\\d+$' ";
                }
                strTypeSql += $" {EnvModelX.strWhereSql} and " + "(1=1)";
                EnvModelX.Pre = EnvModelX.GetPre();
                EnvModelX.t2 = EnvModelX.GetT2();
                // Both lists are sorted in place after one of them was already indexed above, so
                // the sort changes which clause a later call picks.
                EnvModelX.left_join_sql.Sort();
                EnvModelX.left_join_sqla.Sort();
                // Table A results go to a name from t2 and table B results to one from t1, both
                // indexed by key count. If that table already exists, the SQL falls back to a
                // plain select filtered only by strWhereSql.
                var tableName = eTableWho ? EnvModelX.t2[iKeyCount] : EnvModelX.t1[iKeyCount];
                if (EnvModelX.CheckTable(tableName))
                {
                    strTypeSql = $"select '{eTable.DbName}' dbtype,* from {eTable.LoadCommName().LoadTable()} where {EnvModelX.strWhereSql} ";
                }
                await Task.Run(() => eTable.GetDataTable(strTypeSql, TabPage5).CreateTable($"{tableName}.db", TabPage5));

                // m_ReaderStrategy.Text was cleared at the start of this method, so this logs
                // whatever was written to it in the meantime.
                CompareStrategy(m_ReaderStrategy.Text);

                CompareStrategy("SQL开始");
                await EnvModelX.LoadData_Step2(m_ModelConfiguration.Checked, eTableWho);
                CompareStrategy("SQL结束");
            }
            catch (Exception ex)
            {
                GC.Collect();
                while (ex.InnerException != null)
                {
                    Logger.Handle(ex);
                    ex = ex.InnerException;
                }

                CompareStrategy(ex.Message, Color.Coral);
                CompareStrategy("比较结束", Color.Chocolate);
                _ProcStrategy.Enabled = true;
                _RegConfiguration.Enabled = true;
            }
        }


        #region 测试
        private void ResetStrategy()
        {
            CloneStrategy(ETableWho.IsTableA);
        }
        #endregion
        #region 毛利
        /// <summary>
        /// Reads the opposite table: with A selected it uses table B, t2[11] and dbtype "B";
        /// otherwise table A, t1[11] and "A". Index 11 is fixed, so the list needs at least 12
        /// entries. The result goes to SearchSingleton.
        /// </summary>
        private void DeleteStrategy()
        {
            bool eTableWho = (int)refStrategy.SelectedItem == (int)ETableWho.IsTableA;
            string tableName;
            ExcelBigData eTable;
            if (eTableWho)
            {
                tableName = EnvModelX.t2[11];
                eTable = EnvModelX.ExcelBigDataB;
            }
            else
            {
                tableName = EnvModelX.t1[11];
                eTable = EnvModelX.ExcelBigDataA;
            }
            string strTypeSql = $"select '{(eTableWho ? "B" : "A")}' dbtype,* from {eTable.LoadCommName().LoadTable()} where '1'='1' ";
            var bs = eTable.GetDataTable(strTypeSql).CreateTable($"{tableName}.db", TabPage5);
            SearchSingleton(bs, new EventArgs());
        }
        #endregion



        /// <summary>
        /// The first prompt offers pulling all data; when it is declined, the second offers pulling
        /// only rows with differences. Neither pull is awaited.
        /// </summary>
        private void StartStrategy()
        {
            if (sluiMessageBox.ShowModal("从第一个大项开始逐步拉取所有数据,需要耐心等待 数据拉取结束后\r\n点【文件级】可选择【数量统计】，查看各大项数量\r\n具体使用方法可点击菜单栏帮助\r\n\r\n是否开始拉取 ?", "温馨提示").CancelWaitIsBig())
            {
                _ = RateStrategy();
            }
            else
            {
                if (sluiMessageBox.ShowModal("从第一个大项开始仅拉取有差异数据,可耐心等待 数据拉取结束后\r\n点【文件级】可选择【数量统计】，查看各大项数量\r\n如需要拉取所有数据，重新采用模式一拉取\r\n具体使用方法可点击菜单栏帮助\r\n\r\n是否开始拉取 ?", "温馨提示").CancelWaitIsBig())
                {
                    _ = ForgotStrategy();
                }
            }
        }

        /// <summary>
        /// Validates before calculating. Table A being selected, or an unpulled parser text (the
        /// prompt text or OrderDir), shows a toast and a critical error icon and stops; otherwise
        /// sThreadStrategy runs with a label and the SQL.
        /// </summary>
        private void ReflectStrategy()
        {
            dxErrorProvider1.ClearErrors();
            if ((int)refStrategy.SelectedItem == (int)ETableDefine.IsTableA)
            {
                ToastHelper.ShowPrompt("请选择B表");
                dxErrorProvider1.SetError(refStrategy, "请选择B表", ErrorType.Critical);
                refStrategy.Focus();
                return;
            }
            string strSql = parserStrategy.Text;
            if (strSql == "结果请点下方连接" || strSql == EnvModelX.OrderDir)
            {
                GC.Collect();
                ToastHelper.ShowPrompt("请先拉取【" + UtilsConfigStrategy.OrderProperty.PartDir + "】数据"); dxErrorProvider1.SetError(parserStrategy, "请先拉取【" + UtilsConfigStrategy.OrderProperty.PartDir + "】数据", ErrorType.Critical);
                m_RulesStrategy.Focus();
                return;
            }
            _ = sThreadStrategy($"【计算单耗】{itemStrategy.Text}", strSql);
        }

        #region 判断
        private void ChangeStrategy()
        {
            // Shows m_SchemaStrategy only while _ProcStrategy is checked.
            m_SchemaStrategy.Visibility = _ProcStrategy.Checked ? LayoutVisibility.Always : LayoutVisibility.OnlyInCustomization;
        }

        /// <summary>
        /// Recomputes the visibility and captions of the result layout items. Being async void, it
        /// runs synchronously up to the LoadJsonCols await, and the rest finishes later on the UI
        /// thread. Errors are logged, not thrown.
        /// </summary>
        private async void PrintStrategy()
        {
            try
            {
                _MethodStrategy.Visibility = _ImporterStrategy.Checked ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
                _ProductStrategy.Visibility = _ImporterStrategy.Checked ? LayoutVisibility.Always : LayoutVisibility.OnlyInCustomization;
                _ValueStrategy.Visibility = !_ImporterStrategy.Checked ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;

                _AttributeStrategy.Visibility = LayoutVisibility.Never;
                _ProcessStrategy.Visibility = LayoutVisibility.Never;
                m_WatcherStrategy.Visibility = LayoutVisibility.Never;
                // Count items appear only once table A has a primary-key list. Missing t1 or t2
                // lists are created empty so their Count can be read.
                if (EnvModelX.ExcelBigDataA.getPrimaryKeys() != null)
                {
                    if (EnvModelX.t1 == null)
                    {
                        EnvModelX.t1 = new List<string>();
                    }
                    if (EnvModelX.t2 == null)
                    {
                        EnvModelX.t2 = new List<string>();
                    }

                    _AttributeStrategy.Visibility = EnvModelX.t1.Count > 0 ? LayoutVisibility.Always : LayoutVisibility.Never;
                    _ProcessStrategy.Visibility = EnvModelX.t2.Count > 0 ? LayoutVisibility.Always : LayoutVisibility.Never;
                    if (_ImporterStrategy.Checked)
                    {
                        EnvModelX.m_ExcelBigData.IsRepeaterA = null;
                        m_WatcherStrategy.Visibility = LayoutVisibility.Always;
                        // The captions are built from t1, t2 and the returned counts. With t1 =
                        // 10, t2 = 8, A = 6 and B = 5 they read [10 / 8], [6 / 5], [4 / 3] and [3
                        // / 4]; a "--" StrA or StrB makes that side of the last one 0.
                        AllocationStrategy Result = EnvModelX.RepeatOutput().GetTabCount();
                        _AttributeStrategy.Text = Result.A.ToString();
                        _ProcessStrategy.Text = Result.B.ToString();
                        _VisitorStrategy.Text = Result.StrA;
                        _StubStrategy.Text = Result.StrB;

                        m_HelperStrategy.Text = $"全部     [{EnvModelX.t1.Count} / {EnvModelX.t2.Count}]";
                        listenerStrategy.Text = $"一致     [{Result.A} / {Result.B}]";
                        _AlgoStrategy.Text = $"成本表独有 [{EnvModelX.t1.Count - Result.A} / {EnvModelX.t2.Count - Result.B}]";
                        getterStrategy.Text = $"电子表独有 [{(Result.StrA == "--" ? 0 : EnvModelX.t2.Count - Result.B)} / {(Result.StrB == "--" ? 0 : EnvModelX.t1.Count - Result.A)}]";
                        resolverStrategy.Text = $"{Result.DifRate}";
                    }
                }
                else
                {
                    m_WatcherStrategy.Visibility = LayoutVisibility.Never;
                }

                _FilterStrategy.Visibility = _ImporterStrategy.Checked ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;

                if (EnvModelX.myDataSource == null)
                {
                    _PrinterStrategy.Visibility = LayoutVisibility.OnlyInCustomization;
                }
                else
                {
                    EnvModelX myEnv = new EnvModelX();
                    var data = await myEnv.LoadJsonCols(_ImporterStrategy.Checked);
                    // A null or empty column list hides _PrinterStrategy and importerStrategy and
                    // shows m_StructStrategy; a non-empty list does the reverse.
                    if (data == null)
                    {
                        _PrinterStrategy.Visibility = LayoutVisibility.OnlyInCustomization;
                        m_StructStrategy.Visibility = LayoutVisibility.Always;
                        importerStrategy.Visibility = LayoutVisibility.OnlyInCustomization;
                    }
                    else
                    {
                        _PrinterStrategy.Visibility = data.Count == 0 ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
                        m_StructStrategy.Visibility = data.Count == 0 ? LayoutVisibility.Always : LayoutVisibility.OnlyInCustomization;
                        importerStrategy.Visibility = data.Count == 0 ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
                    }
                }

                m_InstanceStrategy.Visibility = LayoutVisibility.Never;
                // _GlobalStrategy copies the printer visibility before the watcher override below
                // can change it.
                _GlobalStrategy.Visibility = _PrinterStrategy.Visibility;
                if (m_WatcherStrategy.Visibility == LayoutVisibility.Always)
                {
                    _PrinterStrategy.Visibility = LayoutVisibility.OnlyInCustomization;
                    m_StructStrategy.Visibility = LayoutVisibility.Always;
                    importerStrategy.Visibility = LayoutVisibility.OnlyInCustomization;
                }

                m_PublisherStrategy.Visibility = _ValueStrategy.Visibility;
                // m_InstanceStrategy was set to Never above, so both conditions are false and
                // these two items always end up visible.
                m_CreatorStrategy.Visibility = m_InstanceStrategy.Visibility == LayoutVisibility.Always ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
                m_WrapperStrategy.Visibility = m_InstanceStrategy.Visibility == LayoutVisibility.Always ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
            }
            catch (Exception ex)
            {
                GC.Collect();
                Logger.Handle(ex);
            }
        }
        #endregion

        /// <summary>
        /// Reloads the saved zero-based key settings and shows them one-based in the four range
        /// boxes, the same way InitStrategy does after its dialog.
        /// </summary>
        private void ConnectConfiguration()
        {
            try
            {
                var watch = new Stopwatch();
                watch.Start();

                int iKeyStart = EnvModelX.LoadSetting<int>("iKeyStart");
                int iKeyEnd = EnvModelX.LoadSetting<int>("iKeyEnd");
                int iKeyStartB = EnvModelX.LoadSetting<int>("iKeyStartB");
                int iKeyEndB = EnvModelX.LoadSetting<int>("iKeyEndB");
                descriptorStrategy.TextBox1.Text = (iKeyStart + 1).ToString();
                descriptorStrategy.TextBox2.Text = (iKeyEnd + 1).ToString();
                registryStrategy.TextBox1.Text = (iKeyStartB + 1).ToString();
                registryStrategy.TextBox2.Text = (iKeyEndB + 1).ToString();

                watch.Stop();//停止监视
                TimeSpan timespan = watch.Elapsed;//获取当前实例测量得出的总时间
            }
            catch (Exception ex)
            {
                Logger.Handle(ex);
            }
        }

        #region 初始加载配置
        //加载配置
        private void InstantiateConfiguration()
        {
            try
            {
                // InsertStrategy is async void and awaits CollectSingleton for a table sender, so
                // the next message can be logged before table A has finished loading.
                InsertStrategy(ETableWho.IsTableA, null);
                CompareStrategy("已加载历史数据表A");
                // The index is set to 0 just before, so every condition below takes its first
                // branch: value item shown, specification group hidden, importer box enabled.
                m_ProcessStrategy.SelectedIndex = 0;
                _ValueStrategy.Visibility = m_ProcessStrategy.SelectedIndex == 0 ? LayoutVisibility.Always : LayoutVisibility.OnlyInCustomization;
                _SpecificationStrategy.Visibility = m_ProcessStrategy.SelectedIndex == 0 ? LayoutVisibility.OnlyInCustomization : LayoutVisibility.Always;
                _ImporterStrategy.Enabled = m_ProcessStrategy.SelectedIndex == 0;

                // These Number properties take the zero-based settings as they are, without the
                // plus one used for the text boxes and hints.
                descriptorStrategy.Number = EnvModelX.iKeyStart;
                descriptorStrategy.Number2 = EnvModelX.iKeyEnd;

                registryStrategy.Number = EnvModelX.iKeyStartB;
                registryStrategy.Number2 = EnvModelX.iKeyEndB;

                CompareStrategy("设置及字段配置生效");
            }
            catch (Exception ex)
            {
                GC.Collect();
                Logger.Handle(ex);
            }
        }
        #endregion
    }
}
