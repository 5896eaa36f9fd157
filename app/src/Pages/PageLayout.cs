using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace app
{
    /// <summary>Small layout and file-pick steps shared by the pages.</summary>
    internal static class PageLayout
    {
        internal static LayoutControlItem Add(LayoutControl layout, Control c, string text, int x, int y, int w, int h)
        {
            var item = new LayoutControlItem { Control = c, Text = text ?? "", TextVisible = text != null, Location = new Point(x, y), Size = new Size(w, h) };
            layout.Root.Add(item);
            return item;
        }

        /// <summary>A button's work: a failure shows its message on the page (label) and in the run log instead of ending the program.</summary>
        internal static EventHandler Try(LabelControl label, Action work) => (s, e) =>
        {
            try
            {
                work();
            }
            catch (Exception ex)
            {
                if (label != null) label.Text = ex.Message;
                FrmMain.GetRef()?.AddStatusLog(ex.Message, Color.Red);
            }
        };

        internal static string PickExcel()
        {
            using (var dlg = new OpenFileDialog { Filter = "Excel(*.xlsx;*.xls)|*.xlsx;*.xls" })
            {
                return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
            }
        }
    }
}

namespace app
{
    using System.Collections.Generic;
    using DevExpress.Spreadsheet;

    internal static class PageSheet
    {
        /// <summary>The header row (row 1) of a sheet as titles.</summary>
        internal static List<XTitleModel> Titles(Worksheet ws)
        {
            var list = new List<XTitleModel>();
            for (int c = 0; c <= ws.GetDataRange().RightColumnIndex; c++)
            {
                list.Add(new XTitleModel { nId = c + 1, nTitleIndex = c, sShowTitle = ws[0, c].Value.ToString() });
            }
            return list;
        }
    }
}
