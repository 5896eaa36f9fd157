using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using ixnotia.Util;

namespace app
{
    public partial class Frm两表对比
    {
        /// <summary>
        /// Both table parameters are ignored; loading depends only on who and the file name.
        /// </summary>
        private Task sThreadStrategy(string strFileName, ETableWho who, ExcelBigData eTable, ETableDefine eTableWho) => CollectSingleton(who, strFileName);

        /// <summary>Loads the day's order file when it is there.</summary>
        private Task sThreadStrategy(string strFileName, ETableWho who) => EnvModelX.CheckFileExistsFilename(strFileName) ? CollectSingleton(who, strFileName) : Task.CompletedTask;

        /// <summary>
        /// Uses "SQL" as the status title.
        /// </summary>
        private Task sThreadStrategy(string strSql) => sThreadStrategy("SQL", strSql);

        /// <summary>Runs the SQL on Data.db and shows the rows on the result page.</summary>
        private Task sThreadStrategy(string title, string strSql)
        {
            // The status is shown before the query starts, and the query runs on a pool thread.
            CompareStrategy(title);
            return Task.Run(() => EnvModelX.m_ExcelBigData.GetDataTable(strSql, TabPage5));
        }

        private Task sThreadStrategy(int s_dwwz)
        {
            // Only 0 triggers the list refresh; any other value does nothing.
            if (s_dwwz == 0)
            {
                ListStrategy(null, EventArgs.Empty);
            }
            return Task.CompletedTask;
        }

        /// <summary>Loads a sheet into table A or B: header rows from the key-row settings, data rows below them.</summary>
        private async Task CollectSingleton(ETableWho who, string strFileName)
        {
            try
            {
                bool isA = who == ETableWho.IsTableA;
                var sheet = isA ? m_TokenizerStrategy : _CollectionStrategy;
                var eTable = isA ? EnvModelX.ExcelBigDataA : EnvModelX.ExcelBigDataB;
                sheet.LoadDocument(strFileName);
                var ws = sheet.Document.Worksheets[0];
                var range = ws.GetDataRange();
                // Copies every cell from row 0 and column 0 up to the data range's last row and
                // column, as text.
                var rows = Enumerable.Range(0, range.BottomRowIndex + 1).Select(r => Enumerable.Range(0, range.RightColumnIndex + 1).Select(c => ws[r, c].Value.ToString()).ToList()).ToList();
                int keyEnd = isA ? EnvModelX.iKeyEnd : EnvModelX.iKeyEndB, colStart = isA ? EnvModelX.iColStart : EnvModelX.iColStartB;
                DefaultExtension.GetTopNRows(rows, isA ? EnvModelX.iKeyStart : EnvModelX.iKeyStartB, keyEnd, colStart, isA ? EnvModelX.iColEnd : EnvModelX.iColEndB).SaveToHeadInfo(eTable, null);
                // Data starts on the row after keyEnd. Rows whose cells are all empty text are
                // dropped.
                foreach (var row in rows.Skip(keyEnd + 1).Where(r => r.Any(v => v != "")))
                {
                    // colStart is 1-based here, so column 3 reads from index 2. Each row is cut to
                    // the current header column count.
                    eTable.AddColumn(row.ReadRowToList(colStart - 1, eTable.Columns.Count));
                }
                // Type commit and schema saves run off the UI thread. The path and tab below
                // change only after these finish.
                await Task.Run(() =>
                {
                    eTable.CommitType(ws.Name);
                    eTable.SaveSchemea();
                    eTable.SaveSchemeaCn();
                });
                // A failed load never reaches this, so the previous path is kept.
                if (isA) EnvModelX.strPathA = strFileName; else EnvModelX.strPathB = strFileName;
                TabPageControl.SelectedTabPage = isA ? TabPage2 : TabPage3;
                CompareStrategy($"已加载{who.Name()}：{strFileName}");
            }
            catch (Exception ex)
            {
                // Errors are logged and shown in the status line in coral, not rethrown.
                Logger.Handle(ex);
                CompareStrategy(ex.Message, Color.Coral);
            }
        }

        private Task AwakeSingleton() => Task.Run(() => EnvModelX.CompareAll(true));

        private void SearchSingleton(object sender, EventArgs e)
        {
            TabPageControl.SelectedTabPage = TabPage5;
        }

        /// <summary>拉取所有数据</summary>
        private Task RateStrategy()
        {
            // Sets the flag before MapStrategy runs.
            m_ModelConfiguration.Checked = false;
            return MapStrategy();
        }

        /// <summary>仅拉取有差异数据</summary>
        private Task ForgotStrategy()
        {
            m_ModelConfiguration.Checked = true;
            return MapStrategy();
        }

        private void PatchStrategy() => _ContainerStrategy.Visibility = LayoutVisibility.Always;
        private void CollectStrategy() => m_AdvisorStrategy.Visibility = LayoutVisibility.Always;
        private void CalculateStrategy() => m_MappingStrategy.Visibility = LayoutVisibility.Always;
        private void TestStrategy() => _PolicyStrategy.Visibility = LayoutVisibility.Always;
        private void RevertStrategy() => m_CreatorStrategy.Visibility = LayoutVisibility.Always;
        private void VerifyStrategy() => m_StructStrategy.Visibility = LayoutVisibility.Always;

        private void PushStrategy()
        {
            ToastHelper.ShowPrompt("已取消");
        }

        private OpenFileDialog GetOflDialogFile()
        {
            mockStrategy.Filter = "Excel(*.xlsx;*.xls)|*.xlsx;*.xls";
            return mockStrategy;
        }

        private DialogResult OpenBorderDialogFile(string html, string caption)
        {
            // Turns </p> into a line break, then strips all other tags. "<p>a</p><p>b</p>" becomes
            // "a\r\nb\r\n".
            return XtraMessageBox.Show(Regex.Replace(html.Replace("</p>", "\r\n"), "<[^>]+>", ""), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>Picks an Excel file into the A sheet and the file box.</summary>
        private string OpenFileExcelForm()
        {
            var ofl = GetOflDialogFile();
            // On cancel, returns empty and leaves the sheet and the file box as they were.
            if (ofl.ShowDialog() != DialogResult.OK)
            {
                return string.Empty;
            }
            m_TokenizerStrategy.LoadDocument(ofl.FileName);
            m_ConsumerStrategy.Text = ofl.FileName;
            return ofl.FileName;
        }

        private void SelectSystem()
        {
            Application.Exit();
        }

        private void refStrategy_EditValueChanging(object sender, ChangingEventArgs e)
        {
            refStrategy.EditValue = e.NewValue;
        }
    }
}
