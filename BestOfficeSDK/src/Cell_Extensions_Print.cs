/*
 * Dumps a cell's state to the debug log as labelled lines: a green separator, the title, the value
 * in several forms, the number format and value type, font boldness, the fill and font colors with
 * the HasBackColor and HasForeColor verdicts, and the A1 reference. It only reads the cell and
 * changes nothing.
 */
using ixnotia.Util;
using DevExpress.Spreadsheet;

/******************************************************************************
* 类名：           Cell_Extensions_Print
* 文件名：         Cell_Extensions_Print.cs
* 功能包括：       PRINT
* 创建日期：       2020-06-18 15:48:28
* 最后修改时间：   2020-06-18 15:48:28
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Cell_Extensions_Print
    {
        /// <summary>
        /// 打印Cell
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="strTitle"></param>
        public static void Print(this Cell cell, string strTitle = "打印Cell")
        {
            DebugInfo.WriteGreen("==================================================");
            DebugInfo.Write(strTitle + ":");
            DebugInfo.Write(string.Format("cell.Value---------> {0}", cell.Value));

            DebugInfo.Write("cell.NumberFormat---------> " + cell.NumberFormat);

            DebugInfo.Write("cell.Value.Type.ToString()---------> " + cell.Value.Type.ToString());

            DebugInfo.Write(string.Format("cell.Value==null---------> {0}", cell.Value == null));

            DebugInfo.Write(string.Format("cell.Value.IsText---------> {0}", cell.Value.IsText));
            DebugInfo.Write("cell.Value.ToString()---------> " + cell.Value.ToString());

            DebugInfo.Write(string.Format("cell.Font.Bold---------> {0}", cell.Font.Bold));

            DebugInfo.Write(string.Format("cell.Fill.BackgroundColor---------> {0}", cell.Fill.BackgroundColor));
            // This verdict comes from HasBackColor, so a black fill reads as having a background
            // while the line above shows the raw color.
            string strHasBackColor = cell.HasBackColor() ? "有背景色" : "无背景色";
            DebugInfo.Write("有无背景色---------> " + strHasBackColor);

            DebugInfo.Write(string.Format("cell.Font.Color---------> {0}", cell.Font.Color));
            string strHasForeColor = cell.HasForeColor() ? "有前景色" : "无前景色";
            DebugInfo.Write("有无前景色---------> " + strHasForeColor);

            // GetReferenceA1 gives the cell's address, for example B3 for row index 2 and column
            // index 1.
            DebugInfo.Write("cell.GetReferenceA1()---------> " + cell.GetReferenceA1());
        }
    }
}
