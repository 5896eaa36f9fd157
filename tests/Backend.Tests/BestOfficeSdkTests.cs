/*
 * Tests BestOfficeSDK extension methods on DevExpress Workbook, Worksheet and SpreadsheetControl
 * objects. Xlsx writes real .xlsx inputs with NPOI, so the SDK reads files it did not produce
 * itself, including bold header rows on a solid fill and per-column number formats. Each path it
 * creates goes into files, and Dispose deletes them after the test. Control tests use the Sheet
 * subclass to send key presses straight to the control. They wrap each press in ClosingDialogs,
 * which closes any modal message box a key handler opens and returns the text the box showed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BestOfficeSDK;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Backend.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test and disposes it afterwards, so files holds only
    /// that test's paths.
    /// </summary>
    public class BestOfficeSdkTests : IDisposable
    {
        readonly List<string> files = new List<string>();

        /// <summary>
        /// File.Delete does nothing for a path that no longer exists, so paths a test has already
        /// removed do no harm here.
        /// </summary>
        public void Dispose() => files.ForEach(File.Delete);

        /// <summary>Writes rows to a new .xlsx; rows listed in <paramref name="headRows"/> get bold text on a yellow fill.</summary>
        string Xlsx(object[][] rows, int[] headRows = null, string[] formats = null)
        {
            var wb = new XSSFWorkbook();
            ISheet sheet = wb.CreateSheet("S1");
            // A solid fill is needed for the foreground colour to show. This styling is what
            // header detection and HasBackColor see.
            ICellStyle head = wb.CreateCellStyle();
            IFont bold = wb.CreateFont();
            bold.IsBold = true;
            head.SetFont(bold);
            head.FillForegroundColor = IndexedColors.Yellow.Index;
            head.FillPattern = FillPattern.SolidForeground;
            // Caches one style per format string, so each distinct format creates a single style
            // and not one per cell.
            var styles = new Dictionary<string, ICellStyle>();
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    object v = rows[r][c];
                    // A null entry leaves the cell uncreated, so rows can be ragged or have gaps.
                    if (v == null) continue;
                    NPOI.SS.UserModel.ICell cell = row.CreateCell(c);
                    // Every non-string value is written as a double, which is why the reads below
                    // expect 8.0 and not 8.
                    if (v is string s) cell.SetCellValue(s); else cell.SetCellValue(Convert.ToDouble(v));
                    // Header styling takes precedence, so header cells never get a column format.
                    // When formats is given, it needs an entry for every column index used.
                    if (headRows?.Contains(r) == true) cell.CellStyle = head;
                    else if (formats?[c] != null)
                    {
                        if (!styles.TryGetValue(formats[c], out ICellStyle st))
                        {
                            styles[formats[c]] = st = wb.CreateCellStyle();
                            st.DataFormat = wb.CreateDataFormat().GetFormat(formats[c]);
                        }
                        cell.CellStyle = st;
                    }
                }
            }
            string path = Path.Combine(Path.GetTempPath(), "bos_" + Guid.NewGuid().ToString("N") + ".xlsx");
            files.Add(path);
            using (var fs = File.Create(path)) wb.Write(fs);
            return path;
        }

        static Worksheet Load(string path)
        {
            var book = new Workbook();
            // The Workbook is not disposed; callers keep only the active sheet it returns.
            book.LoadDocument(path);
            return book.Worksheets.ActiveWorksheet;
        }

        class Sheet : SpreadsheetControl
        {
            /// <summary>
            /// OnKeyDown is protected, so this calls it directly without focus or a message loop.
            /// The returned Handled flag shows whether a handler bound by the SDK took the key.
            /// </summary>
            public bool Press(Keys keys) { var e = new KeyEventArgs(keys); OnKeyDown(e); return e.Handled; }
        }

        /// <summary>Runs the action, closing every modal dialog it opens; returns the texts those dialogs showed.</summary>
        static List<string> ClosingDialogs(Action action)
        {
            var seen = new List<string>();
            // A WinForms timer ticks on the UI thread. While action is blocked in a modal dialog,
            // that dialog's message loop keeps ticks running, so this can close the dialog and let
            // action return. If no dialog opens, the list stays empty.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        seen.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return seen;
        }

        /// <summary>
        /// Header row plus three data rows; column D holds 9.5, 8 and 12.25, and column C holds
        /// whole numbers.
        /// </summary>
        static readonly object[][] Goods =
        {
            new object[] { "序号", "名称", "数量", "金额" },
            new object[] { 1, "苹果", 3, 9.5 },
            new object[] { 2, "梨", 4, 8 },
            new object[] { 3, "桃", 5, 12.25 },
        };

        [Fact]
        public void SetValueExKeepsLeadingZeroTextAndGivenFormat()
        {
            Worksheet sheet = new Workbook().Worksheets[0];
            // The digit string keeps its leading zeros because the cell gets the text format "@"
            // (checked below).
            sheet.GetCellObj(0, 0).SetValueEx("007");
            sheet.GetCellObj(0, 1).SetValueEx(7);
            sheet.GetCellObj(0, 2).SetValueEx(1.5, "0.00");
            // A digit string given "0.00" is still expected to end up as text "@"; the explicit
            // format applies to real numbers such as 1.5.
            sheet.GetCellObj(0, 3).SetValueEx("0123", "0.00");
            sheet.GetCellObj(0, 4).SetValueEx(2, "");
            // Writes along row 1 starting at column 1: "01" to B2 and "x" to C2. The expectations
            // show only the digit string gets "@"; "x" stays General.
            sheet.SetCellList_OneRow(1, 1, new List<object> { "01", "x" });

            Assert.True(sheet.GetCellValueEx(0, 0).IsText);
            Assert.Equal("007", sheet.GetCellValueStringEx(0, 0));
            Assert.Equal("@", sheet[0, 0].NumberFormat);
            Assert.Equal(7.0, sheet.GetCellValueObjectEx(0, 1));
            Assert.Equal("General", sheet[0, 1].NumberFormat);
            Assert.Equal("0.00", sheet[0, 2].NumberFormat);
            Assert.Equal("@", sheet[0, 3].NumberFormat);
            Assert.Equal("General", sheet[0, 4].NumberFormat);
            Assert.Equal("@", sheet[1, 1].NumberFormat);
            Assert.Equal("General", sheet[1, 2].NumberFormat);
            Assert.Equal("x", sheet.GetCellValueStringEx(1, 2));
        }

        [Fact]
        public void FindHeadIndexPicksHeaderBelowTitleTopRowOrNone()
        {
            // A title row pushes the styled header to index 1.
            var titled = new[] { new object[] { "2023年销售报表" } }.Concat(Goods).ToArray();
            Assert.Equal(1, HeadRowIndexLocation.FindHeadIndex(Load(Xlsx(titled, new[] { 1 }))));
            Assert.Equal(0, HeadRowIndexLocation.FindHeadIndex(Load(Xlsx(Goods, new[] { 0 }))));
            // Without the header row and without any styling, no header is found and -1 is
            // returned.
            Assert.Equal(-1, HeadRowIndexLocation.FindHeadIndex(Load(Xlsx(Goods.Skip(1).ToArray()))));
        }

        [Fact]
        public void ColumnListsTitlesAndFormatsComeFromTheFile()
        {
            // Columns C and D get "0" and "0.00"; A and B have no format.
            string path = Xlsx(Goods, new[] { 0 }, new[] { null, null, "0", "0.00" });
            Worksheet sheet = Load(path);
            XRangeBounds b = sheet.GetRangeBounds();

            Assert.Equal(new object[] { "名称", "苹果", "梨", "桃" }, sheet.GetColumnDataList(1, b));
            // Row 2 is the row for 梨. Values come back in the order of the index list (column 3,
            // then 0), as doubles.
            Assert.Equal(new object[] { 8.0, 2.0 }, sheet.GetCellList_OneRowPicker(2, new List<int> { 3, 0 }));
            Assert.Equal("[B] 名称", sheet.GetRowDataListWithNatureNo(0, b)[1].sColumnShow);
            // With no header row (-1), the title falls back to a generated name for column D.
            Assert.Equal("第D列", sheet.GetRowDataListWithNatureNo(-1, b)[3].sColumnTitle);
            // Reads the number format shared by column 3 over rows 1 to 3, which Xlsx set to
            // "0.00".
            Assert.Equal("0.00", ColumnNumberFormatParser.ParseColumnNumberFormat(sheet, 3, 1, 3));
            // The true flag is expected to skip the header cell.
            Assert.Equal(new List<string> { "苹果", "梨", "桃" }, SpreadSheetHelper.GetOneColumns(path, 1, true));
            Assert.Null(SpreadSheetHelper.GetOneColumns(path + ".missing", 1));
            File.WriteAllText(path, "not a workbook");
            // Both a missing file and a file that is not a workbook give null rather than an
            // exception.
            Assert.Null(SpreadSheetHelper.GetOneColumns(path, 1));
        }

        [Fact]
        public void FillWithoutPatternTypeReadsAsNoFill()
        {
            string path = Xlsx(Goods, new[] { 0 });
            // Update mode is needed to replace the styles part inside the saved package.
            using (var zip = System.IO.Compression.ZipFile.Open(path, System.IO.Compression.ZipArchiveMode.Update))
            {
                var part = zip.GetEntry("xl/styles.xml");
                string xml;
                using (var r = new StreamReader(part.Open())) xml = r.ReadToEnd();
                Assert.Contains("patternType=\"none\"", xml);
                // The entry is deleted and recreated, not rewritten, because the new XML is
                // shorter and writing over the old stream would leave its tail bytes behind.
                part.Delete();
                using (var w = new StreamWriter(zip.CreateEntry("xl/styles.xml").Open())) w.Write(xml.Replace("<patternFill patternType=\"none\"/>", "<patternFill/>"));
            }
            Worksheet sheet = Load(path);
            Assert.Equal(12.25, sheet.GetCellValueObjectEx(3, 3));
            // A bare <patternFill/> omits patternType, and the data cell B2 is expected to read as
            // having no fill. The styled header A1 must still report one.
            Assert.False(sheet[1, 1].HasBackColor());
            Assert.True(sheet[0, 0].HasBackColor());
        }

        [Fact]
        public void RangeBoundsFollowTheDataArea()
        {
            Worksheet sheet = new Workbook().Worksheets[0];
            Assert.True(sheet.IsEmptySheet());
            sheet[2, 1].SetValueEx("a");
            // C3 and D6 are the two filled cells, so the used area spans rows 2 to 5 and columns 1
            // to 3: 4 rows by 3 columns.
            sheet[5, 3].SetValueEx(4);
            Assert.False(sheet.IsEmptySheet());

            XRangeBounds b = sheet.GetRangeBounds();
            Assert.Equal(new[] { 2, 5, 1, 3, 4, 3 }, new[] { b.nStartRowIndex, b.nEndRowIndex, b.nStartColumnIndex, b.nEndColumnIndex, b.nRowCount, b.nColumnCount });
            Assert.Equal("B1:D1", sheet.GetTopRowRange().GetReferenceA1());
            // Start row 2, column 1, height 3, width 2 gives B3:C5; the next line reaches the same
            // block with another argument form.
            Assert.Equal("B3:C5", sheet.GetRangeByX_WH(2, 1, 3, 2).GetReferenceA1());
            Assert.Equal("B3:C5", sheet.GetRangeByXY(1, 4, 2, 2).GetReferenceA1());
        }

        [Fact]
        public void SelectedRowsAndCellFollowTheSelection()
        {
            Worksheet sheet = new Workbook().Worksheets[0];
            sheet.SetSelectedRanges(new List<DevExpress.Spreadsheet.Range> { sheet.Range["A2:C4"], sheet.Range["B7"] });
            // A2:C4 covers zero-based rows 1 to 3, and B7 adds row 6.
            Assert.Equal(new List<int> { 1, 2, 3, 6 }, sheet.GetAllSelectedRows());
            Assert.Equal("A2:C4", sheet.GetSelectedFirstRangeEx().GetReferenceA1());

            // Arguments are row then column, so (0, 2) is C1.
            sheet.SelectCell(0, 2);
            Assert.Equal("C1", sheet.GetCurrentCellObj().GetReferenceA1());
            Assert.Equal("C1", sheet.GetCurrentCellRangeEx().GetReferenceA1());
        }

        [Fact]
        public void BindDataSourceSafeExReplacesTheEarlierTable()
        {
            Worksheet sheet = new Workbook().Worksheets[0];
            var table = new DataTable();
            table.Columns.Add("编号");
            table.Columns.Add("数量", typeof(int));
            table.Rows.Add("001", 5);
            table.Rows.Add("002", 6);
            // Binding at A1 with a header puts the column names in row 0 and the data below, so
            // the int 6 reads back as 6.0 from row 2.
            sheet.BindDataSourceSafeEx(table, 0, 0);
            Assert.Equal("数量", sheet.GetCellValueStringEx(0, 1));
            Assert.Equal(6.0, sheet.GetCellValueObjectEx(2, 1));

            table.Rows.RemoveAt(1);
            // This rebind passes false. The expectations show "001" now at row 0 (kept as text)
            // and row 1 empty, so the earlier table's cells were cleared, not overwritten in part.
            sheet.BindDataSourceSafeEx(table, 0, 0, false);
            Assert.Equal("001", sheet.GetCellValueStringEx(0, 0));
            Assert.True(sheet.GetCellValueEx(1, 0).IsEmpty);
        }

        [Fact]
        public void CtrlSSavesTheEditedDocumentBackToItsFile()
        {
            string path = Xlsx(Goods, new[] { 0 });
            var control = new Sheet();
            control.LoadDocument(path);
            control.BindEvent_Ctrl_S_Save();
            control.ActiveWorksheet.GetCellObj(1, 1).SetValueEx("香蕉");
            // Writes to a new row (A5) with a leading-zero string, to check that the text survives
            // the save.
            control.ActiveWorksheet.GetCellObj(4, 0).SetValueEx("0042");

            bool handled = false;
            // The save handler shows a message box, so the press runs under ClosingDialogs to keep
            // it from blocking.
            List<string> shown = ClosingDialogs(() => handled = control.Press(Keys.Control | Keys.S));

            Assert.True(handled);
            Assert.Contains(shown, t => t.Contains("保存成功"));
            Worksheet again = Load(path);
            Assert.Equal("香蕉", again.GetCellValueStringEx(1, 1));
            Assert.Equal("0042", again.GetCellValueStringEx(4, 0));
            Assert.Equal(12.25, again.GetCellValueObjectEx(3, 3));
            // Saving must keep the existing header formatting, bold text and fill.
            Assert.True(again[0, 0].Font.Bold && again[0, 0].HasBackColor());

            File.Delete(path);
            // A directory in place of the file makes the next save fail; the test expects the
            // failure message.
            Directory.CreateDirectory(path);
            shown = ClosingDialogs(() => control.Press(Keys.Control | Keys.S));
            // Removed before the assertion, so Dispose's File.Delete finds nothing at that path.
            Directory.Delete(path);
            Assert.Contains(shown, t => t.Contains("保存失败"));
        }

        [Fact]
        public void CopyOfMoreRowsThanAllowedIsBlockedWithoutLicence()
        {
            // The limit applies only while no licence file is present in the working directory.
            Assert.False(File.Exists("license.lic"));
            var control = new Sheet();
            control.LoadDocument(Xlsx(Goods));
            control.BindEvent_NotAllowCopyMore(2, "too many");
            Worksheet sheet = control.ActiveWorksheet;

            sheet.SetSelectedRanges(new[] { sheet.Range["A1:B2"] });
            // A1:B2 spans 2 rows, which is within the limit of 2, so the key goes unhandled and no
            // dialog appears.
            Assert.Empty(ClosingDialogs(() => Assert.False(control.Press(Keys.Control | Keys.C))));

            // Adding D4 makes three distinct rows (0, 1, 3), so the copy is blocked and "too many"
            // is shown.
            sheet.SetSelectedRanges(new[] { sheet.Range["A1:B2"], sheet.Range["D4"] });
            bool handled = false;
            List<string> shown = ClosingDialogs(() => handled = control.Press(Keys.Control | Keys.C));
            Assert.True(handled);
            Assert.Contains(shown, t => t.Contains("too many"));
            // The binding handles Ctrl+C only; paste passes through.
            Assert.False(control.Press(Keys.Control | Keys.V));
        }
    }
}
