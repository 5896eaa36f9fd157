/*
 * Auto-fits column widths to the sheet's data range through RangeExtensions.AutoFitColumns, after
 * first making that range the current selection.
 */
using DevExpress.Spreadsheet;

/******************************************************************************
* 类名：           Worksheet_Extensions_AutoFitColumns
* 文件名：         Worksheet_Extensions_AutoFitColumns.cs
* 功能包括：       按数据区域自动调整列宽
* 创建日期：       2020-07-02 17:14:35
* 最后修改时间：   2020-07-02 17:14:35
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_AutoFitColumns
    {
        /// <summary>
        /// 选中数据区域并自动调整列宽
        /// </summary>
        /// <param name="curSheet"></param>
        public static void AutoFitColumnsEx(this Worksheet curSheet)
        {
            Range range = curSheet.GetDataRange();
            // Selecting changes the sheet's selection as a side effect. The new selection remains
            // after the call and affects later reads of SelectedCell or the selected ranges.
            range.Select();

            // https://docs.devexpress.com/OfficeFileAPI/DevExpress.Spreadsheet.RangeExtensions.AutoFitColumns(DevExpress.Spreadsheet.Range)
            // https://docs.devexpress.com/officefileapi/14928/spreadsheet-document-api/examples/formatting/how-to-adjust-the-cell-column-width-based-on-the-cell-content
            RangeExtensions.AutoFitColumns(range);
        }
    }
}
