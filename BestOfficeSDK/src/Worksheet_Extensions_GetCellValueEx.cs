/*
 * Wraps Worksheet.GetCellValue so callers pass the row first, and adds string and object forms of
 * the result.
 */
using DevExpress.Spreadsheet;

namespace BestOfficeSDK
{
    /// <summary>
    /// 获取单元格的值，直接获取字符串
    /// </summary>
    public static class Worksheet_Extensions_GetCellValueEx
    {
        public static CellValue GetCellValueEx(this Worksheet curSheet,int nRowIndex, int nColumnIndex)
        {
            // The underlying call takes the column first, so the two indexes are swapped here.
            return curSheet.GetCellValue(nColumnIndex, nRowIndex);
        }

        public static string GetCellValueStringEx(this Worksheet curSheet, int nRowIndex, int nColumnIndex)
        {
            return curSheet.GetCellValueEx(nRowIndex, nColumnIndex).ToString();
        }

        public static object GetCellValueObjectEx(this Worksheet curSheet, int nRowIndex, int nColumnIndex)
        {
            return curSheet.GetCellValueEx(nRowIndex, nColumnIndex).ToObject();
        }
    }
}
