using DevExpress.Spreadsheet;

/******************************************************************************
* 类名：           Worksheet_Extensions_GetCell
* 文件名：         Worksheet_Extensions_GetCell.cs
* 创建日期：       2020-07-01 9:41:02
* 最后修改时间：   2020-07-01 9:41:02
******************************************************************************/
namespace BestOfficeSDK
{
    //Worksheet.GetCell使用的分析，使用索引值只能有局部元素，不能为空
    //http://www.devexpress.com/Support/Center/Question/Details/Q578650

    public static class Worksheet_Extensions_GetCell
    {
        /// <summary>
        /// 获取CellObj，Cell类型
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nColumnIndex"></param>
        /// <returns></returns>
        public static Cell GetCellObj(this Worksheet curSheet, int nRowIndex, int nColumnIndex)
        {
            //知识点，单元格的获取方法
            Cell cellObj = curSheet[nRowIndex, nColumnIndex];

            // Indexing the sheet returns a cell object even for a blank cell.
            return cellObj;
        }

        /// <summary>
        /// 得到当前选中单元格
        /// </summary>
        /// https://docs.devexpress.com/OfficeFileAPI/DevExpress.Spreadsheet.CellValue
        /// <param name="curSheet"></param>
        /// <returns></returns>
        public static Cell GetCurrentCellObj(this Worksheet curSheet)
        {
            Range area = curSheet.SelectedCell;
            // Only the top-left cell of the selected area is returned.
            return area[0, 0];
        }
    }
}
