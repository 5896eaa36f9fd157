using DevExpress.Spreadsheet;

/******************************************************************************
* 类名：           Worksheet_Extensions_BindDataSource
* 文件名：         Worksheet_Extensions_BindDataSource.cs
* 功能包括：       方便使用
* 创建日期：       2020-05-15 16:35:01
* 最后修改时间：   2020-05-15 16:35:01
******************************************************************************/
namespace BestOfficeSDK
{
    public static class Worksheet_Extensions_BindDataSource
    {
        /// <summary>
        /// 绑定数据源 To SheetObj
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="dataTable"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nColumnIndex"></param>
        /// <param name="bImportHead"></param>
        public static void BindDataSourceSafeEx(this Worksheet curSheet,
            System.Data.DataTable dataTable, int nRowIndex, int nColumnIndex, bool bImportHead = true)
        {
            //先清除再绑定
            curSheet.DataBindings.Clear();

            // https://docs.devexpress.com/OfficeFileAPI/DevExpress.Spreadsheet.WorksheetDataBindingCollection
            ExternalDataSourceOptions o = new ExternalDataSourceOptions();

            // 把导入的列的title导入进去
            o.ImportHeaders = bImportHead;

            // Every earlier binding on the sheet is cleared before this one, so only this table
            // stays bound.
            curSheet.DataBindings.BindToDataSource(dataTable, nRowIndex, nColumnIndex, o);
        }

        /// <summary>
        /// 绑定数据源 To SheetObj
        /// </summary>
        /// <param name="curSheet"></param>
        /// <param name="dataTable"></param>
        /// <param name="nRowIndex"></param>
        /// <param name="nColumnIndex"></param>
        /// <param name="bImportHead"></param>
        public static void BindDataSourceEx(this Worksheet curSheet,
            System.Data.DataTable dataTable, int nRowIndex, int nColumnIndex, bool bImportHead = true)
        {
            // Existing bindings are kept. Use BindDataSourceSafeEx to start clean.
            ExternalDataSourceOptions o = new ExternalDataSourceOptions();

            // 把导入的列的title导入进去
            o.ImportHeaders = bImportHead;

            curSheet.DataBindings.BindToDataSource(dataTable, nRowIndex, nColumnIndex, o);
        }

        /// <summary>
        /// 清空已经绑定的数据源
        /// </summary>
        /// <param name="curSheet"></param>
        public static void ClearBindDataSources(this Worksheet curSheet)
        {
            // Removes all data bindings on the sheet, not just one.
            curSheet.DataBindings.Clear();
        }
    }
}
