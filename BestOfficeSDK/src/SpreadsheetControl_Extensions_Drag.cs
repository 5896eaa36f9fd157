/*
 * Turns a spreadsheet control into a file drop target in two forms: one hands callers only the
 * first dropped path, the other hands over every path as a list. Each method sets AllowDrop and
 * attaches two handlers. The DragEnter handler asks actDragIn whether to accept the drop and sets
 * the copy effect only when it returns true. The DragDrop handler passes the paths to actFinish.
 * Handlers are added with +=, so binding the same control twice makes every callback run twice.
 */
using ixnotia;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/******************************************************************************
* 类名：           SpreadsheetControl_Extensions_Drag
* 文件名：         SpreadsheetControl_Extensions_Drag.cs
* 功能包括：       拖放
* 创建日期：       2020-06-28 16:11:59
* 最后修改时间：   2020-06-28 16:11:59
******************************************************************************/
namespace BestOfficeSDK
{
    public static class SpreadsheetControl_Extensions_Drag
    {
        /// <summary>
        /// 拖放文件能力
        /// </summary>
        /// <param name="spreadsheetControl1"></param>
        /// <param name="actDragIn"></param>
        /// <param name="actFinish"></param>
        public static void BindEvent_DragFile(this SpreadsheetControl spreadsheetControl1,
            Func<string, bool> actDragIn,
            Action<string> actFinish)
        {
            spreadsheetControl1.AllowDrop = true;

            spreadsheetControl1.DragEnter += (sender, e) =>
            {
                if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return;
                }

                // Only the first entry of the dropped array is used; if three files are dropped
                // together, actDragIn sees just the first path.
                string strFilePath = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();

                // 调用者判定后，返回true时允许拖入
                bool bResult = actDragIn(strFilePath);

                if (bResult.IsTrue())
                {
                    // When actDragIn returns false, Effect is not set by this handler, so no copy
                    // effect is offered from here.
                    e.Effect = DragDropEffects.Copy;
                }
            };

            spreadsheetControl1.DragDrop += (sender, e) =>
            {
                if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return;
                }

                // actDragIn is not asked again at drop time; the first path goes straight to
                // actFinish.
                string strFilePath = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();

                actFinish(strFilePath);
            };
        }


        /// <summary>
        /// 拖放文件能力(支持多文件拖入添加)
        /// </summary>
        /// <param name="spreadsheetControl1"></param>
        /// <param name="actDragIn"></param>
        /// <param name="actFinish"></param>
        public static void BindEvent_DragFileList(this SpreadsheetControl spreadsheetControl1,
            Func<List<string>, bool> actDragIn,
            Action<List<string>> actFinish)
        {
            spreadsheetControl1.AllowDrop = true;

            spreadsheetControl1.DragEnter += (sender, e) =>
            {
                //拓展支持多文件导入
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // Here the data is cast directly to string[] and passed whole, so actDragIn
                    // decides once for the entire set of files.
                    string[] strFilePaths = (string[])e.Data.GetData(DataFormats.FileDrop);

                    // 调用者判定后，返回true时允许拖入
                    bool bResult = actDragIn(strFilePaths.ToList());

                    if (bResult.IsTrue())
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            };

            spreadsheetControl1.DragDrop += (sender, e) =>
            {
                //拓展支持多文件导入

                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] strFilePaths = (string[])e.Data.GetData(DataFormats.FileDrop);

                    actFinish(strFilePaths.ToList());
                }
            };
        }
    }
}
