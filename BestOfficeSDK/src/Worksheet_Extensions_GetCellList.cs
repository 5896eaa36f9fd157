/*
 * Reads cell values from a sheet as plain object lists in three ways: along a row between bounds,
 * at chosen columns of a row, or down a column between bounds. Every value comes from
 * GetCellValueObjectEx. A fourth method builds column descriptors for a row, pairing each column
 * index with a title taken from that row or generated when there is no header row. Bounds are
 * inclusive at both ends, and results follow index order.
 */
using ixnotia;
using DevExpress.Spreadsheet;
using System.Collections.Generic;

/******************************************************************************
* 类名：           Worksheet_Extensions_GetCellList
* 文件名：         Worksheet_Extensions_GetCellList.cs
* 功能包括：       获取列表，Cell列表的读写
* 创建日期：       2020-07-01 8:47:34
* 最后修改时间：   2020-07-01 8:47:34
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_GetCellList
    {
        /// <summary>
        /// 获取指定行的Cell列表
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="bounds"></param>
        /// <returns></returns>
        public static List<object> GetCellList_OneRow(this Worksheet curSheet, int nRowIndex, XRangeBounds bounds)
        {
            List<object> dataList = new List<object>();

            // Both column bounds are included, so bounds 2 to 5 yield four values, in column
            // order.
            for (int nColumnIndex = bounds.nStartColumnIndex; nColumnIndex <= bounds.nEndColumnIndex; nColumnIndex++)
            {
                object cellValue = curSheet.GetCellValueObjectEx(nRowIndex, nColumnIndex);
                dataList.Add(cellValue);
            }

            return dataList;
        }


        /// <summary>
        /// 获取指定行指定的几列Cell列表
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="columnIndexList"></param>
        /// <returns></returns>
        public static List<object> GetCellList_OneRowPicker(this Worksheet curSheet, int nRowIndex, List<int> columnIndexList)
        {
            List<object> dataList = new List<object>();

            // Columns are read in list order; a repeated index is read again, and an empty list
            // gives an empty result.
            foreach (int nColumnIndex in columnIndexList)
            {
                object cellValue = curSheet.GetCellValueObjectEx(nRowIndex, nColumnIndex);
                dataList.Add(cellValue);
            }

            return dataList;
        }

        /// <summary>
        /// 获取指定列所有行的Cell列表
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nColumnIndex"></param>
        /// <param name="bounds"></param>
        /// <returns></returns>
        public static List<object> GetColumnDataList(this Worksheet curSheet, int nColumnIndex, XRangeBounds bounds)
        {
            List<object> dataList = new List<object>();

            // Reads rows nStartRowIndex through nEndRowIndex, inclusive, of the given column,
            // whether or not that column lies inside the bounds' column span.
            for (int nRowIndex = bounds.nStartRowIndex; nRowIndex <= bounds.nEndRowIndex; nRowIndex++)
            {
                object cellValue = curSheet.GetCellValueObjectEx(nRowIndex, nColumnIndex);
                dataList.Add(cellValue);
            }

            return dataList;
        }

        /// <summary>
        /// 获取指定行的Cell列表
        /// 展示的是列名（第几列），特有模式
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="bounds"></param>
        /// <returns></returns>
        public static List<XColumnInfo> GetRowDataListWithNatureNo(this Worksheet curSheet, int nRowIndex, XRangeBounds bounds)
        {
            List<XColumnInfo> kvList = new List<XColumnInfo>();

            for (int nColumnIndex = bounds.nStartColumnIndex; nColumnIndex <= bounds.nEndColumnIndex; nColumnIndex++)
            {
                // This row test sits inside the loop but gives the same answer for every column. A
                // row index below -1 matches neither branch, so the method returns an empty list.
                if (nRowIndex >= 0)
                {
                    string sNatureNo = NatureNoHelper.GetColumnNatureNo(nColumnIndex);

                    XColumnInfo o = new XColumnInfo();
                    o.nColumnIndex = nColumnIndex;
                    o.sColumnTitle = curSheet.GetCellValueStringEx(nRowIndex, nColumnIndex);
                    // sColumnShow puts the NatureNoHelper label in brackets before the title, so
                    // columns with the same title still show different text.
                    o.sColumnShow = $"[{sNatureNo}] {o.sColumnTitle}";

                    kvList.Add(o);
                }
                else if (nRowIndex == -1)
                {
                    // 代表没有标题
                    string sNatureNo = NatureNoHelper.GetColumnNatureNo(nColumnIndex);

                    XColumnInfo o = new XColumnInfo();
                    o.nColumnIndex = nColumnIndex;
                    // With no header row the title is built from the column label, so sColumnShow
                    // contains the label twice.
                    o.sColumnTitle = "第" + sNatureNo + "列";
                    o.sColumnShow = $"[{sNatureNo}] {o.sColumnTitle}";

                    kvList.Add(o);
                }
            }

            return kvList;
        }
    }
}
