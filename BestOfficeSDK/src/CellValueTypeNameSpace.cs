/*
 * Holds five string constants, each equal to its own name, for the cell value kinds Boolean,
 * DateTime, Empty, Numeric and Text. Comparisons against them use ordinary string equality, so
 * they are case-sensitive.
 */
using ixnotia;
using DevExpress.Spreadsheet;
using System;

/******************************************************************************
* 功能包括：       定义自己
* 创建日期：       2020-07-04 12:18:12
* 最后修改时间：   2020-07-04 12:18:12
******************************************************************************/
namespace BestOfficeSDK
{
    /// <summary>
    /// 仿自DevExpress.Spreadsheet.Xlsx.WorkbookStrictReader
    /// 
    /// CellValueType.cs中的，改为字符顾虑
    /// </summary>
    public class CellValueTypeNameSpace
    {
        public const string Boolean = "Boolean";

        public const string DateTime = "DateTime";

        public const string Empty = "Empty";

        public const string Numeric = "Numeric";

        public const string Text = "Text";
    }
}
