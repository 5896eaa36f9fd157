/*
 * Writes a list of values across one row, starting at nStartColumnIndex and moving one column
 * right per item, and logs the row, column and value for each write.
 */
using ixnotia.Util;
using DevExpress.Spreadsheet;
using System.Collections.Generic;

/******************************************************************************
* 类名：           Worksheet_Extensions_SetCellList
* 文件名：         Worksheet_Extensions_SetCellList.cs
* 功能包括：       设置列表，Cell列表的读写
* 创建日期：       2020-07-01 8:47:34
* 最后修改时间：   2020-07-01 8:47:34
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_SetCellList
    {
        /// <summary>
        /// 设置指定行的Cell列表
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nStartColumnIndex"></param>
        /// <param name="dataList"></param>
        public static void SetCellList_OneRow(this Worksheet curSheet, int nRowIndex, int nStartColumnIndex, List<object> dataList)
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                int nColumnIndex = nStartColumnIndex + i;
                DebugInfo.WriteYellow(string.Format("{0}:{1}={2}", nRowIndex, nColumnIndex, dataList[i]));

                // Each value goes through the one-argument SetValueEx, so a string such as "012"
                // also gets the "@" format. Start column 3 with three items fills columns 3, 4 and
                // 5.
                curSheet.GetCellObj(nRowIndex, nColumnIndex).SetValueEx(dataList[i]);
            }
        }
    }
}
