/*
 * Selects one worksheet cell by turning zero-based row and column indexes into an A1-style address
 * and passing that single-cell range to the sheet as its selection.
 */
using System.Collections.Generic;

using DevExpress.Spreadsheet;

namespace BestOfficeSDK
{
    /// <summary>
    /// 选择EXCEL表单单元格
    /// </summary>
    public static class Worksheet_Extensions_Select
    {

        /// <summary>
        /// 选择指定的单元格
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nRowIndex">从0开始的自然行号</param>
        /// <param name="nColumnIndex">从0开始的列序号</param>
        public static void SelectCell(this Worksheet curSheet, int nRowIndex, int nColumnIndex)
        {
            string strColumnNatureNo = NatureNoHelper.GetColumnNatureNo(nColumnIndex); // 列的自然名称
            // Row 4, column 2 gives the address "C5:C5", with the row shifted to one-based.
            var cellRange = curSheet.Range[$"{strColumnNatureNo}{nRowIndex + 1}:{strColumnNatureNo}{nRowIndex + 1}"];
            List<Range> lst = new List<Range>() { cellRange };
            curSheet.SetSelectedRanges(lst);
        }


    }
}
