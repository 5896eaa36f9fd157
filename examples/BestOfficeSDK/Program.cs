/*
 * Reads the active sheet of a workbook through BestOfficeSDK's sheet extensions and prints a
 * sample. FindHeadIndex gives a zero-based row, or a negative value when there is no header. That
 * one index picks both the row the column names come from and the row where the data starts.
 */
using System;
using System.IO;
using BestOfficeSDK;
using DevExpress.Spreadsheet;

// Opens the .xlsx/.xls given on the command line, prints the detected header row, the column names and the
// first data rows, and saves a copy next to it.
static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: BestOfficeSDK-example <file.xlsx|file.xls> [rows=5]");
            return 1;
        }
        // A non-number here makes int.Parse throw. A value of 0 or less prints no rows, because
        // the loop's upper limit then falls below first.
        int rows = args.Length > 1 ? int.Parse(args[1]) : 5;
        var book = new Workbook();
        book.LoadDocument(args[0]);
        Worksheet sheet = book.Worksheets.ActiveWorksheet;
        XRangeBounds bounds = sheet.GetRangeBounds();
        int head = HeadRowIndexLocation.FindHeadIndex(sheet);

        Console.WriteLine($"sheet: {sheet.Name}, data: {sheet.GetDataRange().GetReferenceA1()}");
        Console.WriteLine($"header row: {(head < 0 ? "none" : (head + 1).ToString())}");
        foreach (XColumnInfo col in sheet.GetRowDataListWithNatureNo(head < 0 ? -1 : head, bounds))
            Console.WriteLine($"column {col.sColumnShow}");
        // For example, head 2 (printed as header row 3) with rows=5 gives first 3 and prints rows
        // 3 to 7, cut at the last used row.
        int first = head < 0 ? bounds.nStartRowIndex : head + 1;
        for (int r = first; r <= Math.Min(bounds.nEndRowIndex, first + rows - 1); r++)
            Console.WriteLine($"row {r + 1}: " + string.Join(" | ", sheet.GetCellList_OneRow(r, bounds)));

        string copy = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(args[0])),
            Path.GetFileNameWithoutExtension(args[0]) + "_copy" + Path.GetExtension(args[0]));
        book.SaveDocument(copy);
        Console.WriteLine("saved: " + copy);
        return 0;
    }
}
