// Stand-in for DevExpress (DevExpress.XtraGrid and its Columns/Views namespaces): written from the calls the project makes, on a System.Windows.Forms DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Hosts a DataGridView; its MainView (a GridView) decides columns, options and events.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, BackgroundColor = SystemColors.Window, AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoGenerateColumns = false };
        BaseView mainView; object dataSource; ToolTipController toolTip;
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public GridControl() { Controls.Add(Grid); Grid.DataError += (s, e) => e.ThrowException = false; }
        public BaseView MainView { get => mainView; set { mainView = value; if (value != null) value.GridControl = this; } }
        public object DataSource { get => dataSource; set { dataSource = value; mainView?.Bind(); } }
        public string DataMember { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public ToolTipController ToolTipController { get => toolTip; set { toolTip = value; value?.Attach(this, Grid); } }
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() => Grid.SuspendLayout();
        public void EndUpdate() => Grid.ResumeLayout();
        internal Point ToGrid(Point p) => Grid.PointToClient(PointToScreen(p));
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ShowCaption { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowSort { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool FixedWidth { get; set; }
    }

    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; } = SummaryItemType.None;
        public string DisplayFormat { get; set; }
        public string FieldName { get; set; }
    }

    /// <summary>A column of a GridView: FieldName bound, shown when Visible at VisibleIndex.</summary>
    public class GridColumn
    {
        string caption, fieldName = ""; bool visible; int visibleIndex = -1, width = 75, minWidth = 20, maxWidth;
        internal GridView View;
        internal DataGridViewColumn Bound;
        public string Name { get; set; }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; View?.Bind(); } }
        public string Caption { get => caption; set { caption = value; if (Bound != null) Bound.HeaderText = GetCaption(); } }
        public string GetCaption() => string.IsNullOrEmpty(caption) ? fieldName : caption;
        public bool Visible { get => visible; set { if (visible == value) return; visible = value; if (value && visibleIndex < 0) visibleIndex = View?.Columns.Count(c => c.visible && c != this) ?? 0; if (!value) visibleIndex = -1; View?.Bind(); } }
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                if (View != null && value >= 0)
                    foreach (var c in View.Columns.Where(c => c != this && c.visibleIndex >= value).OrderBy(c => c.visibleIndex).ToList()) c.visibleIndex++;
                visibleIndex = value; visible = value >= 0; View?.Bind();
            }
        }
        public int Width { get => Bound?.Width ?? width; set { width = value; if (Bound != null) Bound.Width = Math.Max(value, Bound.MinimumWidth); } }
        public int MinWidth { get => minWidth; set { minWidth = value; if (Bound != null) Bound.MinimumWidth = Math.Max(2, value); } }
        public int MaxWidth { get => maxWidth; set { maxWidth = value; if (Bound != null && value > 0 && Bound.Width > value) Bound.Width = value; } }
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;
        public RepositoryItem ColumnEdit { get; set; }
        public object Tag { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
        public Type ColumnType { get; internal set; } = typeof(object);
        public Views.BandedGrid.GridBand OwnerBand { get; set; }
        public void BestFit() => Bound?.DataGridView?.AutoResizeColumn(Bound.Index, DataGridViewAutoSizeColumnMode.AllCells);
        /// <summary>The summary of the column over the view's rows, formatted with SummaryItem.DisplayFormat.</summary>
        public string SummaryText
        {
            get
            {
                // A Custom summary gives an empty string in this stub, unlike DevExpress, which
                // asks the CustomSummaryCalculate event for the value.
                if (View == null || SummaryItem.SummaryType == SummaryItemType.None || SummaryItem.SummaryType == SummaryItemType.Custom) return "";
                var vals = Enumerable.Range(0, View.RowCount).Select(h => View.GetRowCellValue(h, this)).Where(v => v != null && v != DBNull.Value).ToList();
                object r;
                if (SummaryItem.SummaryType == SummaryItemType.Count) r = vals.Count;
                else
                {
                    var nums = vals.Select(v => decimal.TryParse(v.ToString(), out var d) ? (decimal?)d : null).Where(d => d.HasValue).Select(d => d.Value).ToList();
                    if (nums.Count == 0) return "";
                    switch (SummaryItem.SummaryType)
                    {
                        case SummaryItemType.Sum: r = nums.Sum(); break;
                        case SummaryItemType.Min: r = nums.Min(); break;
                        case SummaryItemType.Max: r = nums.Max(); break;
                        default: r = nums.Average(); break;
                    }
                }
                var f = SummaryItem.DisplayFormat;
                try { return string.IsNullOrEmpty(f) || !f.Contains("{0") ? r.ToString() : string.Format(f, r); } catch (FormatException) { return r.ToString(); }
            }
        }
        public override string ToString() => GetCaption();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView v) { view = v; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public void AddRange(GridColumn[] cols) { foreach (var c in cols) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); item.View = view; view.Bind(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.Bind(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.Bind(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl { get => grid; set { if (grid == value) return; grid = value; if (value != null) { if (value.MainView == null) value.MainView = this; Attach(value); Bind(); } } }
        public object DataSource => grid?.DataSource;
        public virtual int RowCount => 0;
        internal abstract void Attach(GridControl g);
        internal abstract void Bind();
        internal abstract void RaiseRowCountChanged();
        public void BeginInit() { }
        public void EndInit() => Bind();
        /// <summary>
        /// BeginUpdate does nothing in this stub, unlike DevExpress, which holds back repainting
        /// until EndUpdate. Here only EndUpdate acts, by rebinding.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() => Bind();
        /// <summary>
        /// This stub only repaints the DataGridView, unlike DevExpress, where RefreshData reloads
        /// the rows from the data source.
        /// </summary>
        public void RefreshData() => grid?.Grid.Refresh();
    }

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, object row) { ErrorText = errorText; Row = row; }
        public string ErrorText { get; set; }
        public object Row { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn c, object value, string text, int listSourceRowIndex) { Column = c; Value = value; DisplayText = text; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(Graphics g, Rectangle r) { Graphics = g; Cache = new GraphicsCache(g); Bounds = r; }
        public Graphics Graphics { get; }
        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public bool Handled { get; set; }
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
    }
    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; internal set; }
        public Graphics Graphics { get; internal set; }
    }
    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
    }
    public class FooterCellInfoArgs : ObjectInfoArgs { public string DisplayText { get; set; } }
    /// <summary>Default painter: fills the cell and draws its DisplayText.</summary>
    public class ObjectPainter
    {
        public void DrawObject(ObjectInfoArgs info)
        {
            var g = info.Graphics; var r = info.Bounds;
            if (info is IndicatorObjectInfoArgs ii)
            {
                using (var b = new SolidBrush(SystemColors.Control)) g.FillRectangle(b, r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
                TextRenderer.DrawText(g, ii.DisplayText ?? "", ii.Appearance?.Font ?? Control.DefaultFont, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            else if (info is FooterCellInfoArgs fi)
                TextRenderer.DrawText(g, fi.DisplayText ?? "", Control.DefaultFont, r, SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get; set; }
    }
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(Graphics g, Rectangle r, int rowHandle, IndicatorObjectInfoArgs info) : base(g, r) { RowHandle = rowHandle; Info = info; }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public AppearanceObject Appearance => Info.Appearance;
        public ObjectPainter Painter { get; } = new ObjectPainter();
    }
    public class FooterCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal FooterCellCustomDrawEventArgs(Graphics g, Rectangle r, GridColumn c, FooterCellInfoArgs info) : base(g, r) { Column = c; Info = info; }
        public GridColumn Column { get; }
        public FooterCellInfoArgs Info { get; }
        public ObjectPainter Painter { get; } = new ObjectPainter();
    }
    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn c, object value, AppearanceObject a) { RowHandle = rowHandle; Column = c; CellValue = value; Appearance = a; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>
    /// Rows of the data source shown in the GridControl's DataGridView: a row handle is the grid row index.
    /// Raises ValidateRow/InvalidRowException (row validating), RowCellStyle and CustomColumnDisplayText (cell formatting),
    /// CustomDrawRowIndicator (row header), CustomDrawEmptyForeground (no rows), RowClick, RowCountChanged and the key/mouse events.
    /// </summary>
    public class GridView : BaseView
    {
        DataGridView dg; int lastCount = -1; bool binding;
        public GridView() { Columns = new GridColumnCollection(this); }
        public GridView(GridControl g) : this() { GridControl = g; }
        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int IndicatorWidth { get; set; } = -1;
        public string ViewCaption { get; set; }

        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowClickEventHandler RowClick;
        public event EventHandler SelectionChanged;
        public event EventHandler RowCountChanged;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        bool HasNewRow => dg != null && dg.AllowUserToAddRows;
        public override int RowCount => dg == null ? 0 : dg.Rows.Count - (HasNewRow ? 1 : 0);
        public bool IsEditing => dg != null && dg.IsCurrentCellInEditMode;
        public Rectangle ViewRect => dg?.ClientRectangle ?? Rectangle.Empty;
        public GridColumn FocusedColumn
        {
            get => dg?.CurrentCell == null ? null : Columns.FirstOrDefault(c => c.Bound == dg.Columns[dg.CurrentCell.ColumnIndex]);
            set { if (value?.Bound != null && dg.CurrentRow != null) dg.CurrentCell = dg.CurrentRow.Cells[value.Bound.Index]; }
        }
        public int FocusedRowHandle
        {
            get { var r = dg?.CurrentCell?.RowIndex ?? -1; return r < 0 ? GridControl.InvalidRowHandle : dg.Rows[r].IsNewRow ? GridControl.NewItemRowHandle : r; }
            set
            {
                // Negative handles are ignored in this stub, so NewItemRowHandle cannot be focused
                // here, unlike DevExpress, which moves focus to the new item row.
                if (dg == null || value < 0 || value >= RowCount) return;
                var cell = dg.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null) dg.CurrentCell = cell;
                dg.ClearSelection(); dg.Rows[value].Selected = true;
            }
        }
        public int SelectedRowsCount => GetSelectedRows().Length;
        public int[] GetSelectedRows()
        {
            if (dg == null) return new int[0];
            var rows = dg.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Index).OrderBy(i => i).ToArray();
            if (rows.Length == 0 && dg.SelectedCells.Count > 0) rows = dg.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Where(i => i >= 0 && !dg.Rows[i].IsNewRow).Distinct().OrderBy(i => i).ToArray();
            return rows;
        }
        public void UnselectRow(int h) { if (IsRow(h)) { dg.Rows[h].Selected = false; foreach (DataGridViewCell c in dg.Rows[h].Cells) c.Selected = false; } }
        public void SelectAll() => dg?.SelectAll();
        public void ClearSelection() => dg?.ClearSelection();
        bool IsRow(int h) => dg != null && h >= 0 && h < RowCount;

        public object GetRow(int h) => IsRow(h) ? dg.Rows[h].DataBoundItem : null;
        public DataRow GetDataRow(int h) => (GetRow(h) as DataRowView)?.Row;
        public int GetDataSourceRowIndex(int h)
        {
            var item = GetRow(h);
            if (item is DataRowView drv) return drv.Row.Table.Rows.IndexOf(drv.Row);
            return item != null && ListOf(DataSource) is IList list ? list.IndexOf(item) : h;
        }
        static object ListOf(object ds) => ds is DataTable t ? t.DefaultView : ds is DataSet s && s.Tables.Count > 0 ? s.Tables[0].DefaultView : ds is BindingSource bs ? bs.List : ds;
        PropertyDescriptor Prop(object item, string field) => item == null ? null : TypeDescriptor.GetProperties(item).Find(field, true);
        public object GetRowCellValue(int h, GridColumn c) => c == null ? null : GetRowCellValue(h, c.FieldName);
        public object GetRowCellValue(int h, string field)
        {
            var item = GetRow(h);
            var p = Prop(item, field);
            if (p != null) return p.GetValue(item);
            var col = Columns.ColumnByFieldName(field)?.Bound;
            return col != null && IsRow(h) ? dg.Rows[h].Cells[col.Index].Value : null;
        }
        public object GetFocusedRowCellValue(GridColumn c) => GetRowCellValue(FocusedRowHandle, c);
        public object GetFocusedRowCellValue(string field) => GetRowCellValue(FocusedRowHandle, field);
        public void SetRowCellValue(int h, GridColumn c, object value) { if (c != null) SetRowCellValue(h, c.FieldName, value); }
        public void SetRowCellValue(int h, string field, object value)
        {
            var item = GetRow(h);
            if (item is DataRowView drv) drv.Row[field] = value ?? DBNull.Value;
            else Prop(item, field)?.SetValue(item, value);
            if (IsRow(h)) dg.InvalidateRow(h);
        }
        public void DeleteRow(int h)
        {
            var item = GetRow(h);
            if (item is DataRowView drv) drv.Delete();
            else if (item != null && dg.DataSource is IList list) { list.Remove(item); (dg.BindingContext?[dg.DataSource] as CurrencyManager)?.Refresh(); }
            RaiseRowCountChanged();
        }
        public bool PostEditor() => dg == null || dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
        public void CloseEditor() { if (dg != null && dg.IsCurrentCellInEditMode) dg.EndEdit(); }
        /// <summary>Validates the focused row (ValidateRow) and ends its edit; false when it is not valid.</summary>
        public bool UpdateCurrentRow()
        {
            if (dg == null) return true;
            dg.EndEdit();
            var h = dg.CurrentCell?.RowIndex ?? -1;
            if (h < 0 || dg.Rows[h].IsNewRow && !dg.IsCurrentRowDirty) return true;
            if (!CheckRow(h)) return false;
            if (dg.BindingContext != null && dg.DataSource != null) (dg.BindingContext[dg.DataSource] as CurrencyManager)?.EndCurrentEdit();
            return true;
        }
        /// <summary>
        /// This does nothing in this stub, unlike DevExpress, which ungroups all grouped columns.
        /// </summary>
        public void ClearGrouping() { }
        /// <summary>
        /// This does nothing in this stub, unlike DevExpress, which removes the filters set on the
        /// view's columns.
        /// </summary>
        public void ClearColumnsFilter() { }
        public GridHitInfo CalcHitInfo(Point p)
        {
            var hi = new GridHitInfo();
            if (dg == null) return hi;
            var t = dg.HitTest(p.X, p.Y);
            if (t.RowIndex >= 0 && t.RowIndex < RowCount) hi.RowHandle = t.RowIndex;
            if (t.ColumnIndex >= 0) hi.Column = Columns.FirstOrDefault(c => c.Bound == dg.Columns[t.ColumnIndex]);
                        return hi;
        }

        internal override void RaiseRowCountChanged()
        {
            var n = RowCount;
            if (n == lastCount) return;
            lastCount = n;
            RowCountChanged?.Invoke(this, EventArgs.Empty);
        }

        void AutoColumns()
        {
            var list = ListOf(DataSource);
            if (list == null) return;
            PropertyDescriptorCollection props = list is ITypedList tl ? tl.GetItemProperties(null) : ListBindingHelper.GetListItemProperties(list);
            binding = true;
            try
            {
                int i = 0;
                foreach (PropertyDescriptor p in props)
                {
                    if (typeof(IList).IsAssignableFrom(p.PropertyType) && p.PropertyType != typeof(string) && p.PropertyType != typeof(byte[])) continue;
                    Columns.Add(new GridColumn { FieldName = p.Name, Caption = p.DisplayName, VisibleIndex = i++ });
                }
            }
            finally { binding = false; }
        }

        internal override void Attach(GridControl g)
        {
            dg = g.Grid;
            dg.RowValidating += (s, e) => { if (!binding && e.RowIndex < dg.Rows.Count && !(dg.Rows[e.RowIndex].IsNewRow && !dg.IsCurrentRowDirty) && !CheckRow(e.RowIndex)) e.Cancel = true; };
            dg.CellFormatting += OnCellFormatting;
            dg.RowPostPaint += OnRowPostPaint;
            dg.Paint += (s, e) =>
            {
                if (RowCount != 0 || CustomDrawEmptyForeground == null) return;
                int top = dg.ColumnHeadersVisible ? dg.ColumnHeadersHeight : 0;
                CustomDrawEmptyForeground(this, new CustomDrawEventArgs(e.Graphics, new Rectangle(0, top, dg.ClientSize.Width, dg.ClientSize.Height - top)));
            };
            dg.CellMouseClick += (s, e) => { if (e.RowIndex >= 0 && e.RowIndex < RowCount) RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, e.X + dg.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).X, e.Y + dg.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Y, e.Delta), e.RowIndex)); };
            dg.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            dg.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            dg.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            dg.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            dg.SelectionChanged += (s, e) => { if (!binding) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            dg.RowsAdded += (s, e) => { if (!binding) RaiseRowCountChanged(); };
            dg.RowsRemoved += (s, e) => { if (!binding) RaiseRowCountChanged(); };
            dg.DataBindingComplete += (s, e) => RaiseRowCountChanged();
            dg.CellBeginEdit += (s, e) =>
            {
                if (!(Columns.FirstOrDefault(c => c.Bound == dg.Columns[e.ColumnIndex])?.ColumnEdit is RepositoryItemPopupContainerEdit pe)) return;
                e.Cancel = true;
                pe.RaisePopup(this);
                if (pe.PopupControl == null) { if (pe.RaiseQueryCloseUp(this)) pe.RaiseClosed(this); return; }
                var drop = new ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty };
                drop.Items.Add(new ToolStripControlHost(pe.PopupControl) { AutoSize = false, Size = pe.PopupControl.Size });
                drop.Closing += (s2, e2) => e2.Cancel = !pe.RaiseQueryCloseUp(this);
                drop.Closed += (s2, e2) => pe.RaiseClosed(this);
                var cr = dg.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                drop.Show(dg, new Point(cr.Left, cr.Bottom));
            };
            dg.CurrentCellDirtyStateChanged += (s, e) =>
            {
                var c = FocusedColumn;
                if (c?.ColumnEdit is RepositoryItemCheckEdit ce && dg.IsCurrentCellDirty) { ce.RaiseEditValueChanged(this); }
            };
        }

        bool CheckRow(int h)
        {
            var e = new ValidateRowEventArgs(h, dg.Rows[h].DataBoundItem);
            ValidateRow?.Invoke(this, e);
            if (e.Valid) return true;
            var ie = new InvalidRowExceptionEventArgs(e.ErrorText, e.Row);
            InvalidRowException?.Invoke(this, ie);
            if (ie.ExceptionMode == ExceptionMode.Ignore) return true;
            if (ie.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(dg.FindForm(), ie.ErrorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (ie.ExceptionMode == ExceptionMode.ThrowException) throw new Exception(ie.ErrorText);
            return false;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount || e.ColumnIndex < 0) return;
            var col = Columns.FirstOrDefault(c => c.Bound == dg.Columns[e.ColumnIndex]);
            if (col == null) return;
            var value = dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (col.ColumnEdit is RepositoryItemCheckEdit ce)
            {
                e.Value = ce.GetCheckState(this, value) == CheckState.Checked;
                e.FormattingApplied = true;
            }
            else if (CustomColumnDisplayText != null)
            {
                var a = new CustomColumnDisplayTextEventArgs(col, value, Convert.ToString(e.Value), GetDataSourceRowIndex(e.RowIndex));
                CustomColumnDisplayText(this, a);
                e.Value = a.DisplayText; e.FormattingApplied = true;
            }
            if (col.AppearanceCell.Options.UseBackColor) e.CellStyle.BackColor = col.AppearanceCell.BackColor;
            if (col.AppearanceCell.Options.UseForeColor) e.CellStyle.ForeColor = col.AppearanceCell.ForeColor;
            if (OptionsView.EnableAppearanceOddRow && e.RowIndex % 2 == 1 && Appearance.OddRow.Options.UseBackColor && !Appearance.OddRow.BackColor.IsEmpty) e.CellStyle.BackColor = Appearance.OddRow.BackColor;
            if (RowCellStyle == null) return;
            var back = e.CellStyle.BackColor.IsEmpty ? dg.DefaultCellStyle.BackColor : e.CellStyle.BackColor;
            var a2 = new AppearanceObject { BackColor = back, ForeColor = e.CellStyle.ForeColor, Font = e.CellStyle.Font ?? dg.Font };
            a2.Options.UseBackColor = a2.Options.UseForeColor = a2.Options.UseFont = false;
            RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, col, value, a2));
            if (a2.BackColor != back) e.CellStyle.BackColor = a2.BackColor;
            if (a2.ForeColor != e.CellStyle.ForeColor) e.CellStyle.ForeColor = a2.ForeColor;
            if (a2.Font != (e.CellStyle.Font ?? dg.Font)) e.CellStyle.Font = a2.Font;
        }

        void OnRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (!dg.RowHeadersVisible || e.RowIndex >= RowCount) return;
            var r = new Rectangle(e.RowBounds.X, e.RowBounds.Y, dg.RowHeadersWidth, e.RowBounds.Height);
            var info = new IndicatorObjectInfoArgs { Bounds = r, Graphics = e.Graphics, IsRowIndicator = true, Appearance = new AppearanceObject { Font = Appearance.Row.Options.UseFont ? Appearance.Row.Font : dg.Font } };
            var a = new RowIndicatorCustomDrawEventArgs(e.Graphics, r, e.RowIndex, info);
            CustomDrawRowIndicator?.Invoke(this, a);
            if (!a.Handled && info.DisplayText != null) a.Painter.DrawObject(info);
        }

        /// <summary>Rebuilds the DataGridView columns from Columns (or the data source when there are none) and binds the data.</summary>
        internal override void Bind()
        {
            if (dg == null || binding) return;
            binding = true;
            try
            {
                dg.DataSource = null;
                dg.Columns.Clear();
                binding = false;
                if (Columns.Count == 0) AutoColumns();
                binding = true;
                dg.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                foreach (var c in Columns) c.Bound = null;
                foreach (var c in Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex))
                {
                    DataGridViewColumn dc = c.ColumnEdit is RepositoryItemCheckEdit ce
                        ? new DataGridViewCheckBoxColumn { TrueValue = ce.ValueChecked, FalseValue = ce.ValueUnchecked }
                        : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                    dc.DataPropertyName = c.FieldName;
                    dc.Name = c.Name ?? c.FieldName;
                    dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetCaption() : "";
                    dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || c.ColumnEdit?.ReadOnly == true;
                    dc.SortMode = OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                    var w = c.Width;
                    dg.Columns.Add(dc);
                    dc.MinimumWidth = Math.Max(2, c.MinWidth);
                    dc.Width = Math.Max(dc.MinimumWidth, c.MaxWidth > 0 ? Math.Min(w, c.MaxWidth) : w);
                    c.Bound = dc;
                }
                dg.RowHeadersVisible = OptionsView.ShowIndicator;
                if (IndicatorWidth > 0) dg.RowHeadersWidth = Math.Max(4, IndicatorWidth);
                dg.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                dg.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
                dg.AllowUserToAddRows = OptionsView.NewItemRowPosition != NewItemRowPosition.None && !dg.ReadOnly;
                dg.AllowUserToDeleteRows = false;
                dg.MultiSelect = OptionsSelection.MultiSelect;
                if (Appearance.Row.Options.UseFont) dg.DefaultCellStyle.Font = Appearance.Row.Font;
                dg.DataSource = ListOf(DataSource);
            }
            finally { binding = false; }
            RaiseRowCountChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn { }
    public class GridBandColumnCollection : List<BandedGridColumn>
    {
        readonly GridBand band;
        internal GridBandColumnCollection(GridBand b) { band = b; }
        public new void Add(BandedGridColumn c) { base.Add(c); c.OwnerBand = band; }
    }
    public class GridBand
    {
        public GridBand() { Columns = new GridBandColumnCollection(this); }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public string Name { get; set; }
        public GridBandColumnCollection Columns { get; }
    }
    public class GridBandCollection : List<GridBand> { }
    public class BandedGridView : GridView
    {
        /// <summary>
        /// Bands are only stored in this stub and never drawn, unlike DevExpress, which shows band
        /// headers above their columns.
        /// </summary>
        public GridBandCollection Bands { get; } = new GridBandCollection();
    }
}
namespace DevExpress.XtraGrid.Views.Layout { public class LayoutView { } }
namespace DevExpress.XtraGrid.Menu { public class GridViewMenu { } }
namespace DevExpress.XtraGrid.Scroll { public class ScrollInfo { } }
namespace DevExpress.XtraGrid.Views.Grid.Handler { public class GridHandler { } }
