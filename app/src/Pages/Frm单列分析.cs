using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraSpreadsheet;

namespace app
{
    /// <summary>单列分析: one column's values, taken by a fetch rule, give their difference, maximum or minimum.</summary>
    public partial class Frm单列分析 : XtraForm
    {
        private readonly LayoutControl m_Layout = new LayoutControl { Dock = DockStyle.Fill };
        private readonly SimpleButton btnOpen = new SimpleButton { Text = "打开" };
        private readonly SimpleButton btnCalc = new SimpleButton { Text = "计算" };
        private readonly ComboBoxEdit cmbColumn = new ComboBoxEdit();
        private readonly ComboBoxEdit cmbFetch = new ComboBoxEdit();
        private readonly ComboBoxEdit cmbOper = new ComboBoxEdit();
        private readonly LabelControl lblResult = new LabelControl();
        private readonly SpreadsheetControl m_Sheet = new SpreadsheetControl();

        public List<XTitleModel> Titles { get; private set; } = new List<XTitleModel>();

        public Frm单列分析()
        {
            Text = "单列分析";
            ClientSize = new Size(1000, 640);
            m_Layout.Root.Size = ClientSize;
            PageLayout.Add(m_Layout, btnOpen, null, 0, 0, 100, 32);
            PageLayout.Add(m_Layout, cmbColumn, "列", 100, 0, 200, 32);
            PageLayout.Add(m_Layout, cmbFetch, "取数规则", 300, 0, 220, 32);
            PageLayout.Add(m_Layout, cmbOper, "计算类型", 520, 0, 200, 32);
            PageLayout.Add(m_Layout, btnCalc, null, 720, 0, 100, 32);
            PageLayout.Add(m_Layout, lblResult, null, 820, 0, 180, 32);
            PageLayout.Add(m_Layout, m_Sheet, null, 0, 32, 1000, 608);
            Controls.Add(m_Layout);
            cmbFetch.Properties.Items.AddRange(FetchDataRuleHelper.GetComboItemList());
            cmbOper.Properties.Items.AddRange(OperTypeHelper.GetComboItemList());
            cmbFetch.SelectedIndex = 0;
            cmbOper.SelectedIndex = 0;
            btnOpen.Click += PageLayout.Try(lblResult, () => { var f = PageLayout.PickExcel(); if (f != null) LoadFile(f); });
            // The combo position is passed as the sheet column index directly, so it must follow
            // the column order of Titles.
            btnCalc.Click += PageLayout.Try(lblResult, () => Analyse(cmbColumn.SelectedIndex, (EOperType)((MyComboColorItem)cmbOper.SelectedItem).Value, (EFetchDataRule)((MyComboColorItem)cmbFetch.SelectedItem).Value));
        }

        public void LoadFile(string path)
        {
            m_Sheet.LoadDocument(path);
            Titles = PageSheet.Titles(m_Sheet.Document.Worksheets[0]);
            cmbColumn.Properties.Items.Clear();
            cmbColumn.Properties.Items.AddRange(Titles.Select(t => t.sShowTitle).ToArray());
            cmbColumn.SelectedIndex = 0;
        }

        /// <summary>Result over the numbers of column <paramref name="col"/> (rows below the header); null when it holds none.</summary>
        public double? Analyse(int col, EOperType oper, EFetchDataRule rule)
        {
            var ws = m_Sheet.Document.Worksheets[0];
            var values = new List<double>();
            // Row 0 is the header row and is skipped.
            for (int r = 1; r <= ws.Rows.LastUsedIndex; r++)
            {
                // Text and empty cells are skipped. Each number passes through the fetch rule
                // before it is aggregated.
                if (ws[r, col].Value.IsNumeric) values.Add(FetchDataRuleHelper.Fetch(rule, ws[r, col].Value.NumericValue));
            }
            // With no numbers the result is null, and any operation other than max, min or 差 also
            // gives null. Example: fetched values 3, 7 and 5 give max 7, min 3 and 差 4.
            double? result = values.Count == 0 ? (double?)null
                : oper == EOperType.e_OperType_GetMax ? values.Max()
                : oper == EOperType.e_OperType_GetMin ? values.Min()
                : oper == EOperType.e_OperType_GetCha ? values.Max() - values.Min() : (double?)null;
            // A null result shows as an empty value after the colon.
            lblResult.Text = $"{OperTypeHelper.GetOperTitle(oper)}: {result}";
            return result;
        }
    }
}
