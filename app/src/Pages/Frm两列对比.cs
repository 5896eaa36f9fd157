using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraSpreadsheet;

namespace app
{
    /// <summary>两列对比: each row's A column is compared with its B column by an operator; the result goes into a new column.</summary>
    public partial class Frm两列对比 : XtraForm
    {
        private readonly LayoutControl m_Layout = new LayoutControl { Dock = DockStyle.Fill };
        private readonly SimpleButton btnOpen = new SimpleButton { Text = "打开" };
        private readonly SimpleButton btnCompare = new SimpleButton { Text = "对比" };
        private readonly ComboBoxEdit cmbA = new ComboBoxEdit();
        private readonly ComboBoxEdit cmbB = new ComboBoxEdit();
        private readonly ComboBoxEdit cmbOperator = new ComboBoxEdit();
        private readonly LabelControl lblResult = new LabelControl();
        private readonly SpreadsheetControl m_Sheet = new SpreadsheetControl();

        public List<XTitleModel> Titles { get; private set; } = new List<XTitleModel>();

        public Frm两列对比()
        {
            Text = "两列对比";
            ClientSize = new Size(1000, 640);
            m_Layout.Root.Size = ClientSize;
            PageLayout.Add(m_Layout, btnOpen, null, 0, 0, 100, 32);
            PageLayout.Add(m_Layout, cmbA, "A列", 100, 0, 200, 32);
            PageLayout.Add(m_Layout, cmbOperator, "比较", 300, 0, 180, 32);
            PageLayout.Add(m_Layout, cmbB, "B列", 480, 0, 200, 32);
            PageLayout.Add(m_Layout, btnCompare, null, 680, 0, 100, 32);
            PageLayout.Add(m_Layout, lblResult, null, 780, 0, 220, 32);
            PageLayout.Add(m_Layout, m_Sheet, null, 0, 32, 1000, 608);
            Controls.Add(m_Layout);
            cmbOperator.Properties.Items.AddRange(OperatorHelper.GetList());
            cmbOperator.SelectedIndex = 0;
            btnOpen.Click += PageLayout.Try(lblResult, () => { var f = PageLayout.PickExcel(); if (f != null) LoadFile(f); });
            btnCompare.Click += PageLayout.Try(lblResult, () => Compare(new XMathRuleModel { sCaptionA = cmbA.Text, sCaptionB = cmbB.Text }, (EOperator)((MyComboItem)cmbOperator.SelectedItem).Value));
        }

        public void LoadFile(string path)
        {
            m_Sheet.LoadDocument(path);
            Titles = PageSheet.Titles(m_Sheet.Document.Worksheets[0]);
            foreach (var cmb in new[] { cmbA, cmbB })
            {
                cmb.Properties.Items.Clear();
                cmb.Properties.Items.AddRange(Titles.Select(t => t.sShowTitle).ToArray());
            }
            cmbA.SelectedIndex = 0;
            // With a single column, B defaults to the same column as A.
            cmbB.SelectedIndex = Titles.Count > 1 ? 1 : 0;
        }

        /// <summary>Writes 是/否 for each row into a 对比结果 column after the data and returns how many rows hold.</summary>
        public int Compare(XMathRuleModel rule, EOperator oper)
        {
            var ws = m_Sheet.Document.Worksheets[0];
            // First throws when no title has the chosen caption, for example before any file is
            // loaded or when the combo text was typed in by hand.
            int colA = Titles.First(t => t.sShowTitle == rule.sCaptionA).nTitleIndex;
            int colB = Titles.First(t => t.sShowTitle == rule.sCaptionB).nTitleIndex;
            // If the last data column's header already reads 对比结果, it is reused, so repeated
            // comparisons overwrite one result column. Example: data in columns 0–3 gives result
            // column 4 on the first run, and column 4 again on later runs.
            int colR = ws.GetDataRange().RightColumnIndex + (ws[0, ws.GetDataRange().RightColumnIndex].Value.ToString() == "对比结果" ? 0 : 1);
            ws[0, colR].Value = CellValue.FromObject("对比结果");
            int count = 0;
            // Row 0 is the header row, so comparison starts at row 1 and runs through the last
            // used row.
            for (int r = 1; r <= ws.Rows.LastUsedIndex; r++)
            {
                bool hold = Holds(ws[r, colA].Value, ws[r, colB].Value, oper);
                ws[r, colR].Value = CellValue.FromObject(hold ? "是" : "否");
                count += hold ? 1 : 0;
            }
            lblResult.Text = $"{OperatorHelper.GetOperTypeText(oper)}: {count} 行";
            return count;
        }

        private static bool Holds(CellValue a, CellValue b, EOperator oper)
        {
            string sa = a.ToString(), sb = b.ToString();
            // Numbers are compared by value only when both cells are numeric. Any other pair is
            // compared by ordinal text, so text "10" against text "9" gives less-than.
            int cmp = a.IsNumeric && b.IsNumeric ? a.NumericValue.CompareTo(b.NumericValue) : string.CompareOrdinal(sa, sb);
            switch (oper)
            {
                case EOperator.e_Operator_1_等于: return cmp == 0;
                case EOperator.e_Operator_2_不等于: return cmp != 0;
                case EOperator.e_Operator_3_大于: return cmp > 0;
                case EOperator.e_Operator_4_大于等于: return cmp >= 0;
                case EOperator.e_Operator_5_小于: return cmp < 0;
                case EOperator.e_Operator_6_小于等于: return cmp <= 0;
                // Any operator without its own case becomes a substring test: it holds when B's
                // text occurs inside A's text.
                default: return sa.Contains(sb);
            }
        }
    }
}
