using System.Windows.Forms;
using DevExpress.XtraBars;

namespace app
{
    partial class FrmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            var ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem3 = new BarButtonItem();
            this.barButtonItem4 = new BarButtonItem();
            this.barButtonItem5 = new BarButtonItem();
            this.barButtonItem6 = new BarButtonItem();
            this.barButtonItem7 = new BarButtonItem();
            this.barButtonItem8 = new BarButtonItem();
            this.barButtonItem9 = new BarButtonItem();
            this.barButtonItem10 = new BarButtonItem();
            this.barButtonItem11 = new BarButtonItem();
            this.barButtonItem12 = new BarButtonItem();
            this.barButtonItem13 = new BarButtonItem();
            this.barCheckItem1 = new BarCheckItem();
            this.barCheckItem2 = new BarCheckItem();
            this.barCheckItem3 = new BarCheckItem();
            this.barCheckItem4 = new BarCheckItem();
            this.barCheckItem5 = new BarCheckItem();
            this.barCheckItem6 = new BarCheckItem();
            this.barCheckItem7 = new BarCheckItem();
            this.m_TipLabel = new BarStaticItem();
            this.m_OrganLabel = new BarStaticItem();
            this.m_TelLabel = new BarStaticItem();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.m_bottomWidget = new dalmetia.BottomWidget();
            this.SuspendLayout();
            // ribbon items
            this.barButtonItem1.Caption = XPageNameSpace.Name_单表处理;
            this.barButtonItem2.Caption = XPageNameSpace.Name_两表对比;
            this.barButtonItem3.Caption = XPageNameSpace.Name_多表合并;
            this.barButtonItem4.Caption = XPageNameSpace.Name_单列分析;
            this.barButtonItem5.Caption = XPageNameSpace.Name_两列对比;
            this.barButtonItem6.Caption = XPageNameSpace.Name_表内行比较;
            this.barButtonItem7.Caption = XPageNameSpace.Name_运费计算;
            this.barButtonItem8.Caption = "单行";
            this.barButtonItem9.Caption = "两行";
            this.barButtonItem10.Caption = "历史";
            this.barButtonItem11.Caption = XPageNameSpace.Name_运行日志;
            this.barButtonItem12.Caption = XPageNameSpace.Name_注册登录;
            this.barButtonItem1.ItemClick += new ItemClickEventHandler(this.m_bbtnOneExcel_ItemClick);
            this.barButtonItem2.ItemClick += new ItemClickEventHandler(this.m_bbtnTwoExcel_ItemClick);
            this.barButtonItem3.ItemClick += new ItemClickEventHandler(this.m_bbtnMoreExcel_ItemClick);
            this.barButtonItem4.ItemClick += new ItemClickEventHandler(this.m_bbtnOneCol_ItemClick);
            this.barButtonItem5.ItemClick += new ItemClickEventHandler(this.m_bbtnTwoCols_ItemClick);
            this.barButtonItem6.ItemClick += new ItemClickEventHandler(this.m_bbtnExcelTXT_ItemClick);
            this.barButtonItem7.ItemClick += new ItemClickEventHandler(this.m_bbtnExcelTXTEx_ItemClick);
            this.barButtonItem8.ItemClick += new ItemClickEventHandler(this.m_bbtnOneRow_ItemClick);
            this.barButtonItem9.ItemClick += new ItemClickEventHandler(this.m_bbtnTwoRows_ItemClick);
            this.barButtonItem10.ItemClick += new ItemClickEventHandler(this.m_bbtnHistory_ItemClick);
            this.barButtonItem11.ItemClick += new ItemClickEventHandler(this.m_bbtnRunLog_ItemClick);
            this.barButtonItem12.ItemClick += new ItemClickEventHandler(this.m_bbtnReg_ItemClick);
            this.m_TipLabel.Caption = "";
            this.m_OrganLabel.Caption = "";
            this.m_TelLabel.Caption = "";
            this.ribbonControl1.Items.AddRange(new BarItem[] {
                this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4, this.barButtonItem5,
                this.barButtonItem6, this.barButtonItem7, this.barButtonItem8, this.barButtonItem9, this.barButtonItem10,
                this.barButtonItem11, this.barButtonItem12, this.barButtonItem13, this.barCheckItem1, this.barCheckItem2,
                this.barCheckItem3, this.barCheckItem4, this.barCheckItem5, this.barCheckItem6, this.barCheckItem7,
                this.m_TipLabel, this.m_OrganLabel, this.m_TelLabel });
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem3);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem4);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem5);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem6);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem7);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem8);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem9);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem10);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem11);
            this.ribbonPageGroup3.ItemLinks.Add(this.barButtonItem12);
            this.ribbonPage1.Text = "首页";
            this.ribbonPageGroup1.Text = "表格处理";
            this.ribbonPageGroup2.Text = "行比较";
            this.ribbonPageGroup3.Text = "系统";
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { this.ribbonPageGroup1, this.ribbonPageGroup2, this.ribbonPageGroup3 });
            this.ribbonControl1.Pages.Add(this.ribbonPage1);
            this.ribbonControl1.StatusBar = ribbonStatusBar1;
            this.ribbonControl1.Dock = DockStyle.Top;
            ribbonStatusBar1.ItemLinks.Add(this.m_TipLabel);
            ribbonStatusBar1.ItemLinks.Add(this.m_OrganLabel);
            ribbonStatusBar1.ItemLinks.Add(this.m_TelLabel);
            ribbonStatusBar1.Ribbon = this.ribbonControl1;
            ribbonStatusBar1.Dock = DockStyle.Bottom;
            // pages
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.m_formSubTabPagePicText = AddPage(XPageNameSpace.Name_单表处理, new Frm单表处理());
            this.m_formSubTabPageVideo = AddPage(XPageNameSpace.Name_两表对比, new Frm两表对比());
            this.m_formOkTabPageVideo = AddPage(XPageNameSpace.Name_多表合并, new Frm多表合并());
            this.m_formOkTabPagePicture = AddPage(XPageNameSpace.Name_单列分析, new Frm单列分析());
            this.m_formSubTabPagePicture = AddPage(XPageNameSpace.Name_两列对比, new Frm两列对比());
            this.m_formOkTabPagePicText = AddPage(XPageNameSpace.Name_表内行比较, new Frm表内行比较());
            this.m_formSubTabPageMedia = AddPage(XPageNameSpace.Name_运费计算, new Frm运费计算());
            this.m_formOkTabPageMedia = AddPage(XPageNameSpace.Name_运行日志, new SubFormRunLog());
            this.m_formSubTabPageAccount = AddPage(XPageNameSpace.Name_注册登录, new SubFormLicense());
            this.m_bottomWidget.Dock = DockStyle.Bottom;
            // FrmMain
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.m_bottomWidget);
            this.Controls.Add(ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ExcelCmpApp";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FrmMain_FormClosed);
            this.ResumeLayout(false);
        }

        private T AddPage<T>(string name, T form) where T : Form
        {
            var page = new DevExpress.XtraTab.XtraTabPage { Name = name, Text = name };
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
            this.xtraTabControl1.TabPages.Add(page);
            form.Show();
            return form;
        }
    }
}
