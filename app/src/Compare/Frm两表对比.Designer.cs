using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTab;

namespace app
{
    public partial class Frm两表对比
    {
        private XtraTabControl TabPageControl;
        private XtraTabPage TabPage1, TabPage2, TabPage3, TabPage5;
        private TextEdit TextBox1, TextBox2, textBox1, textBox6;
        private DXErrorProvider dxErrorProvider1;
        private CheckEdit _ImporterStrategy;
        private ColorPickEdit _ReponseStrategy, _RecordStrategy;
        private SimpleButton _AwakeStrategy;
        private LayoutControlItem _ManagerStrategy, _ProcessStrategy, m_WrapperStrategy;
        private GridControl f_Grid;
        private GridView f_GridView;

        private void InitializeComponent()
        {
            m_AuthenticationStrategy = new System.ComponentModel.Container();
            indexerStrategy = new RepositoryItemComboBox(); m_PageStrategy = new LayoutControl();
            _IteratorStrategy = new LayoutControlGroup(); serviceStrategy = new SimpleButton();
            m_ExporterStrategy = new GridControl(); m_PredicateStrategy = new GridView(); _ProccesorStrategy = new SimpleButton();
            identifierStrategy = new SimpleButton(); _ComparatorStrategy = new SimpleButton();
            m_SystemStrategy = new SimpleButton(); ruleStrategy = new SplitContainerControl(); codeStrategy = new LayoutControl();
            valStrategy = new SplitContainerControl(); m_ContextStrategy = new LayoutControl();
            m_ConsumerStrategy = new ComboBoxEdit(); m_TokenizerStrategy = new SpreadsheetControl();
            m_TagStrategy = new LabelControl(); testsStrategy = new SimpleButton(); m_SchemaStrategy = new LayoutControlGroup();
            _CandidateStrategy = new LayoutControlItem(); stateStrategy = new LayoutControlItem();
            parameterStrategy = new LayoutControlItem(); _RoleStrategy = new LayoutControl();
            m_ProcessStrategy = new ComboBoxEdit(); _CollectionStrategy = new SpreadsheetControl();
            _ThreadStrategy = new LabelControl(); _PoolStrategy = new SimpleButton();
            _CustomerStrategy = new LayoutControlGroup(); listenerStrategy = new LayoutControlItem();
            m_HelperStrategy = new LayoutControlItem(); _AlgoStrategy = new LayoutControlItem();
            annotationStrategy = new LayoutControlGroup(); getterStrategy = new LayoutControlItem();
            resolverStrategy = new LayoutControl(); interceptorStrategy = new LayoutControlGroup();
            proxyStrategy = new LayoutControlItem(); _PrinterStrategy = new LayoutControlItem();
            _FilterStrategy = new LayoutControlItem(); _ValueStrategy = new LayoutControlItem();
            _AttributeStrategy = new LayoutControlItem(); callbackStrategy = new LayoutControlItem();
            m_TokenStrategy = new GroupControl(); workerStrategy = new LayoutControl();
            _SpecificationStrategy = new LayoutControlGroup(); errorStrategy = new LayoutControlItem();
            queueStrategy = new LayoutControlItem(); _MethodStrategy = new LayoutControlItem();
            m_RulesStrategy = new ComboBoxEdit(); itemStrategy = new ComboBoxEdit(); descriptorStrategy = new BetweenNumControl();
            registryStrategy = new BetweenNumControl(); mockStrategy = new OpenFileDialog(); m_ParamStrategy = new GroupControl();
            m_ClientStrategy = new LayoutControl(); m_DatabaseStrategy = new LayoutControlGroup();
            issuerStrategy = new LayoutControlItem(); merchantStrategy = new LayoutControlItem();
            producerStrategy = new ToolTipController(); _FacadeStrategy = new SimpleButton();
            _MapperStrategy = new SimpleButton(); _ContainerStrategy = new LayoutControlItem();
            m_AdvisorStrategy = new LayoutControlItem(); m_ManagerStrategy = new SimpleButton();
            _FactoryStrategy = new EmptySpaceItem(); m_MappingStrategy = new LayoutControlItem();
            _ClassStrategy = new LinkLabel(); _PolicyStrategy = new LayoutControlItem(); templateStrategy = new EmptySpaceItem();
            _RepositoryStrategy = new EmptySpaceItem(); _InterpreterStrategy = new SimpleButton();
            m_CreatorStrategy = new LayoutControlItem(); accountStrategy = new SimpleButton();
            m_StructStrategy = new LayoutControlItem(); _VisitorStrategy = new SimpleButton(); _StubStrategy = new SimpleButton();
            _BaseStrategy = new LayoutControlItem(); paramsStrategy = new LayoutControlItem();
            m_DefinitionStrategy = new EmptySpaceItem(); serializerStrategy = new SimpleButton();
            bridgeStrategy = new LayoutControlItem(); parserStrategy = new LinkLabel();
            _PrototypeStrategy = new LayoutControlItem(); _RequestStrategy = new LinkLabel();
            m_DicStrategy = new LayoutControlItem(); reponseStrategy = new GroupControl(); wrapperStrategy = new LayoutControl();
            broadcasterStrategy = new LayoutControlGroup(); _InitializerStrategy = new LayoutControlItem();
            objectStrategy = new LayoutControlItem(); _MessageStrategy = new LayoutControlItem();
            m_ReaderStrategy = new LayoutControlItem(); m_PublisherStrategy = new EmptySpaceItem();
            m_ServerStrategy = new LayoutControlItem(); m_InstanceStrategy = new EmptySpaceItem();
            _GlobalStrategy = new EmptySpaceItem(); recordStrategy = new LabelControl();
            _ProductStrategy = new LayoutControlItem(); m_WatcherStrategy = new SimpleSeparator();
            refStrategy = new ComboBoxEdit(); importerStrategy = new LayoutControlItem(); _ProcStrategy = new CheckEdit { Checked = true };
            _RegConfiguration = new CheckEdit { Checked = true }; _TaskConfiguration = new LayoutControlItem();
            m_ExpressionConfiguration = new LayoutControlItem(); m_ModelConfiguration = new CheckEdit();
            m_SingletonConfiguration = new LayoutControlItem();
            TabPageControl = new XtraTabControl { Dock = DockStyle.Fill };
            TabPage1 = new XtraTabPage(); TabPage2 = new XtraTabPage { Text = "A表" }; TabPage3 = new XtraTabPage { Text = "B表" }; TabPage5 = new XtraTabPage { Text = "比较结果" };
            TextBox1 = new TextEdit(); TextBox2 = new TextEdit(); textBox1 = new TextEdit(); textBox6 = new TextEdit();
            dxErrorProvider1 = new DXErrorProvider(m_AuthenticationStrategy);
            _ImporterStrategy = new CheckEdit { Checked = true };
            _ReponseStrategy = new ColorPickEdit { Color = Color.LightCoral };
            _RecordStrategy = new ColorPickEdit { Color = Color.LightSkyBlue };
            _AwakeStrategy = new SimpleButton();
            _ManagerStrategy = new LayoutControlItem(); _ProcessStrategy = new LayoutControlItem(); m_WrapperStrategy = new LayoutControlItem();
            f_Grid = new GridControl { Dock = DockStyle.Fill };
            f_GridView = new GridView();
            f_Grid.MainView = f_GridView;
            m_ExporterStrategy.MainView = m_PredicateStrategy;
            m_ExporterStrategy.Dock = DockStyle.Fill;
            m_TokenizerStrategy.Dock = DockStyle.Fill;
            _CollectionStrategy.Dock = DockStyle.Fill;
            TabPageControl.TabPages.AddRange(new[] { TabPage1, TabPage2, TabPage3, TabPage5 });
            TabPage2.Controls.Add(m_TokenizerStrategy);
            TabPage3.Controls.Add(_CollectionStrategy);
            TabPage5.Controls.Add(f_Grid);
            refStrategy.Properties.Items.AddRange(new object[] { ETableWho.IsTableA, ETableWho.IsTableB });
            refStrategy.SelectedIndex = 1;
            m_ConsumerStrategy.Properties.Items.Add("选择文件");
            m_ConsumerStrategy.Text = "选择文件";
            itemStrategy.Properties.Items.AddRange(new object[] { EnvModelX.OrderDir });
            m_TagStrategy.AutoSize = false;
            m_TagStrategy.AllowHtmlString = false;

            // 统计 (TabPage1): legend grid of the states and the counts of the last compare
            codeStrategy.Dock = DockStyle.Top;
            codeStrategy.Height = 140;
            codeStrategy.Root = annotationStrategy;
            annotationStrategy.Size = new Size(1000, 140);
            Put(annotationStrategy, m_HelperStrategy, null, 0, 0, 260, 26);
            Put(annotationStrategy, listenerStrategy, null, 260, 0, 260, 26);
            Put(annotationStrategy, _AlgoStrategy, null, 0, 28, 260, 26);
            Put(annotationStrategy, getterStrategy, null, 260, 28, 260, 26);
            Put(annotationStrategy, _AttributeStrategy, null, 0, 56, 260, 26);
            Put(annotationStrategy, _ProcessStrategy, null, 260, 56, 260, 26);
            Put(annotationStrategy, m_WrapperStrategy, _VisitorStrategy, 0, 84, 260, 30);
            Put(annotationStrategy, _ValueStrategy, _StubStrategy, 260, 84, 260, 30);
            foreach (var item in new BaseLayoutItem[] { _MethodStrategy, _ProductStrategy, m_WatcherStrategy, _FilterStrategy, _PrinterStrategy, m_StructStrategy, importerStrategy, m_InstanceStrategy, _GlobalStrategy, _ManagerStrategy, _ContainerStrategy, m_AdvisorStrategy, m_MappingStrategy, _PolicyStrategy, _BaseStrategy, paramsStrategy, m_DefinitionStrategy, m_SchemaStrategy })
            {
                item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                annotationStrategy.Add(item);
            }
            TabPage1.Controls.Add(m_ExporterStrategy);
            TabPage1.Controls.Add(codeStrategy);

            // 页面
            m_PageStrategy.Dock = DockStyle.Fill;
            m_PageStrategy.Root = _IteratorStrategy;
            _IteratorStrategy.GroupBordersVisible = false;
            _IteratorStrategy.Size = new Size(1200, 760);
            Button(serviceStrategy, "打开A表", 0, (s, e) => PublishSingleton(ETableWho.IsTableA));
            Button(_ProccesorStrategy, "打开B表", 1, (s, e) => PublishSingleton(ETableWho.IsTableB));
            Button(identifierStrategy, "保存关键行", 2, (s, e) => ForgotSingleton());
            Button(_ComparatorStrategy, "开始比较", 3, (s, e) => StartStrategy());
            Button(m_SystemStrategy, "比较模式", 4, PrepareStrategy);
            Button(testsStrategy, "拉取成本表", 5, ListStrategy);
            Button(_PoolStrategy, "统计", 6, (s, e) => GetStrategy());
            Button(_FacadeStrategy, "新的比较", 7, NewStrategy);
            Button(_MapperStrategy, "设置", 8, InitStrategy);
            Button(_AwakeStrategy, "数据清理", 9, (s, e) => AwakeStrategy("true"));
            _RequestStrategy.Text = "退出";
            _RequestStrategy.LinkClicked += RemoveStrategy;
            Put(_IteratorStrategy, m_CreatorStrategy, _RequestStrategy, 1110, 0, 90, 30);
            Put(_IteratorStrategy, m_ExpressionConfiguration, descriptorStrategy, 0, 30, 300, 30, "A表关键行");
            Put(_IteratorStrategy, m_SingletonConfiguration, registryStrategy, 300, 30, 300, 30, "B表关键行");
            Put(_IteratorStrategy, _CandidateStrategy, refStrategy, 600, 30, 200, 30, "比较表");
            Put(_IteratorStrategy, stateStrategy, _ProcStrategy, 800, 30, 80, 30);
            Put(_IteratorStrategy, parameterStrategy, _RegConfiguration, 880, 30, 80, 30);
            Put(_IteratorStrategy, _TaskConfiguration, itemStrategy, 1100, 30, 100, 30);
            Put(_IteratorStrategy, _InitializerStrategy, m_ModelConfiguration, 960, 30, 70, 30);
            Put(_IteratorStrategy, objectStrategy, _ImporterStrategy, 1030, 30, 70, 30);
            Put(_IteratorStrategy, _MessageStrategy, m_ConsumerStrategy, 0, 60, 600, 30, "文件");
            Put(_IteratorStrategy, m_DicStrategy, null, 600, 60, 300, 30);
            Put(_IteratorStrategy, m_ReaderStrategy, null, 900, 60, 300, 30);
            Put(_IteratorStrategy, m_ServerStrategy, TabPageControl, 0, 90, 1200, 540);
            Put(_IteratorStrategy, proxyStrategy, m_TagStrategy, 0, 630, 900, 130);
            Put(_IteratorStrategy, callbackStrategy, _ThreadStrategy, 900, 630, 300, 130);
            _ProcStrategy.Text = "A表";
            _RegConfiguration.Text = "B表";
            m_ModelConfiguration.Text = "仅差异";
            _ImporterStrategy.Text = "统计";

            f_GridView.RowCellStyle += EnableStrategy;
            f_GridView.CustomDrawRowIndicator += UpdateStrategy;
            f_GridView.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) PrepareStrategy(s, e); };
            refStrategy.EditValueChanging += DisableStrategy;
            mockStrategy.Multiselect = false;

            Controls.Add(m_PageStrategy);
            ClientSize = new Size(1200, 760);
            Name = "Frm两表对比";
            Load += (s, e) => { ConnectConfiguration(); CreateStrategy(); m_ExporterStrategy.DataSource = EDifDefine.GetItems(typeof(EDifDefine)); };
        }

        private LayoutControlItem Put(LayoutControlGroup group, LayoutControlItem item, Control control, int x, int y, int w, int h, string text = null)
        {
            item.Control = control;
            item.Text = text ?? item.Text;
            item.TextVisible = control == null || text != null;
            item.Location = new Point(x, y);
            item.Size = new Size(w, h);
            group.Add(item);
            return item;
        }

        private void Button(SimpleButton button, string text, int index, EventHandler click)
        {
            button.Text = text;
            button.Click += click;
            Put(_IteratorStrategy, new LayoutControlItem(), button, index * 110, 0, 110, 30);
        }
    }
}
