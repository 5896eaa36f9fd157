/*
 * Finds the number format that appears most often in one column across a band of rows. Each
 * sampled cell's NumberFormat is tallied in a NameCounter, the tallies are printed, and the format
 * string with the highest count is returned.
 */
using ixnotia.Util;
using DevExpress.Spreadsheet;
using System.Collections.Generic;
using System.Linq;

/******************************************************************************
* 类名：           ColumnNumberFormatParser
* 文件名：         ColumnNumberFormatParser.cs
* 创建日期：       2021-03-10 9:34:46
* 最后修改时间：   2021-03-10 9:34:46
******************************************************************************/
namespace BestOfficeSDK
{
    /// <summary>
    /// 列数字格式统计
    /// </summary>
    public class ColumnNumberFormatParser
    {
        /// <summary>
        /// 列number格式
        /// </summary>
        /// <param name="curSheet">要检测的sheet</param>
        /// <param name="nColumnIndex">要检测的列索引</param>
        /// <param name="nStartRowIndex">要检测的行起始索引，一般是检测的数据部分起始索引</param>
        /// <param name="nEndRowIndex">要检测的行结束索引，一般是检测的数据部分结束索引</param>
        /// <param name="nMaxCheck">最多检查的行数</param>
        /// <returns></returns>
        public static string ParseColumnNumberFormat(Worksheet curSheet, int nColumnIndex, int nStartRowIndex, int nEndRowIndex, int nMaxCheck = 50)
        {
            NameCounter vCounter = new NameCounter();

            for (int nRowIndex = nStartRowIndex; nRowIndex <= nEndRowIndex; nRowIndex++)
            {
                // The offset test uses >, so with start row 5 and nMaxCheck 50, rows 5 through 55
                // are read, which is 51 rows.
                if (nRowIndex - nStartRowIndex > nMaxCheck)
                {
                    break;
                }
                Cell cellObj = curSheet[nRowIndex, nColumnIndex];
                vCounter.Add(cellObj.NumberFormat);
            }

            // After printing, the tallies are sorted by count in descending order and the top key
            // is taken. With no tallies, FirstOrDefault yields a default pair whose Key is null.
            // Equal counts keep the counter's own order, because OrderByDescending is stable.
            vCounter.Print();

            // 统计出现次数最多的那个
            List<KeyValuePair<string, int>> mostNameList = vCounter.DictObj
                .ToList()
                .OrderByDescending(o => o.Value)
                .ToList();

            //  格式是：nameCounter[NAME] = 10
            return mostNameList.FirstOrDefault().Key;
        }
    }
}
