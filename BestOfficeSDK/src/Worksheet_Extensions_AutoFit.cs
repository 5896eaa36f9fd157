/*
 * Auto-fits the width of every column spanned by the sheet's data range, taking the left and right
 * column indexes, both inclusive, from GetRangeBounds. Row heights are not touched.
 */
using DevExpress.Spreadsheet;

/******************************************************************************
* 类名：           Worksheet_Extensions_AutoFit
* 文件名：         Worksheet_Extensions_AutoFit.cs
* 功能包括：       AutoFit列宽
* 创建日期：       2020-06-13 17:52:13
* 最后修改时间：   2020-06-13 17:52:13
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_AutoFit
    {
        /// <summary>
        /// AutoFit列宽
        /// </summary>
        /// <param name="curSheet"></param>
        public static void AutoFit(this Worksheet curSheet)
        {
            XRangeBounds bounds = curSheet.GetRangeBounds();

            curSheet.Columns.AutoFit(bounds.nStartColumnIndex, bounds.nEndColumnIndex);
        }
    }
}
