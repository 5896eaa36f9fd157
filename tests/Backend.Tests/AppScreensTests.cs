using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using app;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using Xunit;

namespace Backend.Tests
{
    public class AppScreensTests
    {
        [Fact]
        public void RowCompareOpensTheFirstWorkbookOfAFolder()
        {
            // A fresh folder for each run, so the folder dialog points at a directory holding only
            // this one workbook.
            var dir = Path.Combine(Path.GetTempPath(), "rowcmp-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var book = new Workbook();
            book.Worksheets[0].Name = "订单";
            book.Worksheets[0][0, 0].Value = CellValue.FromObject("单号");
            book.SaveDocument(Path.Combine(dir, "orders.xlsx"), DocumentFormat.Xlsx);

            var page = new Frm表内行比较();
            page.Show();
            // the folder dialog gets the folder, the file dialog after it is cancelled
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The list is copied first because setting DialogResult closes the form, which
                    // changes Application.OpenForms while it is being walked.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // The modal form's private owner field tells whether it hosts the folder
                        // dialog or the file dialog.
                        var dialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f);
                        if (dialog is FolderBrowserDialog fb)
                        {
                            typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fb, dir);
                            f.DialogResult = DialogResult.OK;
                        }
                        else f.DialogResult = DialogResult.Cancel;
                    }
                };
                // The timer is started before the click because the click blocks inside the
                // dialogs' modal loops, and the ticks run there.
                timer.Start();
                AppUi.Field<SimpleButton>(page, "btnOpen").PerformClick();
            }
            var sheet = AppUi.Field<SpreadsheetControl>(page, "spreadsheetControl1").ActiveWorksheet;
            Assert.Equal("订单", sheet.Name);
            Assert.Equal("单号", sheet[0, 0].Value.TextValue);
            page.Close();
            Directory.Delete(dir, true);
        }
    }
}
