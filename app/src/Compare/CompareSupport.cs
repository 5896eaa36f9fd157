using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace app
{
    public enum ETableDefine { IsTableA = 1, IsTableB = 2 }

    public enum ColumnEnum { A, B }

    public static class CompareExtensions
    {
        /// <summary>
        /// Index is the enum's numeric value: 1 for IsTableA, 2 for IsTableB.
        /// </summary>
        extension(ETableDefine d)
        {
            public int Index => (int)d;
        }

        /// <summary>
        /// Only IsTableA gives "成本表A". Every other value reads as "电子表B".
        /// </summary>
        public static string Name(this ETableWho who) => who == ETableWho.IsTableA ? "成本表A" : "电子表B";

        /// <summary>
        /// Only Yes counts. No and Cancel both give false.
        /// </summary>
        public static bool CancelWaitIsBig(this DialogResult dr) => dr == DialogResult.Yes;

        /// <summary>Tab-separated text (lines of cells) as rows.</summary>
        public static List<List<string>> strToTwoDim(this string s) =>
            (s ?? "").Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.Split('\t').ToList()).ToList();

        /// <summary>
        /// Same split as strToTwoDim. Null gives no rows and blank lines are dropped, but empty
        /// cells between tabs stay, so "a\t\tb" gives three cells.
        /// </summary>
        public static List<List<string>> FormatExcelData(this string s) => s.strToTwoDim();

        /// <summary>count cells of a row from start; missing cells read "".</summary>
        public static List<string> ReadRowToList(this List<string> row, int start, int count) =>
            Enumerable.Range(Math.Max(start, 0), count).Select(i => i < row.Count ? row[i] ?? "" : "").ToList();
    }

    /// <summary>The compare states, listed in the page's legend grid (code, name, type).</summary>
    public class EDifDefine
    {
        public static readonly EDifDefine 一致 = new EDifDefine { code = "1", name = EnvModelX.一致, type = "A/B" };
        public static readonly EDifDefine 差异 = new EDifDefine { code = "2", name = EnvModelX.差异, type = "A/B" };
        public static readonly EDifDefine 成本表独有 = new EDifDefine { code = "3", name = EnvModelX.成本表独有, type = "A" };
        public static readonly EDifDefine 电子表独有 = new EDifDefine { code = "4", name = EnvModelX.电子表独有, type = "B" };
        public string code { get; set; }
        public string name { get; set; }
        public string type { get; set; }

        /// <summary>
        /// Every public static field of type EDifDefine on t becomes a legend row, so a new state
        /// needs only a new field. GetFields does not promise declaration order.
        /// </summary>
        public static List<EDifDefine> GetItems(Type t) =>
            t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(EDifDefine)).Select(f => (EDifDefine)f.GetValue(null)).ToList();
    }

    public class TableSchemeaModel
    {
        public List<BestOfficeSDK.XColumnInfo> XColumnInfos { get; set; }
    }

    public class AllocationStrategy
    {
        public int A { get; set; }
        public int B { get; set; }
        public string StrA { get; set; }
        public string StrB { get; set; }
        public string DifRate { get; set; }
    }

    public class TreeModel3
    {
        public string Name { get; set; }
        public List<string> Children { get; set; }
    }

    public class DataSourceItem
    {
        public string CompareField { get; set; }
        public string BaseDS { get; set; }
        public string ResuleDS { get; set; }
    }

    public static class ToastHelper
    {
        public static void ShowPrompt(string text) => dalmetia.MsgDialog.DisplayShortTime(text, 2);
    }

    public static class sluiMessageBox
    {
        /// <summary>
        /// Three buttons. Callers test only for Yes, so Cancel acts as No.
        /// </summary>
        public static DialogResult ShowModal(string text, string caption = "提示") => XtraMessageBox.Show(text, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    }

    public static class DefaultExtension
    {
        /// <summary>Makes sure the task folder of the day exists.</summary>
        public static void view() => Directory.CreateDirectory(EnvModelX.TaskPath);

        /// <summary>The header rows start..end (0-based) of the data, cut to the columns colStart..colEnd (1-based, 0 = all).</summary>
        public static HeadInfo GetTopNRows(List<List<string>> rows, int start, int end, int colStart, int colEnd) =>
            new HeadInfo { Rows = rows.Skip(start).Take(Math.Max(end - start + 1, 1)).ToList(), ColStart = colStart, ColEnd = colEnd };

        public class HeadInfo
        {
            public List<List<string>> Rows { get; set; }
            public int ColStart { get; set; }
            public int ColEnd { get; set; }

            /// <summary>The last header row gives the table's columns (C1..Cn with their titles); shown in the grid.</summary>
            public void SaveToHeadInfo(ExcelBigData eTable, GridControl grid)
            {
                // With no header rows there are no titles, and the table ends with no columns.
                var titles = Rows.Count == 0 ? new List<string>() : Rows.Last();
                // ColStart is 1-based and ColEnd is clipped to the title count; 0 means all. For
                // example, ColStart 2 and ColEnd 4 over 6 titles give from 1 and to 4, which is
                // titles[1..3].
                int from = Math.Max(ColStart - 1, 0), to = ColEnd > 0 ? Math.Min(ColEnd, titles.Count) : titles.Count;
                // Rows are cleared along with columns, so data loaded under the old headers is
                // dropped.
                eTable.Columns.Clear();
                eTable.Rows.Clear();
                for (int i = from; i < to; i++)
                {
                    var col = new XBigColumn();
                    // Codes restart at C1 whatever from is, so the first kept column becomes C1,
                    // the column EnvModelX matches rows on.
                    col.Cells[0] = "C" + (i - from + 1);
                    col.Cells[1] = titles[i];
                    eTable.Columns.Add(col);
                }
                if (grid != null) grid.DataSource = eTable.Columns.Select(c => new { code = c.Cells[0], name = c.Cells[1] }).ToList();
            }
        }
    }

    /// <summary>Saved text tables (tab-separated) in the task's setting.json.</summary>
    public class ConnectProperty
    {
        /// <summary>
        /// A missing key gives an empty list. The work is done before the task is returned.
        /// </summary>
        public Task<List<List<string>>> SaveStr(string key) => Task.FromResult((EnvModelX.LoadSetting<string>(key) ?? "").strToTwoDim());
    }

    public class RefDsKeys
    {
        public Dictionary<string, string> ToKeyDic() => new Dictionary<string, string> { { "A", "成本表A" }, { "B", "电子表B" } };
    }

    public class MenuItemModel
    {
        public string PropertyA { get; set; }
        public string PropertyB { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>Record of a right-click menu choice: State is the index of the chosen item.</summary>
    public class UserSubStrategy_RightMenu
    {
        public int State { get; set; }
        public event EventHandler SubItemEventClick;

        public void Menu(object sender, EventArgs e)
        {
            // sender must be a boxed int, as MenuSubStrategy_RightClick.Click sends. Any other
            // sender throws InvalidCastException.
            State = (int)sender;
            SubItemEventClick?.Invoke(this, e);
        }
    }

    /// <summary>The right-click compare menu: 批量1, 批量2, 单表A, 单表B; MenuClick gets the item index as sender.</summary>
    public class MenuSubStrategy_RightClick
    {
        public static readonly string[] Items = { "批量1模式", "批量2模式", "单表A表模式", "单表B表模式" };
        public event EventHandler MenuClick;

        /// <summary>
        /// The item index goes out as the sender, and the Menu handlers cast it back.
        /// </summary>
        public void Click(int index) => MenuClick?.Invoke(index, EventArgs.Empty);

        public void ShowMenu()
        {
            var menu = new ContextMenuStrip();
            for (int i = 0; i < Items.Length; i++)
            {
                // Copy of i so each lambda keeps its own index. Capturing the for variable would
                // give every item the final value.
                int index = i;
                menu.Items.Add(Items[i], null, (s, e) => Click(index));
            }
            menu.Show(Cursor.Position);
        }
    }

    /// <summary>A menu of data sources (MenuItemModel); SubItemEventClick gets the chosen item.</summary>
    public class RadioSubStrategy
    {
        private readonly List<MenuItemModel> m_Items = new List<MenuItemModel>();
        public event EventHandler<DevExpress.XtraEditors.Controls.ChangingEventArgs> SubItemEventClick;
        public void AddItem(MenuItemModel item) => m_Items.Add(item);

        public void Menu(object sender, EventArgs e)
        {
            // The index must be within the added items, or the list indexer throws.
            var item = m_Items[(int)sender];
            // The old value is null and the new value is the item's Tag.
            SubItemEventClick?.Invoke(this, new DevExpress.XtraEditors.Controls.ChangingEventArgs(null, item.Tag));
        }

        public List<MenuItemModel> ItemsList => m_Items;
    }

    public class MenuSubStrategy
    {
        public event EventHandler MenuClick;
        public List<string> CurrValue { get; set; }

        public void ShowMenu()
        {
            var menu = new ContextMenuStrip();
            // Delegate.Target is the target of the last subscribed handler. Items come from that
            // RadioSubStrategy, and with no such subscriber the menu is empty.
            var items = (MenuClick?.Target as RadioSubStrategy)?.ItemsList ?? new List<MenuItemModel>();
            for (int i = 0; i < items.Count; i++)
            {
                int index = i;
                var mi = (ToolStripMenuItem)menu.Items.Add($"{items[i].PropertyA} {items[i].PropertyB}", null, (s, e) => MenuClick?.Invoke(index, EventArgs.Empty));
                // Checked when CurrValue holds the item's PropertyB.
                mi.Checked = CurrValue != null && CurrValue.Contains(items[i].PropertyB);
            }
            menu.Show(Cursor.Position);
        }
    }

    /// <summary>Data clean-up: drops the day's task data (FormStateAsync) or only the compare states (FormStateAwait).</summary>
    public class FormDataPro
    {
        /// <summary>
        /// Deletes the whole day folder, including Data.db and setting.json.
        /// </summary>
        public Task FormStateAsync() => Task.Run(() => EnvModelX.DeleteDir(EnvModelX.TaskPath));

        public Task FormStateAwait() => Task.Run(() =>
        {
            foreach (var t in new[] { "A", "B" })
            {
                // A table that was never loaded is skipped instead of failing the update.
                if (!EnvModelX.CheckTable(t)) continue;
                // Each table uses its own connection with no shared transaction, so A can be
                // cleared while B is not.
                using (var conn = EnvModelX.Open()) EnvModelX.Exec(conn, $"update [{t}] set 状态=null");
            }
        });
    }

    /// <summary>Asks whether to clean up once the caller has subscribed; EventClick gets "true" on Yes.</summary>
    public class FormData
    {
        private Action<string> eventClick;
        /// <summary>
        /// Adding a handler shows the dialog at once. Every handler subscribed so far gets the
        /// answer.
        /// </summary>
        public event Action<string> EventClick { add { eventClick += value; Ask(); } remove => eventClick -= value; }
        /// <summary>
        /// No and Cancel both send "false".
        /// </summary>
        public void Ask() => eventClick?.Invoke(sluiMessageBox.ShowModal("是否清理数据 ?", "数据清理") == DialogResult.Yes ? "true" : "false");
    }

    /// <summary>The key-row settings dialog.</summary>
    public class Frm明细设置 : XtraForm
    {
        private readonly BetweenNumControl m_KeyA = new BetweenNumControl { Location = new Point(90, 12), Width = 200 };
        private readonly BetweenNumControl m_KeyB = new BetweenNumControl { Location = new Point(90, 44), Width = 200 };

        public static Frm明细设置 UpdatePublisher() => new Frm明细设置();

        public Frm明细设置()
        {
            Text = "明细设置";
            ClientSize = new Size(310, 120);
            Controls.Add(new LabelControl { Text = "A表关键行", Location = new Point(10, 16) });
            Controls.Add(new LabelControl { Text = "B表关键行", Location = new Point(10, 48) });
            Controls.Add(m_KeyA);
            Controls.Add(m_KeyB);
            var ok = new SimpleButton { Text = "确定", Location = new Point(200, 82), DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
            // Key rows are stored 0-based and shown 1-based, so a stored 0 shows as 1. Saving
            // subtracts 1 back.
            m_KeyA.TextBox1.Text = (EnvModelX.iKeyStart + 1).ToString();
            m_KeyA.TextBox2.Text = (EnvModelX.iKeyEnd + 1).ToString();
            m_KeyB.TextBox1.Text = (EnvModelX.iKeyStartB + 1).ToString();
            m_KeyB.TextBox2.Text = (EnvModelX.iKeyEndB + 1).ToString();
            ok.Click += (s, e) =>
            {
                // All four boxes must parse, or nothing is saved. The button still closes the
                // dialog with OK.
                if (int.TryParse(m_KeyA.TextBox1.Text, out int a1) && int.TryParse(m_KeyA.TextBox2.Text, out int a2) && int.TryParse(m_KeyB.TextBox1.Text, out int b1) && int.TryParse(m_KeyB.TextBox2.Text, out int b2))
                {
                    EnvModelX.SaveSetting(new KeyValuePair<string, int>("iKeyStart", a1 - 1), new KeyValuePair<string, int>("iKeyEnd", a2 - 1), new KeyValuePair<string, int>("iKeyStartB", b1 - 1), new KeyValuePair<string, int>("iKeyEndB", b2 - 1));
                }
            };
        }
    }

    /// <summary>Shows the column titles and the rows grouped by state.</summary>
    public class Frm表查看 : XtraForm
    {
        private readonly TextBox m_Text = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, ReadOnly = true };
        public List<BestOfficeSDK.XColumnInfo> TableInfo { get; set; }
        public string JsonCn { get; set; }

        public Frm表查看()
        {
            Text = "表查看";
            ClientSize = new Size(600, 400);
            Controls.Add(m_Text);
        }

        public void SetAlternativesDimensions()
        {
            m_Text.Text = string.Join(Environment.NewLine, (TableInfo ?? new List<BestOfficeSDK.XColumnInfo>()).Select(c => c.ToString())) + Environment.NewLine + JsonCn;
        }
    }
}
