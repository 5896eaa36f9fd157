/*
 * Gathers the Cell objects of one row across the bounds' columns, inclusive, through GetCellObj.
 * Callers get cells whose values and formatting they can read or change, unlike the plain values
 * returned by the object-list readers.
 */
using DevExpress.Spreadsheet;
using System.Collections.Generic;

/******************************************************************************
* 类名：           Worksheet_Extensions_GetCellObjList
* 文件名：         Worksheet_Extensions_GetCellObjList.cs
* 功能包括：       获取列表，Cell列表
* 创建日期：       2020-07-03 9:51:29
* 最后修改时间：   2020-07-03 9:51:29
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_GetCellObjList
    {
        /// <summary>
        /// 获取指定行的Cell列表
        /// 需要的时候才调用
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="bounds"></param>
        /// <returns></returns>
        public static List<Cell> GetCellObjList_OneRow(this Worksheet curSheet, int nRowIndex, XRangeBounds bounds)
        {
            List<Cell> cellList = new List<Cell>();

            for (int nColumnIndex = bounds.nStartColumnIndex; nColumnIndex <= bounds.nEndColumnIndex; nColumnIndex++)
            {
                // Bounds 0 to 3 give four Cell objects, one each for column indexes 0, 1, 2 and 3,
                // in that order.
                Cell cellObj = curSheet.GetCellObj(nRowIndex, nColumnIndex);

                cellList.Add(cellObj);
            }

            return cellList;
        }
    }
}
