/*
 * Writes a range's position to the debug output for inspection. Print writes a green separator,
 * the title, then one line for rows and one for columns, each with its count, zero-based index
 * bounds and display form. Print2 writes only the four raw bound indices, one per yellow line.
 * Neither method changes the range.
 */
using ixnotia.Util;
using DevExpress.Spreadsheet;

/******************************************************************************
* 类名：           Range_Extensions_Print
* 文件名：         Range_Extensions_Print.cs
* 功能包括：       PRINT
* 创建日期：       2020-05-15 17:01:29
* 最后修改时间：   2020-05-15 17:01:29
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Range_Extensions_Print
    {
        public static void Print(this Range range, string strTitle = "打印Range:")
        {
            int nStartRowIndex = range.TopRowIndex;
            // Top and bottom are inclusive bounds, so a single-row range has equal values here and
            // a RowCount of 1.
            int nEndRowIndex = range.BottomRowIndex;
            // Indices are zero-based. The column labels come from NatureNoHelper for display.
            int nStartColIndex = range.LeftColumnIndex;
            int nEndColIndex = range.RightColumnIndex;

            string sStartColumnNatureNo = NatureNoHelper.GetColumnNatureNo(nStartColIndex);
            string sEndColumnNatureNo = NatureNoHelper.GetColumnNatureNo(nEndColIndex);

            DebugInfo.WriteGreen("==================================================");
            // A null title is written as an empty line rather than passed through.
            DebugInfo.Write(strTitle ?? "");

            // Rows are shown both zero-based and one-based. For example, indices 0-4 are shown as
            // 1-5.
            DebugInfo.Write($"行数: {range.RowCount}, 行号范围: [{nStartRowIndex}-{nEndRowIndex}],  自然数范围: [{nStartRowIndex + 1}-{nEndRowIndex + 1}]");
            // Columns use the helper's labels for the display range instead of adding one to each
            // index, unlike the row line above.
            DebugInfo.Write($"列数: {range.ColumnCount}, 列号范围: [{nStartColIndex}-{nEndColIndex}], 自然数范围: [{sStartColumnNatureNo}-{sEndColumnNatureNo}]");
        }

        public static void Print2(this Range range, string strTitle = "打印Range:")
        {
            int nStartRowIndex = range.TopRowIndex;
            int nEndRowIndex = range.BottomRowIndex;
            int nStartColIndex = range.LeftColumnIndex;
            int nEndColIndex = range.RightColumnIndex;

            // Raw zero-based indices, with no display conversion.
            DebugInfo.WriteYellow($"nStartRowIndex: {nStartRowIndex}");
            DebugInfo.WriteYellow($"nEndRowIndex: {nEndRowIndex}");
            DebugInfo.WriteYellow($"nStartColumnIndex: {nStartColIndex}");
            DebugInfo.WriteYellow($"nEndColumnIndex: {nEndColIndex}");
        }
    }
}
