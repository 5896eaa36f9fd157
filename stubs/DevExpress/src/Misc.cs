// Stand-in for DevExpress (XtraTab, XtraTreeList, XtraNavBar, XtraRichEdit, XtraSplashScreen, XtraWaitForm): written from the calls the project makes, on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTab
{
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prev, XtraTabPage page) { PrevPage = prev; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prev, XtraTabPage page) { PrevPage = prev; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>TabControl whose SelectedPageChanging can cancel a switch and whose header strip can be hidden.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        DefaultBoolean showHeader = DefaultBoolean.Default; XtraTabPage last;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public DefaultBoolean ShowTabHeader
        {
            get => showHeader;
            set
            {
                showHeader = value;
                bool hide = value == DefaultBoolean.False;
                Appearance = hide ? TabAppearance.FlatButtons : TabAppearance.Normal;
                SizeMode = hide ? TabSizeMode.Fixed : TabSizeMode.Normal;
                ItemSize = hide ? new Size(0, 1) : new Size(58, 18);
            }
        }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            var a = new TabPageChangingEventArgs(last, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, a);
            e.Cancel = a.Cancel;
            base.OnSelecting(e);
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var prev = last; last = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, last));
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (last == null) last = SelectedTabPage; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A tab page; PageVisible false takes it out of its tab control, true puts it back where it was.</summary>
    public class XtraTabPage : TabPage
    {
        XtraTabControl home; int index;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public bool PageVisible
        {
            get => Parent != null || home == null;
            set
            {
                if (value == PageVisible) return;
                // Hiding a page removes it from TabPages, which shifts the index of every later
                // page and SelectedTabPageIndex. DevExpress keeps a hidden page in the collection.
                if (!value) { home = (XtraTabControl)Parent; index = home.TabPages.IndexOf(this); home.TabPages.Remove(this); }
                else { home.TabPages.Insert(Math.Min(index, home.TabPages.Count), this); home = null; }
            }
        }
        public Image Image { get; set; }
    }
}
namespace DevExpress.XtraTab.Buttons { public class CustomHeaderButton { } }

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A row of the tree list.</summary>
    public class TreeListNode
    {
        internal TreeListNode(XtraTreeList.TreeList owner, int index) { TreeList = owner; Id = index; }
        public XtraTreeList.TreeList TreeList { get; }
        /// <summary>
        /// Id is the row's current position in the grid, not a stable key. The rows stay flat, with
        /// no expand or collapse, unlike a DevExpress tree.
        /// </summary>
        public int Id { get; }
        public object GetValue(object column) => TreeList.CellValue(Id, column);
        public string GetDisplayText(object column) { var v = GetValue(column); return v == null || v == DBNull.Value ? "" : v.ToString(); }
        public void SetValue(object column, object value) => TreeList.SetCellValue(Id, column, value);
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class TreeListColumn
    {
        internal DataGridViewColumn Bound;
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get => Bound?.HeaderText; set { if (Bound != null) Bound.HeaderText = value; } }
        public bool Visible { get => Bound?.Visible ?? false; set { if (Bound != null) Bound.Visible = value; } }
        public int VisibleIndex { get => Bound?.DisplayIndex ?? -1; set { if (Bound == null) return; if (value < 0) Bound.Visible = false; else { Bound.Visible = true; Bound.DisplayIndex = Math.Min(value, Bound.DataGridView.Columns.Count - 1); } } }
        public int Width { get => Bound?.Width ?? 0; set { if (Bound != null) Bound.Width = value; } }
        public bool ReadOnly { get => Bound?.ReadOnly ?? false; set { if (Bound != null) Bound.ReadOnly = value; } }
        public int LayerIndex { get; set; }
        /// <summary>
        /// This stub never reads ColumnEdit, and every cell is a plain text box. DevExpress edits
        /// the cell with the given repository item.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        /// <summary>
        /// AllowEdit, ReadOnly and the other OptionsColumn flags are stored but never read in this
        /// stub. DevExpress uses them to lock the column. Set TreeListColumn.ReadOnly instead.
        /// </summary>
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public void BestFit() => Bound?.DataGridView?.AutoResizeColumn(Bound.Index, DataGridViewAutoSizeColumnMode.AllCells);
    }
    public class TreeListColumnCollection : List<TreeListColumn>
    {
        public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
        public TreeListColumn ColumnByFieldName(string fieldName) => this[fieldName];
    }
}

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } }
    public class TreeListOptionsFind { public bool AlwaysVisible { get; set; } }
    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool ShowExpandCollapseItems { get; set; } = true;
        public bool ShowFooterItem { get; set; } = true;
        public bool ShowIncrementalSearchItem { get; set; }
    }
    public class TreeListOptionsSelection { public bool InvertSelection { get; set; } public bool MultiSelect { get; set; } public bool UseIndicatorForSelection { get; set; } }
    public class TreeListOptionsView { public bool AutoWidth { get; set; } = true; public bool EnableAppearanceOddRow { get; set; } public bool EnableAppearanceEvenRow { get; set; } public bool ShowIndicator { get; set; } = true; }
    public class TreeListAppearanceCollection
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    /// <summary>The rows of its DataSource in a DataGridView, one node per row; the first column is indented by tree depth (KeyFieldName/ParentFieldName).</summary>
    public class TreeList : UserControl, ISupportInitialize
    {
        readonly DataGridView dg = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, RowHeadersWidth = 24, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None };
        object dataSource;
        public TreeList()
        {
            Controls.Add(dg);
            dg.DataError += (s, e) => e.ThrowException = false;
            dg.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var c = Columns.FirstOrDefault(x => x.Bound == dg.Columns[e.ColumnIndex]);
                if (c != null && c.AppearanceCell.Options.UseBackColor) e.CellStyle.BackColor = c.AppearanceCell.BackColor;
                if (c != null && c.AppearanceCell.Options.UseForeColor) e.CellStyle.ForeColor = c.AppearanceCell.ForeColor;
                if (OptionsView.EnableAppearanceOddRow && e.RowIndex % 2 == 1 && !Appearance.OddRow.BackColor.IsEmpty) e.CellStyle.BackColor = Appearance.OddRow.BackColor;
                if (e.RowIndex % 2 == 0 && !Appearance.EvenRow.BackColor.IsEmpty) e.CellStyle.BackColor = Appearance.EvenRow.BackColor;
                if (dg.Columns[e.ColumnIndex].DisplayIndex == 0 && !string.IsNullOrEmpty(KeyFieldName) && !string.IsNullOrEmpty(ParentFieldName))
                    e.CellStyle.Padding = new Padding(Depth(e.RowIndex) * 16, 0, 0, 0);
            };
        }
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string TreeViewFieldName { get; set; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                dg.DataSource = null; dg.Columns.Clear(); Columns.Clear();
                var list = value is DataTable t ? t.DefaultView : value is BindingSource bs ? bs.List : value;
                if (list == null) return;
                var props = list is ITypedList tl ? tl.GetItemProperties(null) : ListBindingHelper.GetListItemProperties(list);
                foreach (PropertyDescriptor p in props)
                {
                    var dc = new DataGridViewTextBoxColumn { DataPropertyName = p.Name, Name = p.Name, HeaderText = p.DisplayName };
                    dg.Columns.Add(dc);
                    Columns.Add(new TreeListColumn { FieldName = p.Name, Name = "col" + p.Name, Bound = dc });
                }
                dg.DataSource = list;
                Apply();
            }
        }
        /// <summary>
        /// Options take effect only here, when DataSource is set, GetNodeList runs or EndInit runs.
        /// DevExpress applies an option change at once.
        /// </summary>
        void Apply()
        {
            dg.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            dg.MultiSelect = OptionsSelection.MultiSelect;
            dg.RowHeadersVisible = OptionsView.ShowIndicator;
            dg.AutoSizeColumnsMode = OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }
        int Depth(int row)
        {
            int d = 0; var seen = new HashSet<object>(); var parent = CellValue(row, ParentFieldName);
            while (parent != null && parent != DBNull.Value && seen.Add(parent))
            {
                int i = Enumerable.Range(0, dg.Rows.Count).Where(r => Equals(CellValue(r, KeyFieldName), parent)).DefaultIfEmpty(-1).First();
                if (i < 0) break;
                d++; parent = CellValue(i, ParentFieldName);
            }
            return d;
        }
        internal object CellValue(int row, object column)
        {
            if (row < 0 || row >= dg.Rows.Count) return null;
            var field = column is TreeListColumn c ? c.FieldName : column as string;
            var item = dg.Rows[row].DataBoundItem;
            var p = item == null || field == null ? null : TypeDescriptor.GetProperties(item).Find(field, true);
            return p?.GetValue(item);
        }
        internal void SetCellValue(int row, object column, object value)
        {
            var field = column is TreeListColumn c ? c.FieldName : column as string;
            var item = row >= 0 && row < dg.Rows.Count ? dg.Rows[row].DataBoundItem : null;
            if (item is DataRowView drv) drv.Row[field] = value ?? DBNull.Value;
            else if (item != null) TypeDescriptor.GetProperties(item).Find(field, true)?.SetValue(item, value);
            dg.InvalidateRow(row);
        }
        public List<TreeListNode> GetNodeList() { Apply(); return Enumerable.Range(0, dg.Rows.Count).Select(i => new TreeListNode(this, i)).ToList(); }
        public TreeListNode FocusedNode
        {
            get => dg.CurrentRow == null ? null : new TreeListNode(this, dg.CurrentRow.Index);
            set { if (value == null) dg.ClearSelection(); else if (value.Id < dg.Rows.Count) dg.CurrentCell = dg.Rows[value.Id].Cells.Cast<DataGridViewCell>().FirstOrDefault(x => x.Visible); }
        }
        public void BeginInit() { }
        public void EndInit() => Apply();
    }
}
namespace DevExpress.XtraTreeList.Data { public class TreeListData { } }
namespace DevExpress.XtraTreeList.Localization { public class TreeListLocalizer { } }

namespace DevExpress.XtraNavBar { public class NavBarControl : Panel, ISupportInitialize { public void BeginInit() { } public void EndInit() { } } }

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
namespace DevExpress.XtraRichEdit.API.Native { public class Document { } }
namespace DevExpress.XtraPrinting { public class PrintingSystem { } }

namespace DevExpress.XtraWaitForm
{
    /// <summary>Animated marquee with a caption and a description.</summary>
    public class ProgressPanel : Control
    {
        readonly ProgressBar bar = new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30, Width = 32, Height = 12 };
        string caption = "Please Wait", description = "Loading ...";
        AppearanceObject appearance;
        public ProgressPanel() { Controls.Add(bar); DoubleBuffered = true; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public AppearanceObject Appearance => appearance ?? (appearance = AppearanceObject.For(this));
        public string Caption { get => caption; set { caption = value; Invalidate(); } }
        public string Description { get => description; set { description = value; Invalidate(); } }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); bar.Location = new Point(6, Math.Max(0, (Height - bar.Height) / 2)); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = bar.Right + 8, h = Height / 2;
            using (var f = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, caption ?? "", f, new Rectangle(x, 0, Width - x, h), ForeColor, TextFormatFlags.Bottom | TextFormatFlags.Left);
            TextRenderer.DrawText(e.Graphics, description ?? "", Font, new Rectangle(x, h, Width - x, Height - h), ForeColor, TextFormatFlags.Top | TextFormatFlags.Left);
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>A small form shown while work runs; a SplashScreenManager sets its caption and description.</summary>
    public class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm() { FormBorderStyle = FormBorderStyle.None; ShowInTaskbar = false; StartPosition = FormStartPosition.CenterParent; TopMost = true; }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid); }
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>Shows a wait form over its parent form (modeless, on the calling thread) until CloseWaitForm.</summary>
    public class SplashScreenManager : Component
    {
        readonly Form parent; readonly Type formType; Form form;
        public SplashScreenManager() { }
        public SplashScreenManager(IContainer c) { c?.Add(this); }
        /// <summary>
        /// Both fade flags are ignored. DevExpress runs the wait form on its own thread, but this
        /// stub shows it on the calling thread, so the form repaints only when that thread pumps
        /// messages or calls Refresh.
        /// </summary>
        public SplashScreenManager(Form parent, Type formType, bool useFadeIn, bool useFadeOut) { this.parent = parent; this.formType = formType; }
        public static SplashScreenManager Default { get; private set; }
        public void ShowWaitForm()
        {
            if (form != null && !form.IsDisposed && form.Visible) return;
            form = (Form)Activator.CreateInstance(formType ?? typeof(DefaultWaitForm));
            form.StartPosition = parent != null && parent.Visible ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            if (parent != null && parent.Visible) form.Location = new Point(parent.Left + (parent.Width - form.Width) / 2, parent.Top + (parent.Height - form.Height) / 2);
            if (parent != null && parent.Visible) form.Show(parent); else form.Show();
            form.Refresh();
            Default = this;
        }
        public void SetWaitFormCaption(string caption) { if (form is WaitForm w) w.SetCaption(caption); form?.Refresh(); }
        public void SetWaitFormDescription(string description) { if (form is WaitForm w) w.SetDescription(description); form?.Refresh(); }
        public void CloseWaitForm() { if (form != null && !form.IsDisposed) form.Close(); form = null; if (Default == this) Default = null; }
        protected override void Dispose(bool disposing) { if (disposing) CloseWaitForm(); base.Dispose(disposing); }

        class DefaultWaitForm : WaitForm
        {
            readonly XtraWaitForm.ProgressPanel panel = new XtraWaitForm.ProgressPanel { Dock = DockStyle.Fill };
            public DefaultWaitForm() { ClientSize = new Size(246, 66); Controls.Add(panel); }
            public override void SetCaption(string caption) => panel.Caption = caption;
            public override void SetDescription(string description) => panel.Description = description;
        }
    }
}
