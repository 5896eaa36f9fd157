/*
 * Tells whether a cell has a font color or fill color worth reporting, as used by the cell print
 * routine. Both tests reduce colors to ARGB values before comparing them.
 */
using DevExpress.Spreadsheet;
using System.Drawing;

/******************************************************************************
* 类名：           Cell_Extensions_Color
* 文件名：         Cell_Extensions_Color.cs
* 功能包括：       COLOR
* 创建日期：       2020-07-04 12:01:33
* 最后修改时间：   2020-07-04 12:01:33
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Cell_Extensions_Color
    {
        /// <summary>
        /// 检测是否包含前景色
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static bool HasForeColor(this Cell cell)
        {
            // 判定文本颜色
            // 黑色是 ff000000
            if (cell.Font.Color.ToArgb() != Color.Black.ToArgb() && cell.Font.Color != Color.Empty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 检测是否包含背景色
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        public static bool HasBackColor(this Cell cell)
        {
            // Only the ARGB of Color.Empty means no fill. In HasForeColor a black or empty font
            // color reports false, but here a black fill still counts as a background color.
            if (cell.Fill.BackgroundColor.ToArgb() != Color.Empty.ToArgb())
            {
                return true;
            }

            return false;
        }
    }
}
