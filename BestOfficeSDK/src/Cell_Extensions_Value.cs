/*
 * Writes any object into a cell through CellValue.FromObject, then applies the text number format
 * "@" whenever the object is a string beginning with "0", such as "007". The second overload first
 * applies a caller-chosen format, but the leading-zero rule runs after it and wins.
 * Worksheet_Extensions_SetCellList uses the one-argument form for every value it writes.
 */
using ixnotia;
using DevExpress.Spreadsheet;
using System;

/******************************************************************************
* 类名：           Cell_Extensions_Value
* 文件名：         Cell_Extensions_Value.cs
* 功能包括：       采取两种兼容的设置值的方式（最后推荐的是这种）
* 创建日期：       2020-06-12 23:44:08
* 最后修改时间：   2020-06-12 23:44:08
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Cell_Extensions_Value
    {
        /// <summary>
        /// 设置值，采取的是CellValue.FromObject(obj);方案
        /// </summary>
        /// <param name="cellObj"></param>
        /// <param name="obj"></param>
        public static void SetValueEx(this Cell cellObj, object obj)
        {
            cellObj.Value = CellValue.FromObject(obj);

            // A null object is still handed to FromObject; only the format step is skipped.
            if (obj != null)
            {
                if ((obj.GetType() == typeof(string)) && obj.ToString().StartsWith("0"))
                {
                    //知识点：设置成这样的格式，重要
                    cellObj.NumberFormat = "@";
                }
            }
        }

        /// <summary>
        /// 设置值，再设置NumberFormat格式
        /// </summary>
        /// <param name="cellObj"></param>
        /// <param name="obj"></param>
        /// <param name="strNumberFormat"></param>
        public static void SetValueEx(this Cell cellObj, object obj, string strNumberFormat)
        {
            cellObj.Value = CellValue.FromObject(obj);

            if (strNumberFormat.IsTrue())
            {
                cellObj.NumberFormat = strNumberFormat;
            }

            if (obj != null)
            {
                // This runs after the caller's format, so "0123" written with format "0.00" ends
                // up with "@".
                if ((obj.GetType() == typeof(string)) && obj.ToString().StartsWith("0"))
                {
                    //知识点：设置成这样的格式，重要
                    cellObj.NumberFormat = "@";
                }
            }
        }
    }
}
