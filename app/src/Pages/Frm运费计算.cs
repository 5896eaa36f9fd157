using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dalmetia;
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraSpreadsheet;

namespace app
{
    /// <summary>
    /// 运费计算: loads the rate table (KDConfLoad) and an orders sheet (日期, 单号, 收货地址, 目的地, 重量, 金额 from row 2),
    /// and works out each order's freight from its place and weight.
    /// </summary>
    public partial class Frm运费计算 : XtraForm
    {
        private readonly LayoutControl m_Layout = new LayoutControl { Dock = DockStyle.Fill };
        private readonly SimpleButton btnRate = new SimpleButton { Text = "打开运费表" };
        private readonly SimpleButton btnOrder = new SimpleButton { Text = "打开订单" };
        private readonly SimpleButton btnCalc = new SimpleButton { Text = "计算运费" };
        private readonly ComboBoxEdit cmbWeightRule = new ComboBoxEdit();
        private readonly ComboBoxEdit cmbOverRule = new ComboBoxEdit();
        private readonly SpreadsheetControl m_Sheet = new SpreadsheetControl();
        private readonly GridControl m_Grid = new GridControl();
        private readonly GridView m_GridView = new GridView();

        public List<ObteTorOrderModel> Orders { get; } = new List<ObteTorOrderModel>();

        public Frm运费计算()
        {
            Text = "运费计算";
            ClientSize = new Size(1000, 640);
            m_Grid.MainView = m_GridView;
            m_Layout.Root.Size = ClientSize;
            PageLayout.Add(m_Layout, btnRate, null, 0, 0, 120, 32);
            PageLayout.Add(m_Layout, btnOrder, null, 120, 0, 120, 32);
            PageLayout.Add(m_Layout, cmbWeightRule, "计费重量", 240, 0, 230, 32);
            PageLayout.Add(m_Layout, cmbOverRule, "首重规则", 470, 0, 290, 32);
            PageLayout.Add(m_Layout, btnCalc, null, 760, 0, 120, 32);
            PageLayout.Add(m_Layout, m_Sheet, null, 0, 32, 500, 600);
            PageLayout.Add(m_Layout, m_Grid, null, 500, 32, 500, 600);
            Controls.Add(m_Layout);
            cmbWeightRule.Properties.Items.AddRange(WeightRuleHelper.GetComboItemList());
            cmbOverRule.Properties.Items.AddRange(OverFirstWeightRuleHelper.GetComboItemList());
            cmbWeightRule.SelectedIndex = 0;
            cmbOverRule.SelectedIndex = 0;
            btnRate.Click += PageLayout.Try(null, () => { var f = PageLayout.PickExcel(); if (f != null) LoadRateFile(f); });
            btnOrder.Click += PageLayout.Try(null, () => { var f = PageLayout.PickExcel(); if (f != null) LoadOrderFile(f); });
            btnCalc.Click += PageLayout.Try(null, () => Calculate());
        }

        public void LoadRateFile(string path)
        {
            var book = new Workbook();
            book.LoadDocument(path);
            // The shared instance is cleared before loading, so a second rate file is not read on
            // top of the first one.
            KDConfLoad.GetRef().Clear();
            KDConfLoad.GetRef().DoLoad(book.Worksheets[0]);
        }

        public void LoadOrderFile(string path)
        {
            m_Sheet.LoadDocument(path);
            var ws = m_Sheet.Document.Worksheets[0];
            Orders.Clear();
            // Row 0 is the header row. Data columns are fixed as 0–5, and nId keeps the sheet row
            // index.
            for (int r = 1; r <= ws.Rows.LastUsedIndex; r++)
            {
                Orders.Add(new ObteTorOrderModel
                {
                    nId = r,
                    sDate = ws[r, 0].Value.ToString(),
                    sOrderNo = ws[r, 1].Value.ToString(),
                    sAddress = ws[r, 2].Value.ToString(),
                    sPlace = ws[r, 3].Value.ToString(),
                    dWeight = (decimal)ws[r, 4].Value.NumericValue,
                    dMoney = (decimal)ws[r, 5].Value.NumericValue,
                });
            }
        }

        /// <summary>Freight of one order; null when its place is not in the rate table.</summary>
        public decimal? CalcFreight(ObteTorOrderModel order)
        {
            // Null covers three cases: no place, a place missing from the rate map, or a rate with
            // no weight tiers. Calculate shows all of them as 未知目的地.
            if (order.sPlace == null || !KDConfLoad.GetRef().mapIndex.TryGetValue(order.sPlace, out KDRowModel rate) || rate.WeightPriceList.Count == 0)
            {
                return null;
            }
            var rule = (EWeightRule)((MyComboItem)cmbWeightRule.SelectedItem).Value;
            double w = (double)order.dWeight;
            // The chosen weight rule rounds the weight before pricing. Any other rule keeps the
            // raw weight.
            decimal weight = (decimal)(rule == EWeightRule.e_Weight_By1_1 ? MathEx.Get1_1(w) : rule == EWeightRule.e_Weight_By05_05 ? MathEx.Get05_5(w) : w);
            decimal fee;
            // Skipping the first weight charges the whole weight at the continue rate. Example:
            // 2.5 kg at 4 per kg gives 10.
            if ((EOverFirstWeightRule)((MyComboItem)cmbOverRule.SelectedItem).Value == EOverFirstWeightRule.e_OverWeight_2_跳过首重直接算续重)
            {
                fee = weight * rate.dContinueWeightPrice;
            }
            else
            {
                // Sorting ascending makes the first tier with weight ≤ its limit the smallest tier
                // that fits. Above the top tier, the excess is charged at the continue rate.
                // Example: tiers 1→10 and 3→15 with a rate of 4: 2 kg costs 15, and 5 kg costs 15
                // + 2×4 = 23.
                var tiers = rate.WeightPriceList.OrderBy(t => t.dWeight).ToList();
                var tier = tiers.FirstOrDefault(t => weight <= t.dWeight);
                fee = tier != null ? tier.dPrice : tiers.Last().dPrice + (weight - tiers.Last().dWeight) * rate.dContinueWeightPrice;
            }
            // The surcharge is added once per order in both modes.
            return fee + rate.dFuJiaFei;
        }

        public DataTable Calculate()
        {
            var table = new DataTable();
            // Columns added by name alone are string columns, so every cell is stored as text.
            foreach (var c in new[] { "日期", "单号", "收货地址", "目的地", "重量", "结算费用", "计算运费", "差额" })
            {
                table.Columns.Add(c);
            }
            foreach (var o in Orders)
            {
                var fee = CalcFreight(o);
                // 差额 is the settled amount minus the calculated fee. It stays blank when the fee
                // is unknown.
                table.Rows.Add(o.sDate, o.sOrderNo, o.sAddress, o.sPlace, o.dWeight, o.dMoney, fee?.ToString() ?? "未知目的地", fee.HasValue ? (o.dMoney - fee.Value).ToString() : "");
            }
            m_Grid.DataSource = table;
            return table;
        }
    }
}
