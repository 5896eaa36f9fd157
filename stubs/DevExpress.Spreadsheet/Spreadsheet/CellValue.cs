// Stand-in for DevExpress.Spreadsheet.CellValue / CellValueType / DocumentFormat: a typed cell value.
using System;
using System.Globalization;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// Unlike the library's CellValueType, this enum has no Error type, so error cells arrive as
    /// text.
    /// </summary>
    public enum CellValueType { Empty, Boolean, DateTime, Numeric, Text }

    public enum DocumentFormat { Undefined, Xlsx, Xls }

    public class CellValue
    {
        public static readonly CellValue Empty = new CellValue(CellValueType.Empty, null);
        readonly object value;

        CellValue(CellValueType type, object value) { Type = type; this.value = value; }

        public CellValueType Type { get; }
        public bool IsEmpty => Type == CellValueType.Empty;
        public bool IsText => Type == CellValueType.Text;
        public bool IsNumeric => Type == CellValueType.Numeric;
        public bool IsBoolean => Type == CellValueType.Boolean;
        public bool IsDateTime => Type == CellValueType.DateTime;
        public string TextValue => IsText ? (string)value : null;
        public bool BooleanValue => IsBoolean && (bool)value;
        public DateTime DateTimeValue => IsDateTime ? (DateTime)value : DateTime.MinValue;
        public double NumericValue => IsNumeric ? (double)value : IsDateTime ? ((DateTime)value).ToOADate() : 0;

        public static CellValue FromObject(object obj)
        {
            switch (obj)
            {
                case null: case DBNull _: return Empty;
                case CellValue v: return v;
                case string s: return s.Length == 0 ? Empty : new CellValue(CellValueType.Text, s);
                case bool b: return new CellValue(CellValueType.Boolean, b);
                case DateTime d: return new CellValue(CellValueType.DateTime, d);
                case char _: case Guid _: case TimeSpan _: return new CellValue(CellValueType.Text, obj.ToString());
                case IConvertible c: return new CellValue(CellValueType.Numeric, c.ToDouble(CultureInfo.InvariantCulture));
                default: return new CellValue(CellValueType.Text, obj.ToString());
            }
        }

        public object ToObject() => value;

        public override string ToString() => value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
    }
}
