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
    /// <summary>单表处理: numbers of the whole sheet or the selection are taken by a fetch rule; equal values are marked.</summary>
    public partial class Frm单表处理 : XtraForm
    {
        private readonly LayoutControl m_Layout = new LayoutControl { Dock = DockStyle.Fill };
        private readonly SimpleButton btnOpen = new SimpleButton { Text = "打开" };
        private readonly SimpleButton btnFetch = new SimpleButton { Text = "取数" };
        private readonly SimpleButton btnSame = new SimpleButton { Text = "查找相同" };
        private readonly ComboBoxEdit cmbFetch = new ComboBoxEdit();
        private readonly ComboBoxEdit cmbRange = new ComboBoxEdit();
        private readonly ComboBoxEdit cmbSame = new ComboBoxEdit();
        private readonly LabelControl lblResult = new LabelControl();
        private readonly SpreadsheetControl m_Sheet = new SpreadsheetControl();

        public Frm单表处理()
        {
            Text = "单表处理";
            ClientSize = new Size(1000, 640);
            m_Layout.Root.Size = ClientSize;
            PageLayout.Add(m_Layout, btnOpen, null, 0, 0, 80, 32);
            PageLayout.Add(m_Layout, cmbRange, "范围", 80, 0, 160, 32);
            PageLayout.Add(m_Layout, cmbFetch, "取数规则", 240, 0, 200, 32);
            PageLayout.Add(m_Layout, btnFetch, null, 440, 0, 80, 32);
            PageLayout.Add(m_Layout, cmbSame, "相同", 520, 0, 240, 32);
            PageLayout.Add(m_Layout, btnSame, null, 760, 0, 90, 32);
            PageLayout.Add(m_Layout, lblResult, null, 850, 0, 150, 32);
            PageLayout.Add(m_Layout, m_Sheet, null, 0, 32, 1000, 608);
            Controls.Add(m_Layout);
            cmbFetch.Properties.Items.AddRange(FetchDataRuleHelper.GetComboItemList());
            cmbRange.Properties.Items.AddRange(TargetRangeTypeHelper.GetRangeTypeList());
            cmbSame.Properties.Items.AddRange(SameDefineHelper.GetItemList());
            // The chained assignment selects the first item in all three combos.
            cmbFetch.SelectedIndex = cmbRange.SelectedIndex = cmbSame.SelectedIndex = 0;
            btnOpen.Click += PageLayout.Try(lblResult, () => { var f = PageLayout.PickExcel(); if (f != null) m_Sheet.LoadDocument(f); });
            btnFetch.Click += PageLayout.Try(lblResult, () => ApplyFetch((EFetchDataRule)((MyComboColorItem)cmbFetch.SelectedItem).Value, (ETargetRangeType)((MyComboItem)cmbRange.SelectedItem).Value));
            btnSame.Click += PageLayout.Try(lblResult, () => MarkSame((ESameDefine)((MyComboItem)cmbSame.SelectedItem).Value, (ETargetRangeType)((MyComboItem)cmbRange.SelectedItem).Value));
        }

        public void LoadFile(string path) => m_Sheet.LoadDocument(path);

        private Range TargetRange(ETargetRangeType type)
        {
            // This form works on the active worksheet, not on worksheet 0.
            var ws = m_Sheet.Document.Worksheets.ActiveWorksheet;
            // The whole data range is used for the all-range type and whenever nothing is
            // selected. Otherwise only the first selected area is used.
            return type == ETargetRangeType.e_AllRange || ws.GetSelectedRanges().Count == 0 ? ws.GetDataRange() : ws.GetSelectedRanges()[0];
        }

        /// <summary>Replaces each number of the range by the rule's value; returns how many changed.</summary>
        public int ApplyFetch(EFetchDataRule rule, ETargetRangeType type)
        {
            var range = TargetRange(type);
            int count = 0;
            for (int r = 0; r < range.RowCount; r++)
            {
                for (int c = 0; c < range.ColumnCount; c++)
                {
                    var cell = range[r, c];
                    if (!cell.Value.IsNumeric) continue;
                    double v = FetchDataRuleHelper.Fetch(rule, cell.Value.NumericValue);
                    // A value the rule leaves unchanged is neither rewritten nor counted, so the
                    // count is the number of cells actually changed.
                    if (v == cell.Value.NumericValue) continue;
                    cell.Value = CellValue.FromObject(v);
                    count++;
                }
            }
            lblResult.Text = $"取数: {count} 个";
            return count;
        }

        /// <summary>Marks the cells of the range whose value appears more than once; returns how many.</summary>
        public int MarkSame(ESameDefine define, ETargetRangeType type)
        {
            var range = TargetRange(type);
            // Empty cells are left out, so blanks are never marked as duplicates.
            var cells = Enumerable.Range(0, range.RowCount).SelectMany(r => Enumerable.Range(0, range.ColumnCount).Select(c => range[r, c])).Where(c => !c.Value.IsEmpty);
            // In the type-and-value mode the key is prefixed with the value type, so equal text of
            // different types stays apart. Otherwise cells group by their text alone. Every member
            // of a repeated group counts: three cells holding 5 add 3.
            var same = cells.GroupBy(c => define == ESameDefine.e_DiffDefine_2_字段值相同且数据类型相同 ? c.Value.Type + ":" + c.Value : c.Value.ToString()).Where(g => g.Count() > 1).SelectMany(g => g).ToList();
            foreach (var cell in same)
            {
                // Only duplicates are painted. Cells are never reset, so highlights from earlier
                // runs remain.
                cell.Fill.BackgroundColor = Color.Yellow;
            }
            lblResult.Text = $"相同: {same.Count} 个";
            return same.Count;
        }
    }
}
