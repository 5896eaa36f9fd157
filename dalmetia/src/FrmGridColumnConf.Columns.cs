using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>The dialog over a view's columns, as GridColumnConfHelper opens it.</summary>
    public partial class FrmGridColumnConf
    {
        /// <summary>When set, the check callbacks get only the read-only columns.</summary>
        public bool IsCheckReadOnlyOnly { get; set; }

        public IGridConfBase GridConfDescBase { get; set; }

        public Action CallBackAction { get; set; }

        public Action<GridColumn, int> CheckColumnAction { get; set; }

        public Action<TreeListColumn, int> CheckColumnAction2 { get; set; }

        /// <summary>
        /// This is true only when the dialog closed with OK.
        /// </summary>
        public bool IsSave => DialogResult == DialogResult.OK;

        public void LoadGridColumnConfig(GridColumnCollection columns, List<string> exceptFieldNames = null)
        {
            // Excluded fields are never listed, so OK leaves those columns untouched.
            LoadColumns(columns.Where(c => exceptFieldNames == null || !exceptFieldNames.Contains(c.FieldName)).ToList(), c => c.FieldName, c => c.GetCaption(), c => c.Visible,
                (c, caption, show, index) =>
                {
                    c.Caption = caption;
                    c.Visible = show;
                    // A hidden column keeps its previous VisibleIndex.
                    if (show) c.VisibleIndex = index;
                    // Unless IsCheckReadOnlyOnly is set, every column is passed to the callback.
                    if (!IsCheckReadOnlyOnly || c.OptionsColumn.ReadOnly) CheckColumnAction?.Invoke(c, index);
                });
        }

        public void LoadGridColumnConfig(TreeListColumnCollection columns)
        {
            LoadColumns(columns.ToList(), c => c.FieldName, c => c.Caption, c => c.Visible,
                (c, caption, show, index) =>
                {
                    c.Caption = caption;
                    c.Visible = show;
                    if (show) c.VisibleIndex = index;
                    if (!IsCheckReadOnlyOnly || c.ReadOnly) CheckColumnAction2?.Invoke(c, index);
                });
        }

        /// <summary>Lists the columns; OK applies the rows back to them in the listed order and stores the list in GridConfDescBase.</summary>
        void LoadColumns<T>(List<T> cols, Func<T, string> field, Func<T, string> caption, Func<T, bool> visible, Action<T, string, bool, int> apply)
        {
            Setting(new JArray(cols.Select(c => new JObject { [colField.FieldName] = field(c), [colDisplay.FieldName] = caption(c), [colIsShow.FieldName] = visible(c) })));
            SaveAction = () =>
            {
                // Index advances for every matched row, including hidden ones. For example, with A
                // shown, B hidden and C shown, A gets 0 and C gets 2.
                int index = 0;
                foreach (JObject item in GetUserConf())
                {
                    // Rows are matched by field name, and the first column with that name wins. A
                    // row with no column is skipped and uses no index.
                    T col = cols.FirstOrDefault(c => field(c) == (string)item[colField.FieldName]);
                    if (col != null) apply(col, (string)item[colDisplay.FieldName], (bool)item[colIsShow.FieldName], index++);
                }
                // Columns are applied before the list is stored, and CallBackAction runs last,
                // after both.
                if (GridConfDescBase != null) GridConfDescBase.JArrGridConf = GetUserConf();
                CallBackAction?.Invoke();
            };
            ResumeAction = () =>
            {
                GridConfDescBase?.ResumeConf();
                CallBackAction?.Invoke();
            };
        }
    }
}
