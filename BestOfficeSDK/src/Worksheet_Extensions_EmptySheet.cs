/*
 * Reports a sheet as empty when its data range is exactly the single cell A1 and that cell's
 * string value passes IsFalse.
 */
using DevExpress.Spreadsheet;

/******************************************************************************
* 类名：           Worksheet_Extensions_EmptySheet
* 文件名：         Worksheet_Extensions_EmptySheet.cs
* 功能包括：       有东西的空表，算是空表
* 创建日期：       2020-05-14 17:39:44
* 最后修改时间：   2020-05-14 17:39:44
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_EmptySheet
    {
        /// <summary>
        /// 有东西的空表，算是空表
        /// </summary>
        /// <param name="curSheet"></param>
        /// <returns></returns>
        public static bool IsEmptySheet(this Worksheet curSheet)
        {
            XRangeBounds bounds = curSheet.GetRangeBounds();

            // Any data range spanning more than one cell returns false without reading a value.
            if (bounds.nRowCount == 1 && bounds.nColumnCount == 1)
            {
                // A one-cell data range elsewhere, say at B2, returns false even if that cell is
                // blank.
                if (bounds.nStartRowIndex == 0 && bounds.nStartColumnIndex == 0)
                {
                    string strVal = curSheet.GetCellValueStringEx(0, 0);

                    if (strVal.IsFalse())
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
