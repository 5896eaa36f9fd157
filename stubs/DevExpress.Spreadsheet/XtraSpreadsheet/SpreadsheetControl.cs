// Stand-in for DevExpress.XtraSpreadsheet.SpreadsheetControl: the active sheet in a DataGridView, sheet tabs below.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;

namespace DevExpress.XtraSpreadsheet
{
    public class ActiveSheetChangedEventArgs : EventArgs
    {
        public ActiveSheetChangedEventArgs(string oldActiveSheetName, string newActiveSheetName)
        { OldActiveSheetName = oldActiveSheetName; NewActiveSheetName = newActiveSheetName; }
        public string OldActiveSheetName { get; }
        public string NewActiveSheetName { get; }
    }

    public delegate void ActiveSheetChangedEventHandler(object sender, ActiveSheetChangedEventArgs e);

    public class ClipboardDataPastedEventArgs : EventArgs
    {
        public ClipboardDataPastedEventArgs(Range range) { Range = range; }
        public Range Range { get; }
    }

    public delegate void ClipboardDataPastedEventHandler(object sender, ClipboardDataPastedEventArgs e);

    public class SpreadsheetControl : UserControl, ISupportInitialize
    {
        /// <summary>
        /// The grid shows the data range plus one row and one column, and at least 100 rows by 26
        /// columns. The library control shows the whole sheet.
        /// </summary>
        const int MinRows = 100, MinColumns = 26;
        readonly DataGridView grid;
        readonly ToolStrip tabs;
        readonly Workbook document = new Workbook();
        Font boldFont;
        bool syncing;

        public event ActiveSheetChangedEventHandler ActiveSheetChanged;
        public event ClipboardDataPastedEventHandler ClipboardDataPasted;

        public SpreadsheetControl()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable, RowHeadersWidth = 56,
            };
            tabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden };
            Controls.Add(grid);
            Controls.Add(tabs);
            grid.CellValueNeeded += (s, e) => e.Value = Sheet.GetCellValue(e.ColumnIndex, e.RowIndex).ToString();
            grid.CellValuePushed += (s, e) => Push(Sheet[e.RowIndex, e.ColumnIndex], e.Value as string);
            grid.CellFormatting += FormatCell;
            grid.RowPostPaint += (s, e) => TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                grid.Font, new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height), grid.ForeColor);
            grid.SelectionChanged += (s, e) => { if (!syncing && grid.Focused) TakeSelection(); };
            grid.HandleCreated += (s, e) => grid.BeginInvoke((Action)ShowSelection);
            grid.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled) ClipboardKeys(e); };
            grid.KeyUp += (s, e) => OnKeyUp(e);
            grid.DragEnter += (s, e) => OnDragEnter(e);
            grid.DragOver += (s, e) => OnDragOver(e);
            grid.DragDrop += (s, e) => OnDragDrop(e);
            document.SheetsChanged += () => Ui(ShowSheet);
            document.SelectionChanged += sheet => Ui(() => { if (sheet == Sheet) ShowSelection(); });
            document.CellChanged += cell => Ui(() => ShowCell(cell));
            document.ActiveSheetChanged += (o, n) => Ui(() => { ShowSheet(); ActiveSheetChanged?.Invoke(this, new ActiveSheetChangedEventArgs(o, n)); });
            ShowSheet();
        }

        public IWorkbook Document => document;
        public Worksheet ActiveWorksheet => document.Worksheets.ActiveWorksheet;
        /// <summary>True once a file was loaded or a new document created.</summary>
        public bool HasDocument => document.Opened;
        Worksheet Sheet => document.Worksheets.ActiveWorksheet;

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set { base.AllowDrop = value; if (grid != null) grid.AllowDrop = value; }
        }

        public void LoadDocument(string fileName) => document.LoadDocument(fileName);
        public void LoadDocument(string fileName, DocumentFormat format) => document.LoadDocument(fileName, format);
        /// <summary>Saves to the file the document was loaded from.</summary>
        public void SaveDocument() { grid.EndEdit(); document.SaveDocument(); }
        public void SaveDocument(string fileName) { grid.EndEdit(); document.SaveDocument(fileName); }
        public void SaveDocument(string fileName, DocumentFormat format) { grid.EndEdit(); document.SaveDocument(fileName, format); }
        public void CreateNewDocument() => document.CreateNewDocument();
        public IList<Range> GetSelectedRanges() => Sheet.GetSelectedRanges();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        void Ui(Action action)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(action); else action();
        }

        void ShowSheet()
        {
            syncing = true;
            tabs.Items.Clear();
            foreach (Worksheet ws in document.Worksheets)
            {
                var tab = new ToolStripButton(ws.Name) { Checked = ws == Sheet };
                tab.Click += (s, e) => document.Worksheets.ActiveWorksheet = ws;
                tabs.Items.Add(tab);
            }
            Range data = Sheet.GetDataRange();
            grid.RowCount = 0;
            grid.ColumnCount = Math.Max(MinColumns, data.RightColumnIndex + 2);
            foreach (DataGridViewColumn col in grid.Columns)
            {
                col.HeaderText = Range.ColumnName(col.Index);
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = Sheet.columnWidths.TryGetValue(col.Index, out double w) ? (int)(w * 7 + 5) : 72;
            }
            grid.RowCount = Math.Max(MinRows, data.BottomRowIndex + 2);
            syncing = false;
            ShowSelection();
        }

        void ShowCell(Cell cell)
        {
            if (cell.Worksheet != Sheet) return;
            if (cell.ColumnIndex >= grid.ColumnCount) { ShowSheet(); return; }
            if (cell.RowIndex >= grid.RowCount) grid.RowCount = cell.RowIndex + MinRows;
            grid.InvalidateCell(cell.ColumnIndex, cell.RowIndex);
        }

        void ShowSelection()
        {
            syncing = true;
            Range active = Sheet.SelectedCell;
            if (active.TopRowIndex < grid.RowCount && active.LeftColumnIndex < grid.ColumnCount)
                grid.CurrentCell = grid[active.LeftColumnIndex, active.TopRowIndex];
            grid.ClearSelection();
            foreach (Range r in Sheet.GetSelectedRanges())
                for (int row = r.TopRowIndex; row <= Math.Min(r.BottomRowIndex, grid.RowCount - 1); row++)
                    for (int col = r.LeftColumnIndex; col <= Math.Min(r.RightColumnIndex, grid.ColumnCount - 1); col++)
                        grid[col, row].Selected = true;
            syncing = false;
        }

        void TakeSelection()
        {
            var cells = grid.SelectedCells.Cast<DataGridViewCell>().ToList();
            var ranges = new List<Range>();
            if (cells.Count > 0)
                ranges.Add(Sheet.Range.FromLTRB(cells.Min(c => c.ColumnIndex), cells.Min(c => c.RowIndex), cells.Max(c => c.ColumnIndex), cells.Max(c => c.RowIndex)));
            DataGridViewCell current = grid.CurrentCell;
            Sheet.SetSelectionFromView(ranges, current?.RowIndex ?? 0, current?.ColumnIndex ?? 0);
        }

        static void Push(Cell cell, string text)
        {
            text = text ?? "";
            // Typed text becomes only a number or text. A leading "=" is kept as text, while the
            // library control enters a formula.
            if (cell.NumberFormat != "@" && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double d))
                cell.Value = CellValue.FromObject(d);
            else
                cell.Value = CellValue.FromObject(text);
        }

        void FormatCell(object sender, DataGridViewCellFormattingEventArgs e)
        {
            Cell cell = Sheet.Find(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            if (!cell.Fill.BackgroundColor.IsEmpty) e.CellStyle.BackColor = cell.Fill.BackgroundColor;
            if (!cell.Font.Color.IsEmpty) e.CellStyle.ForeColor = cell.Font.Color;
            if (cell.Font.Bold) e.CellStyle.Font = boldFont ?? (boldFont = new Font(grid.Font, FontStyle.Bold));
        }

        void ClipboardKeys(KeyEventArgs e)
        {
            if (!e.Control) return;
            if (e.KeyCode == Keys.C)
            {
                // Copy puts only the shown text of the first selected range on the clipboard,
                // without formats.
                Range r = Sheet.GetSelectedRanges()[0];
                var lines = Enumerable.Range(r.TopRowIndex, r.RowCount).Select(row => string.Join("\t",
                    Enumerable.Range(r.LeftColumnIndex, r.ColumnCount).Select(col => Sheet.GetCellValue(col, row).ToString())));
                Clipboard.SetText(string.Join("\r\n", lines));
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.V && Clipboard.ContainsText())
            {
                string[] lines = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
                Range at = Sheet.SelectedCell;
                int width = 1;
                for (int i = 0; i < lines.Length; i++)
                {
                    string[] values = lines[i].TrimEnd('\r').Split('\t');
                    width = Math.Max(width, values.Length);
                    for (int j = 0; j < values.Length; j++) Push(Sheet[at.TopRowIndex + i, at.LeftColumnIndex + j], values[j]);
                }
                e.Handled = true;
                ClipboardDataPasted?.Invoke(this, new ClipboardDataPastedEventArgs(Sheet.Range.FromLTRB(at.LeftColumnIndex, at.TopRowIndex, at.LeftColumnIndex + width - 1, at.TopRowIndex + lines.Length - 1)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) boldFont?.Dispose();
            base.Dispose(disposing);
        }
    }
}
