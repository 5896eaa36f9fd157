/*
 * Adds a Ctrl+S handler to a SpreadsheetControl that saves the document in place and reports the
 * outcome in a message box. Calling it twice attaches two handlers, so each key press then saves
 * twice.
 */
using System;
using System.Windows.Forms;

using ixnotia.Util;

using dalmetia;

using DevExpress.XtraSpreadsheet;

namespace BestOfficeSDK
{
    public static class SpreadsheetControl_Extensions_Save
    {
        public static void BindEvent_Ctrl_S_Save(this SpreadsheetControl spreadsheetControl1)
        {
            spreadsheetControl1.KeyDown += (object sender, System.Windows.Forms.KeyEventArgs e) =>
            {
                //判断是否是CTRL+S按下
                if (e.Control && e.KeyCode == Keys.S)
                {
                    // Marks the key as handled so the control does not process Ctrl+S itself as
                    // well.
                    e.Handled = true;
                    try
                    {
                        spreadsheetControl1.SaveDocument();
                        MsgDialog.Information("保存成功.", "提示", null);
                    }
                    catch (Exception exception)
                    {
                        // Any save exception, such as the file being held open elsewhere, is shown
                        // as a warning and logged instead of leaving the key handler.
                        MsgDialog.Warning("保存失败，请检查原EXCEL文件是否打开状态中!", "提示", null);
                        DebugInfo.TracePrint(exception);
                    }
                }
            };
        }
    }
}
