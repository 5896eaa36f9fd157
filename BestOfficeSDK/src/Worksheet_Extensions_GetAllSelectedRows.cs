/*
 * Collects the row indexes covered by every selected range into one list, logging each range's
 * rows as it goes.
 */
using ixnotia;
using ixnotia.Util;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

/******************************************************************************
* 类名：           Worksheet_Extensions_GetAllSelectedRows
* 文件名：         Worksheet_Extensions_GetAllSelectedRows.cs
* 功能包括：       选中了的所有行
* 创建日期：       2020-08-30 7:21:25
* 最后修改时间：   2020-08-30 7:21:25
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_GetAllSelectedRows
    {
        /// <summary>
        /// 获取选中了的所有行号
        /// </summary>
        /// <param name="curSheet"></param>
        /// <returns></returns>
        public static List<int> GetAllSelectedRows(this Worksheet curSheet)
        {
            List<int> validRows = new List<int>();

            IList<Range> rangeList = curSheet.GetSelectedRanges();

            // 当前选中的Range多个时，逐个区域收集行号
            foreach (var range in rangeList)
            {
                // BottomRowIndex + 1 is passed as the end bound of the Range extension. Rows from
                // overlapping ranges are appended again rather than merged, and if there are no
                // ranges the loop never runs and the list stays empty.
                List<int> list = range.TopRowIndex.Range(range.BottomRowIndex + 1).ToList();

                DebugInfo.WriteYellow("选中的行号集: " + list.JoinByComma());

                validRows.AddRange(list);
            }

            return validRows;
        }
    }
}
