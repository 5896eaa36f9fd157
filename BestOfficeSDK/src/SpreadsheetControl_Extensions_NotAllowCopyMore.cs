/*
 * Limits how many rows can be copied with Ctrl+C from a spreadsheet control when no license.lic
 * file exists in the current directory. A KeyDown handler sums RowCount over all selected ranges.
 * If the total exceeds nAllowMaxCount, it shows a warning and marks the key as handled.
 */
using ixnotia;
using dalmetia;
using DevExpress.XtraSpreadsheet;
using System.IO;
using System.Linq;
using System.Windows.Forms;

/******************************************************************************
* 类名：           SpreadsheetControl_Extensions_NotAllowCopyMore
* 文件名：         SpreadsheetControl_Extensions_NotAllowCopyMore.cs
* 功能包括：       限制输出的行不能太多
* 创建日期：       2020-06-16 8:51:08
* 最后修改时间：   2020-06-16 8:51:08
******************************************************************************/
namespace BestOfficeSDK
{
    public static class SpreadsheetControl_Extensions_NotAllowCopyMore
    {
        /// <summary>
        /// 不允许一次性复制过多的数据
        /// </summary>
        /// <param name="spreadsheetControl1"></param>
        /// <param name="nAllowMaxCount"></param>
        /// <param name="strPopMsg"></param>
        public static void BindEvent_NotAllowCopyMore(this SpreadsheetControl spreadsheetControl1, int nAllowMaxCount = 10, string strPopMsg = "")
        {
            spreadsheetControl1.KeyDown += (sender, e) =>
            {
                // When strPopMsg passes IsFalse it is replaced with a default warning. Because the
                // lambda captures the parameter, the replacement persists for later key presses.
                if (strPopMsg.IsFalse())
                {
                    strPopMsg = "试用版不具备导出Excel功能，请联系官方获取正版本!";
                }

                // The file is checked on every key press, so adding or removing it takes effect
                // without rebinding.
                if (File.Exists("license.lic").IsTrue())
                {
                    ;
                }
                else
                {
                    if (e.Control && e.KeyCode == Keys.C)
                    {
                        // 复制的行数
                        int nSelectRowNum = spreadsheetControl1.GetSelectedRanges().Select(o => o.RowCount).Sum();

                        // Overlapping ranges are counted twice: ranges of 6 and 5 rows give 11,
                        // which exceeds the default limit of 10.
                        if (nSelectRowNum > nAllowMaxCount)
                        {
                            MsgDialog.Warning(strPopMsg);

                            // 注意，中断事件！！！！
                            e.Handled = true;
                        }
                    }
                }
            };
        }
    }
}
