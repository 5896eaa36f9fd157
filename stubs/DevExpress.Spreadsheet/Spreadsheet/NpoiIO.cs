// Stand-in file I/O for the DevExpress spreadsheet document: reads and writes .xls/.xlsx through NPOI.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;
using NWorkbook = NPOI.SS.UserModel.IWorkbook;
using NPOI.XSSF.UserModel;

namespace DevExpress.Spreadsheet
{
    static class NpoiIO
    {
        internal static void Load(Workbook target, Stream stream)
        {
            NWorkbook wb = WorkbookFactory.Create(stream);
            target.Worksheets.Reset();
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                ISheet src = wb.GetSheetAt(i);
                Worksheet sheet = target.Worksheets.Add(src.SheetName);
                for (int r = src.FirstRowNum; r <= src.LastRowNum; r++)
                {
                    IRow row = src.GetRow(r);
                    if (row == null) continue;
                    foreach (ICell c in row.Cells) Read(wb, c, sheet[c.RowIndex, c.ColumnIndex]);
                }
            }
            target.Worksheets.SetActive(target.Worksheets[Math.Min(wb.ActiveSheetIndex, wb.NumberOfSheets - 1)]);
        }

        static void Read(NWorkbook wb, ICell src, Cell cell)
        {
            // Only the cached result of a formula is read and the formula itself is dropped, while
            // the library keeps formulas. An error result becomes its text, such as "#DIV/0!".
            CellType type = src.CellType == CellType.Formula ? src.CachedFormulaResultType : src.CellType;
            object v = null;
            switch (type)
            {
                case CellType.Numeric:
                    v = DateUtil.IsCellDateFormatted(src) ? (object)DateTime.FromOADate(src.NumericCellValue) : src.NumericCellValue; break;
                case CellType.String: v = src.StringCellValue; break;
                case CellType.Boolean: v = src.BooleanCellValue; break;
                case CellType.Error: v = FormulaError.ForInt(src.ErrorCellValue).String; break;
            }
            ICellStyle style = src.CellStyle;
            cell.NumberFormat = style.GetDataFormatString() ?? "General";
            IFont font = style.GetFont(wb);
            cell.Font.Bold = font.IsBold;
            cell.Font.Size = font.FontHeightInPoints;
            cell.Font.Name = font.FontName;
            cell.Font.Color = font is XSSFFont xf ? ToColor(xf.GetXSSFColor())
                : font.Color == HSSFColor.Automatic.Index || font.Color == 0x7FFF ? Color.Empty : ToColor(((HSSFFont)font).GetHSSFColor((HSSFWorkbook)wb));
            if (HasFill(style)) cell.Fill.BackgroundColor = ToColor(style.FillForegroundColorColor);
            cell.Value = CellValue.FromObject(v);
        }

        /// <summary>A fill written without a pattern type (a bare patternFill, as some writers save the default fill) is no fill.</summary>
        static bool HasFill(ICellStyle style)
        {
            if (style is XSSFCellStyle xs && xs.GetCTFill()?.patternFill?.IsSetPatternType() != true) return false;
            return style.FillPattern != FillPattern.NoFill;
        }

        static Color ToColor(IColor color)
        {
            byte[] rgb = color?.RGB;
            if (rgb == null || rgb.Length < 3) return Color.Empty;
            int o = rgb.Length - 3;
            return Color.FromArgb(rgb[o], rgb[o + 1], rgb[o + 2]);
        }

        internal static byte[] Save(Workbook source, bool xls)
        {
            // Only values, number format, font bold, size, name and color, fill color and column
            // widths are written.
            NWorkbook wb = xls ? (NWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            var styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet sheet in source.Worksheets)
            {
                ISheet dst = wb.CreateSheet(sheet.Name);
                foreach (Cell cell in sheet.cells.Values)
                {
                    if (cell.Value.IsEmpty && IsPlain(cell)) continue;
                    IRow row = dst.GetRow(cell.RowIndex) ?? dst.CreateRow(cell.RowIndex);
                    ICell c = row.CreateCell(cell.ColumnIndex);
                    object v = cell.Value.ToObject();
                    if (v is string s) c.SetCellValue(s);
                    else if (v is double d) c.SetCellValue(d);
                    else if (v is bool b) c.SetCellValue(b);
                    else if (v is DateTime t) c.SetCellValue(t);
                    c.CellStyle = StyleOf(wb, styles, cell, v is DateTime);
                }
                foreach (var w in sheet.columnWidths) dst.SetColumnWidth(w.Key, (int)Math.Min(255 * 256, w.Value * 256));
            }
            int active = source.Worksheets.IndexOf(source.Worksheets.ActiveWorksheet);
            if (active >= 0) wb.SetActiveSheet(active);
            using (var ms = new MemoryStream()) { wb.Write(ms); return ms.ToArray(); }
        }

        static bool IsPlain(Cell c) => c.NumberFormat == "General" && !c.Font.Bold && c.Font.Color.IsEmpty && c.Fill.BackgroundColor.IsEmpty;

        static ICellStyle StyleOf(NWorkbook wb, Dictionary<string, ICellStyle> styles, Cell cell, bool date)
        {
            string format = date && cell.NumberFormat == "General" ? "yyyy-mm-dd hh:mm:ss" : cell.NumberFormat;
            var f = cell.Font;
            string key = $"{format}|{f.Bold}|{f.Size}|{f.Name}|{f.Color.ToArgb()}|{cell.Fill.BackgroundColor.ToArgb()}";
            if (styles.TryGetValue(key, out ICellStyle style)) return style;
            style = wb.CreateCellStyle();
            if (format != "General") style.DataFormat = wb.CreateDataFormat().GetFormat(format);
            IFont font = wb.CreateFont();
            font.IsBold = f.Bold;
            font.FontHeightInPoints = f.Size;
            font.FontName = f.Name;
            if (!f.Color.IsEmpty)
            {
                if (font is XSSFFont xf) xf.SetColor(new XSSFColor(new[] { f.Color.R, f.Color.G, f.Color.B }));
                else font.Color = PaletteIndex((HSSFWorkbook)wb, f.Color);
            }
            style.SetFont(font);
            Color back = cell.Fill.BackgroundColor;
            if (!back.IsEmpty)
            {
                if (style is XSSFCellStyle xs) xs.SetFillForegroundColor(new XSSFColor(new[] { back.R, back.G, back.B }));
                else style.FillForegroundColor = PaletteIndex((HSSFWorkbook)wb, back);
                style.FillPattern = FillPattern.SolidForeground;
            }
            return styles[key] = style;
        }

        static short PaletteIndex(HSSFWorkbook wb, Color c)
        {
            HSSFPalette palette = wb.GetCustomPalette();
            return (palette.FindColor(c.R, c.G, c.B) ?? palette.FindSimilarColor(c.R, c.G, c.B)).Indexed;
        }
    }
}
