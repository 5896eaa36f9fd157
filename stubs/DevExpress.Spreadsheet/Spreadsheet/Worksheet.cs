// Stand-in for DevExpress.Spreadsheet.Worksheet and its row/column/range/data-binding collections.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DevExpress.Spreadsheet
{
    public class Worksheet
    {
        internal const int MaxRow = 1048575, MaxColumn = 16383;
        internal readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        internal readonly Dictionary<int, double> columnWidths = new Dictionary<int, double>();
        List<Range> selection;
        Range selectedCell, dataRange;
        string name;

        internal Worksheet(Workbook workbook, string name)
        {
            Workbook = workbook; this.name = name;
            Range = new RangeProvider(this);
            Rows = new RowCollection(this);
            Columns = new ColumnCollection(this);
            DataBindings = new WorksheetDataBindingCollection(this);
            selectedCell = this[0, 0];
            selection = new List<Range> { selectedCell };
        }

        public Workbook Workbook { get; }
        public string Name { get => name; set { name = value; Workbook.OnSheetsChanged(); } }
        public int Index => Workbook.Worksheets.IndexOf(this);
        public RangeProvider Range { get; }
        public RowCollection Rows { get; }
        public ColumnCollection Columns { get; }
        public WorksheetDataBindingCollection DataBindings { get; }
        public Range Cells => new Range(this, 0, 0, MaxRow, MaxColumn);

        public Cell this[int rowIndex, int columnIndex]
        {
            get
            {
                if (rowIndex > MaxRow || columnIndex > MaxColumn) throw new ArgumentOutOfRangeException(nameof(rowIndex));
                long key = (long)rowIndex * (MaxColumn + 1) + columnIndex;
                if (!cells.TryGetValue(key, out Cell c)) cells[key] = c = new Cell(this, rowIndex, columnIndex);
                return c;
            }
        }

        public Range this[string reference] => Range[reference];

        internal Cell Find(int rowIndex, int columnIndex) =>
            cells.TryGetValue((long)rowIndex * (MaxColumn + 1) + columnIndex, out Cell c) ? c : null;

        /// <summary>Value of the cell at (column, row), Empty for a cell never written.</summary>
        public CellValue GetCellValue(int columnIndex, int rowIndex) => Find(rowIndex, columnIndex)?.Value ?? CellValue.Empty;

        /// <summary>Smallest range holding every non-empty value; A1 for a sheet without values.</summary>
        public Range GetDataRange() => dataRange ?? (dataRange = FindDataRange());

        Range FindDataRange()
        {
            var used = cells.Values.Where(c => !c.Value.IsEmpty).ToList();
            if (used.Count == 0) return new Range(this, 0, 0, 0, 0);
            return new Range(this, used.Min(c => c.RowIndex), used.Min(c => c.ColumnIndex), used.Max(c => c.RowIndex), used.Max(c => c.ColumnIndex));
        }

        public Range SelectedCell => selectedCell;

        public IList<Range> GetSelectedRanges() => selection.ToList();

        public void SetSelectedRanges(IList<Range> ranges)
        {
            if (ranges == null || ranges.Count == 0) throw new ArgumentException("no range to select");
            selection = ranges.ToList();
            selectedCell = this[ranges[0].TopRowIndex, ranges[0].LeftColumnIndex];
            Workbook.OnSelectionChanged(this);
        }

        internal void SetSelectionFromView(List<Range> ranges, int row, int col)
        {
            if (ranges.Count == 0) ranges.Add(this[row, col]);
            selection = ranges;
            selectedCell = this[row, col];
        }

        internal void OnCellChanged(Cell cell) { dataRange = null; Workbook.OnCellChanged(cell); }
    }

    public class RangeProvider
    {
        readonly Worksheet sheet;
        internal RangeProvider(Worksheet sheet) { this.sheet = sheet; }

        /// <summary>"B3" or "A1:C4".</summary>
        public Range this[string reference]
        {
            get
            {
                string[] parts = reference.Split(':');
                Range.Parse(parts[0], out int r1, out int c1);
                int r2 = r1, c2 = c1;
                if (parts.Length > 1) Range.Parse(parts[1], out r2, out c2);
                return FromLTRB(Math.Min(c1, c2), Math.Min(r1, r2), Math.Max(c1, c2), Math.Max(r1, r2));
            }
        }

        public Range FromLTRB(int left, int top, int right, int bottom) =>
            left == right && top == bottom ? sheet[top, left] : new Range(sheet, top, left, bottom, right);
    }

    public class RowCollection
    {
        readonly Worksheet sheet;
        internal RowCollection(Worksheet sheet) { this.sheet = sheet; }

        public int LastUsedIndex => sheet.GetDataRange().BottomRowIndex;
    }

    public class ColumnCollection
    {
        readonly Worksheet sheet;
        internal ColumnCollection(Worksheet sheet) { this.sheet = sheet; }

        /// <summary>Width (in characters) of each column from first to last fitted to its longest text.</summary>
        public void AutoFit(int first, int last)
        {
            for (int c = first; c <= last; c++)
            {
                // Widths are estimated from character counts, where a wide character counts two.
                // The library measures the text with its font instead.
                int len = sheet.cells.Values.Where(x => x.ColumnIndex == c)
                    .Select(x => x.Value.ToString().Sum(ch => ch > 0x2E80 ? 2 : 1)).DefaultIfEmpty(0).Max();
                sheet.columnWidths[c] = Math.Max(len + 2, 8.43);
            }
            sheet.Workbook.OnSheetsChanged();
        }
    }

    public class ExternalDataSourceOptions
    {
        public bool ImportHeaders { get; set; }
    }

    /// <summary>Binding a table copies its values into the sheet; Clear empties what was bound.</summary>
    public class WorksheetDataBindingCollection
    {
        readonly Worksheet sheet;
        readonly List<Range> bound = new List<Range>();
        internal WorksheetDataBindingCollection(Worksheet sheet) { this.sheet = sheet; }

        public int Count => bound.Count;

        public Range BindToDataSource(object dataSource, int rowIndex, int columnIndex, ExternalDataSourceOptions options)
        {
            // Only a DataTable or DataView is accepted, and its values are copied once. The
            // library also binds lists and keeps the sheet and the source in step.
            DataTable table = dataSource as DataTable ?? (dataSource as DataView)?.ToTable()
                ?? throw new ArgumentException("only a DataTable or DataView can be bound", nameof(dataSource));
            int r = rowIndex;
            if (options?.ImportHeaders == true)
            {
                for (int c = 0; c < table.Columns.Count; c++) sheet[r, columnIndex + c].Value = CellValue.FromObject(table.Columns[c].ColumnName);
                r++;
            }
            foreach (DataRow row in table.Rows)
            {
                for (int c = 0; c < table.Columns.Count; c++) sheet[r, columnIndex + c].Value = CellValue.FromObject(row[c]);
                r++;
            }
            var range = new Range(sheet, rowIndex, columnIndex, Math.Max(rowIndex, r - 1), columnIndex + Math.Max(0, table.Columns.Count - 1));
            bound.Add(range);
            return range;
        }

        public void Clear()
        {
            foreach (var range in bound)
                foreach (var cell in sheet.cells.Values.Where(x => x.RowIndex >= range.TopRowIndex && x.RowIndex <= range.BottomRowIndex
                    && x.ColumnIndex >= range.LeftColumnIndex && x.ColumnIndex <= range.RightColumnIndex).ToList())
                    cell.Value = CellValue.Empty;
            bound.Clear();
        }
    }
}
