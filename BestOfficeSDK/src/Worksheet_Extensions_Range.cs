using DevExpress.Spreadsheet;

namespace BestOfficeSDK
{
    /// <summary>
    /// SS 扩展方法 聚焦 范围
    /// </summary>
    public static class Worksheet_Extensions_Range
    {
        /// <summary>
        /// 获取表格的顶行。
        /// 此表中数据之外的空单元格将被忽略。
        /// </summary>
        /// <param name="curSheet"></param>
        /// <returns></returns>
        public static Range GetTopRowRange(this Worksheet curSheet)
        {
            // Only the column span of the data range is used; the row is always 0, the sheet's
            // first row, regardless of where the data starts.
            Range range = curSheet.GetDataRange(); // 此方法，可以避开 格式区域以外的空行空列
            int nLeftColTabInt, nRightColTabInt;
            // FromLTRB()下标是从 0 开始，IndexOf()下标是从 1 开始的，
            int nLeftColTabInt_tmp = range.LeftColumnIndex; //左列位置 数值型 A的下标为 0
            int nRightColTabInt_tmp = range.RightColumnIndex;//右列位置 数值型 B的下标为 1
            nLeftColTabInt = nLeftColTabInt_tmp;
            nRightColTabInt = nRightColTabInt_tmp;

            return curSheet.Range.FromLTRB(left: nLeftColTabInt,top: 0,right: nRightColTabInt, bottom: 0);
        }

        /// <summary>
        /// 通过XY获取一个范围(第二种方式)
        /// 问题： 请提供最后一行位置. 如果范围外，则此方法是莫名停止运行的。
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nStartColumnIndex"></param>
         /// <param name="nStartRowIndex"></param>
        /// <param name="nEndColumnIndex"></param>
        /// <param name="nEndRowIndex"></param>
        /// <returns></returns>
        public static Range GetRangeByXY(this Worksheet curSheet, int nStartColumnIndex, int nEndRowIndex, int nStartRowIndex, int nEndColumnIndex)
        {
            // Parameters are not in LTRB order: the second argument is the end row and the third
            // the start row. Callers must pass them by that order.
            return curSheet.Range.FromLTRB(
                left: nStartColumnIndex, 
                top: nStartRowIndex, 
                right: nEndColumnIndex, 
                bottom: nEndRowIndex);
        }

        /// <summary>
        /// 方式1：通过 XY 获取一个范围.
        /// 问题： 请提供最后一行位置. 如果范围外，则此方法是莫名停止运行的。
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nStartRowIndex"></param>
        /// <param name="nStartColumnIndex"></param>
        /// <param name="nRowCount">共几行</param>
        /// <param name="nColumnCount">共几列</param>
        /// <returns></returns>
        public static Range GetRangeByX_WH(this Worksheet curSheet, int nStartRowIndex, int nStartColumnIndex, int nRowCount, int nColumnCount)
        {
            // Ends are inclusive: a start of 2 with 3 rows ends at row 4.
            int nEndRowIndex = nStartRowIndex + nRowCount - 1;
            int nEndColumnIndex = nStartColumnIndex + nColumnCount - 1;
            return curSheet.Range.FromLTRB(
                left: nStartColumnIndex,
                top: nStartRowIndex,
                right: nEndColumnIndex,
                bottom: nEndRowIndex);
        }

        /// <summary>
        /// 获取当前选中单元格 Range
        /// </summary>
        /// <param name="curSheet"></param>
        /// <returns></returns>
        public static Range GetCurrentCellRangeEx(this Worksheet curSheet)
        {
            return curSheet.SelectedCell;
        }

        /// <summary>
        /// 获取当前选择的第一个范围
        /// </summary>
        /// <param name="curSheet"></param>
        /// <returns></returns>
        public static Range GetSelectedFirstRangeEx(this Worksheet curSheet)
        {
            // Returns the first of the selected ranges in the order GetSelectedRanges gives them.
            return curSheet.GetSelectedRanges()[0];
        }
    }
}
