/*
 * Copies the sheet's current data range into a new XRangeBounds that holds inclusive start and end
 * row and column indexes plus the row and column counts. AutoFit and IsEmptySheet call it, and the
 * row and column list readers take this type as input.
 */
using DevExpress.Spreadsheet;
using System;

/******************************************************************************
* 类名：           Worksheet_Extensions_GetBounds
* 文件名：         Worksheet_Extensions_GetBounds.cs
* 功能包括：       坐标类 - 边界 - 可能比Range.cs要好用
* 创建日期：       2020-07-03 9:49:09
* 最后修改时间：   2020-07-03 9:49:09
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_GetBounds
    {
        /// <summary>
        /// 获取坐标对象XRangeBounds类，从当前表中
        /// </summary>
        /// <param name="curSheet"></param>
        /// <returns></returns>
        public static XRangeBounds GetRangeBounds(this Worksheet curSheet)
        {
            Range range = curSheet.GetDataRange();

            int nStartRowIndex = range.TopRowIndex;
            int nEndRowIndex = range.BottomRowIndex;

            int nStartColumnIndex = range.LeftColumnIndex;
            int nEndColumnIndex = range.RightColumnIndex;

            XRangeBounds o = new XRangeBounds();
            o.nStartRowIndex = nStartRowIndex;
            o.nEndRowIndex = nEndRowIndex;

            o.nStartColumnIndex = nStartColumnIndex;
            o.nEndColumnIndex = nEndColumnIndex;

            // The counts match the indexes: a data range B2:D5 gives rows 1 to 4 with RowCount 4,
            // and columns 1 to 3 with ColumnCount 3.
            o.nRowCount = range.RowCount;
            o.nColumnCount = range.ColumnCount;

            return o;
        }
    }
}
