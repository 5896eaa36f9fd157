namespace dalmetia
{
    partial class FrmGridColumnConf
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView m_GrvLink;
        private DevExpress.XtraGrid.Columns.GridColumn colField;
        private DevExpress.XtraGrid.Columns.GridColumn colDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn colIsShow;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryIsShow;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryText;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraEditors.SimpleButton btnUp;
        private DevExpress.XtraEditors.SimpleButton btnDown;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem itemGrid;
        private DevExpress.XtraLayout.LayoutControlItem itemUp;
        private DevExpress.XtraLayout.LayoutControlItem itemDown;
        private DevExpress.XtraLayout.LayoutControlItem itemOk;
        private DevExpress.XtraLayout.LayoutControlItem itemCancel;
        private DevExpress.XtraEditors.LabelControl labCount;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceMain;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarButtonItem bbiShowAll;
        private DevExpress.XtraBars.BarButtonItem bbiHideAll;
        private DevExpress.XtraBars.BarButtonItem bbiDeleteRow;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraLayout.LayoutControl layoutControlTop;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupTop;
        private DevExpress.XtraLayout.LayoutControlItem itemCount;
        private DevExpress.XtraLayout.LayoutControlItem itemReset;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.m_GrvLink = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsShow = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryIsShow = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.btnUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.layoutGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemUp = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemDown = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.labCount = new DevExpress.XtraEditors.LabelControl();
            this.emptySpaceMain = new DevExpress.XtraLayout.EmptySpaceItem();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiShowAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHideAll = new DevExpress.XtraBars.BarButtonItem();
            this.bbiDeleteRow = new DevExpress.XtraBars.BarButtonItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.layoutControlTop = new DevExpress.XtraLayout.LayoutControl();
            this.layoutGroupTop = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemReset = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GrvLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryIsShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTop)).BeginInit();
            this.layoutControlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReset)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.m_GrvLink;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryIsShow,
            this.repositoryText});
            this.gridControl.Size = new System.Drawing.Size(496, 326);
            this.gridControl.TabIndex = 0;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.m_GrvLink});
            // 
            // m_GrvLink
            // 
            this.m_GrvLink.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colField,
            this.colDisplay,
            this.colIsShow});
            this.m_GrvLink.GridControl = this.gridControl;
            this.m_GrvLink.IndicatorWidth = 40;
            this.m_GrvLink.Name = "m_GrvLink";
            this.m_GrvLink.OptionsCustomization.AllowFilter = false;
            this.m_GrvLink.OptionsCustomization.AllowSort = false;
            this.m_GrvLink.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.m_GrvLink.OptionsView.ShowGroupPanel = false;
            this.m_GrvLink.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.m_GrvLink_CustomDrawRowIndicator);
            this.m_GrvLink.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.m_GrvLink_InvalidRowException);
            this.m_GrvLink.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.m_GrvLink_ValidateRow);
            this.m_GrvLink.RowCountChanged += new System.EventHandler(this.m_GrvLink_RowCountChanged);
            this.m_GrvLink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_GrvLink_KeyDown);
            this.m_GrvLink.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_GrvLink_MouseUp);
            // 
            // colField
            // 
            this.colField.Caption = "字段名";
            this.colField.ColumnEdit = this.repositoryText;
            this.colField.FieldName = "FieldName";
            this.colField.Name = "colField";
            this.colField.Visible = true;
            this.colField.VisibleIndex = 0;
            this.colField.Width = 200;
            // 
            // colDisplay
            // 
            this.colDisplay.Caption = "显示名称";
            this.colDisplay.ColumnEdit = this.repositoryText;
            this.colDisplay.FieldName = "DisplayName";
            this.colDisplay.Name = "colDisplay";
            this.colDisplay.Visible = true;
            this.colDisplay.VisibleIndex = 1;
            this.colDisplay.Width = 200;
            // 
            // colIsShow
            // 
            this.colIsShow.Caption = "显示";
            this.colIsShow.ColumnEdit = this.repositoryIsShow;
            this.colIsShow.FieldName = "IsShow";
            this.colIsShow.Name = "colIsShow";
            this.colIsShow.Visible = true;
            this.colIsShow.VisibleIndex = 2;
            this.colIsShow.Width = 60;
            // 
            // repositoryIsShow
            // 
            this.repositoryIsShow.AutoHeight = false;
            this.repositoryIsShow.Name = "repositoryIsShow";
            this.repositoryIsShow.QueryCheckStateByValue += new DevExpress.XtraEditors.Controls.QueryCheckStateByValueEventHandler(this.repositoryIsShow_QueryCheckStateByValue);
            this.repositoryIsShow.EditValueChanged += new System.EventHandler(this.repositoryIsShow_EditValueChanged);
            // 
            // repositoryText
            // 
            this.repositoryText.AutoHeight = false;
            this.repositoryText.Name = "repositoryText";
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.gridControl);
            this.layoutControlMain.Controls.Add(this.btnUp);
            this.layoutControlMain.Controls.Add(this.btnDown);
            this.layoutControlMain.Controls.Add(this.btnOk);
            this.layoutControlMain.Controls.Add(this.btnCancel);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 46);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.Root = this.layoutGroupMain;
            this.layoutControlMain.Size = new System.Drawing.Size(520, 376);
            this.layoutControlMain.TabIndex = 0;
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(12, 342);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(76, 22);
            this.btnUp.StyleController = this.layoutControlMain;
            this.btnUp.TabIndex = 1;
            this.btnUp.Text = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(92, 342);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(76, 22);
            this.btnDown.StyleController = this.layoutControlMain;
            this.btnDown.TabIndex = 2;
            this.btnDown.Text = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(332, 342);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 22);
            this.btnOk.StyleController = this.layoutControlMain;
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(422, 342);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 22);
            this.btnCancel.StyleController = this.layoutControlMain;
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // layoutGroupMain
            // 
            this.layoutGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroupMain.GroupBordersVisible = false;
            this.layoutGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemGrid,
            this.itemUp,
            this.itemDown,
            this.emptySpaceMain,
            this.itemOk,
            this.itemCancel});
            this.layoutGroupMain.Name = "Root";
            this.layoutGroupMain.Size = new System.Drawing.Size(520, 376);
            this.layoutGroupMain.TextVisible = false;
            // 
            // itemGrid
            // 
            this.itemGrid.Control = this.gridControl;
            this.itemGrid.Location = new System.Drawing.Point(0, 0);
            this.itemGrid.Name = "itemGrid";
            this.itemGrid.Size = new System.Drawing.Size(500, 330);
            this.itemGrid.TextSize = new System.Drawing.Size(0, 0);
            this.itemGrid.TextVisible = false;
            // 
            // itemUp
            // 
            this.itemUp.Control = this.btnUp;
            this.itemUp.Location = new System.Drawing.Point(0, 330);
            this.itemUp.Name = "itemUp";
            this.itemUp.Size = new System.Drawing.Size(80, 26);
            this.itemUp.TextSize = new System.Drawing.Size(0, 0);
            this.itemUp.TextVisible = false;
            // 
            // itemDown
            // 
            this.itemDown.Control = this.btnDown;
            this.itemDown.Location = new System.Drawing.Point(80, 330);
            this.itemDown.Name = "itemDown";
            this.itemDown.Size = new System.Drawing.Size(80, 26);
            this.itemDown.TextSize = new System.Drawing.Size(0, 0);
            this.itemDown.TextVisible = false;
            // 
            // emptySpaceMain
            // 
            this.emptySpaceMain.AllowHotTrack = false;
            this.emptySpaceMain.Location = new System.Drawing.Point(160, 330);
            this.emptySpaceMain.Name = "emptySpaceMain";
            this.emptySpaceMain.Size = new System.Drawing.Size(160, 26);
            this.emptySpaceMain.TextSize = new System.Drawing.Size(0, 0);
            // 
            // itemOk
            // 
            this.itemOk.Control = this.btnOk;
            this.itemOk.Location = new System.Drawing.Point(320, 330);
            this.itemOk.Name = "itemOk";
            this.itemOk.Size = new System.Drawing.Size(90, 26);
            this.itemOk.TextSize = new System.Drawing.Size(0, 0);
            this.itemOk.TextVisible = false;
            // 
            // itemCancel
            // 
            this.itemCancel.Control = this.btnCancel;
            this.itemCancel.Location = new System.Drawing.Point(410, 330);
            this.itemCancel.Name = "itemCancel";
            this.itemCancel.Size = new System.Drawing.Size(90, 26);
            this.itemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.itemCancel.TextVisible = false;
            // 
            // labCount
            // 
            this.labCount.Location = new System.Drawing.Point(12, 12);
            this.labCount.Name = "labCount";
            this.labCount.Size = new System.Drawing.Size(402, 22);
            this.labCount.StyleController = this.layoutControlTop;
            this.labCount.TabIndex = 0;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(418, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 22);
            this.btnReset.StyleController = this.layoutControlTop;
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "恢复默认";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // popupMenu
            // 
            this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiShowAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHideAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDeleteRow)});
            this.popupMenu.Manager = this.barManager;
            this.popupMenu.Name = "popupMenu";
            // 
            // bbiShowAll
            // 
            this.bbiShowAll.Caption = "全部显示";
            this.bbiShowAll.Id = 0;
            this.bbiShowAll.Name = "bbiShowAll";
            this.bbiShowAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiShowAll_ItemClick);
            // 
            // bbiHideAll
            // 
            this.bbiHideAll.Caption = "全部隐藏";
            this.bbiHideAll.Id = 1;
            this.bbiHideAll.Name = "bbiHideAll";
            this.bbiHideAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiHideAll_ItemClick);
            // 
            // bbiDeleteRow
            // 
            this.bbiDeleteRow.Caption = "删除行";
            this.bbiDeleteRow.Id = 2;
            this.bbiDeleteRow.Name = "bbiDeleteRow";
            this.bbiDeleteRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDeleteRow_ItemClick);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiShowAll,
            this.bbiHideAll,
            this.bbiDeleteRow});
            this.barManager.MaxItemId = 3;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(520, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 422);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(520, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 422);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(520, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 422);
            // 
            // layoutControlTop
            // 
            this.layoutControlTop.Controls.Add(this.labCount);
            this.layoutControlTop.Controls.Add(this.btnReset);
            this.layoutControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControlTop.Location = new System.Drawing.Point(0, 0);
            this.layoutControlTop.Name = "layoutControlTop";
            this.layoutControlTop.Root = this.layoutGroupTop;
            this.layoutControlTop.Size = new System.Drawing.Size(520, 46);
            this.layoutControlTop.TabIndex = 1;
            // 
            // layoutGroupTop
            // 
            this.layoutGroupTop.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroupTop.GroupBordersVisible = false;
            this.layoutGroupTop.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemCount,
            this.itemReset});
            this.layoutGroupTop.Name = "Root";
            this.layoutGroupTop.Size = new System.Drawing.Size(520, 46);
            this.layoutGroupTop.TextVisible = false;
            // 
            // itemCount
            // 
            this.itemCount.Control = this.labCount;
            this.itemCount.Location = new System.Drawing.Point(0, 0);
            this.itemCount.Name = "itemCount";
            this.itemCount.Size = new System.Drawing.Size(406, 26);
            this.itemCount.TextSize = new System.Drawing.Size(0, 0);
            this.itemCount.TextVisible = false;
            // 
            // itemReset
            // 
            this.itemReset.Control = this.btnReset;
            this.itemReset.Location = new System.Drawing.Point(406, 0);
            this.itemReset.Name = "itemReset";
            this.itemReset.Size = new System.Drawing.Size(94, 26);
            this.itemReset.TextSize = new System.Drawing.Size(0, 0);
            this.itemReset.TextVisible = false;
            // 
            // FrmGridColumnConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 422);
            this.Controls.Add(this.layoutControlMain);
            this.Controls.Add(this.layoutControlTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FrmGridColumnConf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "列配置";
            this.Load += new System.EventHandler(this.FormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GrvLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryIsShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlTop)).EndInit();
            this.layoutControlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemReset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
