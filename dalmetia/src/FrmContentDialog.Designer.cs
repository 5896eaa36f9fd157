namespace dalmetia
{
    partial class FrmContentDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutGroupRoot;
        private DevExpress.XtraEditors.MemoEdit memoInput;
        private DevExpress.XtraLayout.LayoutControlItem itemInput;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraLayout.LayoutControlItem itemOk;
        private DevExpress.XtraLayout.LayoutControlItem itemCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem;

        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.memoInput = new DevExpress.XtraEditors.MemoEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.layoutGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.itemInput = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemOk = new DevExpress.XtraLayout.LayoutControlItem();
            this.itemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoInput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.memoInput);
            this.layoutControl.Controls.Add(this.btnOk);
            this.layoutControl.Controls.Add(this.btnCancel);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutGroupRoot;
            this.layoutControl.Size = new System.Drawing.Size(484, 311);
            this.layoutControl.TabIndex = 0;
            // 
            // memoInput
            // 
            this.memoInput.Location = new System.Drawing.Point(12, 12);
            this.memoInput.Name = "memoInput";
            this.memoInput.Size = new System.Drawing.Size(460, 261);
            this.memoInput.StyleController = this.layoutControl;
            this.memoInput.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(294, 277);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(86, 22);
            this.btnOk.StyleController = this.layoutControl;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(384, 277);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 22);
            this.btnCancel.StyleController = this.layoutControl;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // layoutGroupRoot
            // 
            this.layoutGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutGroupRoot.GroupBordersVisible = false;
            this.layoutGroupRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.itemInput,
            this.itemOk,
            this.itemCancel,
            this.emptySpaceItem});
            this.layoutGroupRoot.Name = "Root";
            this.layoutGroupRoot.Size = new System.Drawing.Size(484, 311);
            this.layoutGroupRoot.TextVisible = false;
            // 
            // itemInput
            // 
            this.itemInput.Control = this.memoInput;
            this.itemInput.Location = new System.Drawing.Point(0, 0);
            this.itemInput.Name = "itemInput";
            this.itemInput.Size = new System.Drawing.Size(464, 265);
            this.itemInput.TextLocation = DevExpress.Utils.Locations.Top;
            this.itemInput.TextSize = new System.Drawing.Size(0, 0);
            this.itemInput.TextVisible = false;
            // 
            // itemOk
            // 
            this.itemOk.Control = this.btnOk;
            this.itemOk.Location = new System.Drawing.Point(282, 265);
            this.itemOk.Name = "itemOk";
            this.itemOk.Size = new System.Drawing.Size(90, 26);
            this.itemOk.TextSize = new System.Drawing.Size(0, 0);
            this.itemOk.TextVisible = false;
            // 
            // itemCancel
            // 
            this.itemCancel.Control = this.btnCancel;
            this.itemCancel.Location = new System.Drawing.Point(372, 265);
            this.itemCancel.Name = "itemCancel";
            this.itemCancel.Size = new System.Drawing.Size(92, 26);
            this.itemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.itemCancel.TextVisible = false;
            // 
            // emptySpaceItem
            // 
            this.emptySpaceItem.AllowHotTrack = false;
            this.emptySpaceItem.Location = new System.Drawing.Point(0, 265);
            this.emptySpaceItem.Name = "emptySpaceItem";
            this.emptySpaceItem.Size = new System.Drawing.Size(282, 26);
            this.emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
            // 
            // FrmContentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 311);
            this.Controls.Add(this.layoutControl);
            this.Name = "FrmContentDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "输入";
            this.Load += new System.EventHandler(this.FrmContentDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoInput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutGroupRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
