// Stand-in for DevExpress.Spreadsheet.Range / Cell / SpreadsheetFont / Fill / RangeExtensions: cell areas of a Worksheet.
using System;
using System.Drawing;

namespace DevExpress.Spreadsheet
{
    public class Range
    {
        internal Range(Worksheet sheet, int top, int left, int bottom, int right)
        {
            if (top < 0 || left < 0 || bottom < top || right < left) throw new ArgumentOutOfRangeException(nameof(top), "invalid range");
            Worksheet = sheet; TopRowIndex = top; LeftColumnIndex = left; BottomRowIndex = bottom; RightColumnIndex = right;
        }

        public Worksheet Worksheet { get; }
        public int TopRowIndex { get; }
        public int LeftColumnIndex { get; }
        public int BottomRowIndex { get; }
        public int RightColumnIndex { get; }
        public int RowCount => BottomRowIndex - TopRowIndex + 1;
        public int ColumnCount => RightColumnIndex - LeftColumnIndex + 1;

        /// <summary>Cell at a row/column offset inside this range.</summary>
        public Cell this[int rowOffset, int columnOffset] => Worksheet[TopRowIndex + rowOffset, LeftColumnIndex + columnOffset];

        public void Select() => Worksheet.SetSelectedRanges(new[] { this });

        public string GetReferenceA1()
        {
            string a = Name(TopRowIndex, LeftColumnIndex);
            return RowCount == 1 && ColumnCount == 1 ? a : a + ":" + Name(BottomRowIndex, RightColumnIndex);
        }

        internal static string ColumnName(int col)
        {
            string s = "";
            for (col++; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }

        static string Name(int row, int col) => ColumnName(col) + (row + 1);

        /// <summary>Parses "B3" into zero-based (row, column).</summary>
        internal static void Parse(string a1, out int row, out int col)
        {
            int i = 0; col = 0;
            a1 = a1.Trim().Replace("$", "").ToUpperInvariant();
            while (i < a1.Length && char.IsLetter(a1[i])) col = col * 26 + (a1[i++] - 'A' + 1);
            if (i == 0 || !int.TryParse(a1.Substring(i), out row) || row < 1) throw new ArgumentException("invalid cell reference: " + a1);
            row--; col--;
        }

        public override string ToString() => GetReferenceA1();
    }

    public class Cell : Range
    {
        internal Cell(Worksheet sheet, int row, int col) : base(sheet, row, col, row, col) { }

        public int RowIndex => TopRowIndex;
        public int ColumnIndex => LeftColumnIndex;

        CellValue value = CellValue.Empty;
        public CellValue Value
        {
            get => value;
            set { this.value = value ?? CellValue.Empty; Worksheet.OnCellChanged(this); }
        }

        public string NumberFormat { get; set; } = "General";
        /// <summary>
        /// Changes to Font or NumberFormat raise no change event here, so the control shows them
        /// only on its next repaint. The library control shows them at once.
        /// </summary>
        public SpreadsheetFont Font { get; } = new SpreadsheetFont();
        Fill fill;
        public Fill Fill => fill ?? (fill = new Fill(this));
    }

    public class SpreadsheetFont
    {
        public bool Bold { get; set; }
        public Color Color { get; set; } = Color.Empty;
        public double Size { get; set; } = 11;
        public string Name { get; set; } = "Calibri";
    }

    /// <summary>The fill of a cell; a change shows in the control as a value change does.</summary>
    public class Fill
    {
        readonly Cell cell;
        Color backgroundColor = Color.Empty;
        internal Fill(Cell cell) { this.cell = cell; }
        public Color BackgroundColor
        {
            get => backgroundColor;
            set { backgroundColor = value; cell.Worksheet.OnCellChanged(cell); }
        }
    }

    public static class RangeExtensions
    {
        /// <summary>Sets the width of each column of the range to fit its longest text.</summary>
        public static void AutoFitColumns(this Range range) => range.Worksheet.Columns.AutoFit(range.LeftColumnIndex, range.RightColumnIndex);
    }
}
