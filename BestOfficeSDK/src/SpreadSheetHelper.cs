/*
 * Reads one column of an Excel file into a list of trimmed cell strings. The file is loaded into a
 * new SpreadsheetControl, and its active worksheet is walked from row 0 to the last used row. The
 * walk starts at row 1 instead when bHasHead is set.
 */
using ixnotia.Util;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraSpreadsheet;

namespace BestOfficeSDK
{
    public class SpreadSheetHelper
    {
        /// <summary>
        /// 获取所有 一列数据
        /// </summary>
        /// <param name="nColId"></param>
        /// <param name="bHasHead"></param>
        /// <returns></returns>
        public static List<string> GetOneColumns(string strXlsFile, int nColId, bool bHasHead = false)
        {
            List<string> lstAllCols = new List<string>();
            try
            {
                // A missing file, or a load or read failure, returns null.
                if (File.Exists(strXlsFile).IsFalse())
                {
                    DebugInfo.WriteRed("文件不存在: " + strXlsFile);
                    return null;
                }

                SpreadsheetControl sc = new SpreadsheetControl();
                sc.LoadDocument(strXlsFile);

                IWorkbook book = sc.Document;
                Worksheet sheet = sc.ActiveWorksheet;

                // bHasHead skips row 0, treating it as the heading.
                int nStartIndex = bHasHead.IsTrue() ? 1 : 0;
                // The loop bound is inclusive, so the last used row is read too.
                for (int i = nStartIndex; i <= sheet.Rows.LastUsedIndex; i++)
                {
                    var strFieldName = sheet.Cells[i, nColId].Value.ToString().Trim();
                    DebugInfo.WriteYellow($"{i} strFieldName: {strFieldName}");
                    lstAllCols.Add(strFieldName);
                }
            }
            catch (Exception E)
            {
                // Any exception gives null rather than a partial list, so callers must tell null
                // apart from an empty result.
                DebugInfo.TracePrint(E);
                return null;
            }

            return lstAllCols;
        }
    }
}
