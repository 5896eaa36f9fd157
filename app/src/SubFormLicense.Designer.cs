using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace app
{
    partial class SubFormLicense
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupLogin = new GroupControl();
            this.lblTitle = new Label();
            this.lblName = new LabelControl();
            this.log_name = new TextEdit();
            this.lblPwd = new LabelControl();
            this.log_pwd = new TextEdit();
            this.btnLogin = new BstBtn();
            this.lblError = new LabelControl();
            this.lblHint = new LabelControl();
            this.groupLogo = new GroupControl();
            this.panelLogo = new PanelControl();
            this.picLogo = new PictureEdit();
            this.lblVersion = new LabelControl();
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.layoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutItemLogo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutItemVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.SuspendLayout();
            // groupLogin
            this.lblTitle.Text = "注册登录";
            this.lblTitle.Location = new Point(20, 30);
            this.lblTitle.Size = new Size(300, 24);
            this.lblName.Text = "授权码";
            this.lblName.Location = new Point(20, 70);
            this.log_name.Location = new Point(90, 66);
            this.log_name.Size = new Size(230, 24);
            this.lblPwd.Text = "密码";
            this.lblPwd.Location = new Point(20, 105);
            this.log_pwd.Location = new Point(90, 101);
            this.log_pwd.Size = new Size(230, 24);
            this.btnLogin.Text = "登录";
            this.btnLogin.Location = new Point(90, 140);
            this.btnLogin.Size = new Size(230, 30);
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            this.lblError.Text = "登录失败";
            this.lblError.ForeColor = Color.Red;
            this.lblError.Location = new Point(90, 180);
            this.lblHint.Text = "";
            this.lblHint.Location = new Point(90, 205);
            this.groupLogin.Text = "登录";
            this.groupLogin.Dock = DockStyle.Fill;
            this.groupLogin.Controls.AddRange(new Control[] { this.lblTitle, this.lblName, this.log_name, this.lblPwd, this.log_pwd, this.btnLogin, this.lblError, this.lblHint });
            // groupLogo
            this.picLogo.Image = new Bitmap(200, 200);
            this.picLogo.Dock = DockStyle.Fill;
            this.panelLogo.Dock = DockStyle.Fill;
            this.panelLogo.Controls.Add(this.picLogo);
            this.groupLogo.Controls.Add(this.panelLogo);
            this.groupLogo.Size = new Size(260, 260);
            // layout: logo and version on the left
            this.lblVersion.Text = System.Windows.Forms.Application.ProductVersion;
            this.layoutControl.Controls.Add(this.groupLogo);
            this.layoutControl.Controls.Add(this.lblVersion);
            this.layoutControl.Root = this.layoutGroup;
            this.layoutControl.Dock = DockStyle.Left;
            this.layoutControl.Size = new Size(280, 400);
            this.layoutItemLogo.Control = this.groupLogo;
            this.layoutItemLogo.TextVisible = false;
            this.layoutItemLogo.Location = new Point(0, 0);
            this.layoutItemLogo.Size = new Size(270, 270);
            this.emptySpaceItem.Location = new Point(0, 270);
            this.emptySpaceItem.Size = new Size(270, 80);
            this.layoutItemVersion.Control = this.lblVersion;
            this.layoutItemVersion.TextVisible = false;
            this.layoutItemVersion.Location = new Point(0, 350);
            this.layoutItemVersion.Size = new Size(270, 24);
            this.layoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutItemLogo, this.emptySpaceItem, this.layoutItemVersion });
            // SubFormLicense
            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.groupLogin);
            this.Controls.Add(this.layoutControl);
            this.Text = "注册登录";
            this.ResumeLayout(false);
        }
    }

    partial class SubFormRunLog
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richEditLog = new DevExpress.XtraRichEdit.RichEditControl();
            this.barManager = new BarManager(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barItemClear = new BarStaticItem();
            this.popupMenuLog = new PopupMenu(this.components);
            this.SuspendLayout();
            this.barManager.Form = this;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Items.Add(this.barItemClear);
            this.barItemClear.Caption = "清空";
            this.popupMenuLog.Manager = this.barManager;
            this.richEditLog.Dock = DockStyle.Fill;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.richEditLog);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Text = "运行日志";
            this.ResumeLayout(false);
        }

        private void InitReg()
        {
            this.popupMenuLog.LinksPersistInfo.Add(new LinkPersistInfo(this.barItemClear));
            this.barItemClear.ItemClick += new ItemClickEventHandler(this.NewReg);
            this.richEditLog.MouseUp += new MouseEventHandler(this.ListReg);
        }
    }
}
