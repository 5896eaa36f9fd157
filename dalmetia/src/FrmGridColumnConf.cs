/*
 * Edits a column configuration held as a JArray of objects with FieldName, DisplayName and IsShow
 * keys. Setting must supply the array before the form loads; Load copies each object into a
 * DataTable row that also keeps the object itself. The user edits, reorders, deletes or toggles
 * rows; OK checks for blank and duplicate field names, rebuilds the array in grid order, runs
 * SaveAction and closes with OK, after which GetUserConf returns the new array. Reset only runs
 * ResumeAction and closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Newtonsoft.Json.Linq;

using BRIVONOR;

namespace dalmetia
{
    public partial class FrmGridColumnConf : XtraForm
    {
        /// <summary>
        /// Holds the array given to Setting until a successful OK replaces it with the rebuilt one;
        /// null loads an empty grid.
        /// </summary>
        JArray m_Datatable = null;

        /// <summary>
        /// 是否检查重复
        /// </summary>
        public bool CheckRepeat { get; set; } = true;

        /// <summary>
        /// 恢复默认配置
        /// </summary>
        public Action ResumeAction { get; set; }

        /// <summary>
        /// 保存配置
        /// </summary>
        public Action SaveAction { get; set; }

        public FrmGridColumnConf()
        {
            InitializeComponent();
        }

        void FormLoad(object sender, EventArgs e)
        {
            InitCheckEdit();
            LoadRows();
            // Called directly so the count label has its text as soon as the rows are loaded.
            m_GrvLink_RowCountChanged(sender, e);
        }

        void InitCheckEdit()
        {
            repositoryIsShow.ValueChecked = Convert.ToBoolean(1);
            repositoryIsShow.ValueUnchecked = Convert.ToBoolean(0);
        }

        /// <summary>
        /// 设置表格数据
        /// </summary>
        /// <param name="columnConfig"></param>
        public void Setting(JArray columnConfig)
        {
            m_Datatable = columnConfig;
        }

        /// <summary>
        /// 获取用户配置
        /// </summary>
        public JArray GetUserConf()
        {
            return m_Datatable;
        }

        void LoadRows()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(colField.FieldName, typeof(string));
            dt.Columns.Add(colDisplay.FieldName, typeof(string));
            // Typed object so IsShow keeps whatever raw value the JSON held (bool, "1", number);
            // rows added through the new-item row start as true.
            dt.Columns.Add(colIsShow.FieldName, typeof(object)).DefaultValue = true;
            // Keeps the source JObject so SaveRows can write onto it and keep any other keys it
            // has.
            dt.Columns.Add("Source", typeof(JObject));
            if (m_Datatable != null)
            {
                // Array entries that are not objects are skipped.
                foreach (JObject item in m_Datatable.OfType<JObject>())
                {
                    dt.Rows.Add(
                        Convert.ToString(item[colField.FieldName]),
                        Convert.ToString(item[colDisplay.FieldName]),
                        (item[colIsShow.FieldName] as JValue)?.Value,
                        item);
                }
            }
            gridControl.DataSource = dt;
        }

        void SaveRows()
        {
            JArray array = new JArray();
            for (int i = 0; i < m_GrvLink.RowCount; i++)
            {
                DataRow dr = m_GrvLink.GetDataRow(i);
                if (dr == null)
                {
                    continue;
                }
                // Rows added in the grid have no Source, so a fresh object is built for them.
                JObject item = dr["Source"] as JObject ?? new JObject();
                item[colField.FieldName] = dr[colField.FieldName].ToStr();
                item[colDisplay.FieldName] = dr[colDisplay.FieldName].ToStr();
                item[colIsShow.FieldName] = IsShow(dr[colIsShow.FieldName]);
                array.Add(item);
            }
            m_Datatable = array;
        }

        static bool IsShow(object value)
        {
            // Only "1" or "true" in any case, after trimming, count as shown: bool true gives
            // "True" and is shown, while "0", "yes" and null give false.
            string text = Convert.ToString(value).Trim();
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 将各种取值转换为勾选状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void repositoryIsShow_QueryCheckStateByValue(object sender, QueryCheckStateByValueEventArgs e)
        {
            e.CheckState = IsShow(e.Value) ? CheckState.Checked : CheckState.Unchecked;
            // Handled stops the editor from comparing against ValueChecked, so string or numeric
            // values such as "1" display as checked.
            e.Handled = true;
        }

        void repositoryIsShow_EditValueChanged(object sender, EventArgs e)
        {
            // Posts the checkbox value to the row at once, so a click counts without leaving the
            // cell.
            m_GrvLink.PostEditor();
        }

        void m_GrvLink_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && e.RowHandle >= 0)
            {
                // Row handles are 0-based, so the indicator shows 1 for handle 0; negative handles
                // such as the new-item row get no number.
                e.Info.DisplayText = (e.RowHandle + 1).ToString();
            }
        }

        void m_GrvLink_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            string field = m_GrvLink.GetRowCellValue(e.RowHandle, colField).ToStr().Trim();
            string display = m_GrvLink.GetRowCellValue(e.RowHandle, colDisplay).ToStr().Trim();
            if (field == "" || display == "")
            {
                // An invalid row keeps focus until both names are filled; the InvalidRowException
                // handler shows ErrorText.
                e.Valid = false;
                e.ErrorText = "请输入字段名和显示名称。";
            }
        }

        void m_GrvLink_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.DisplayError;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            m_GrvLink.CloseEditor();
            // Commits the cell being edited; if that row fails ValidateRow, nothing is saved.
            if (!m_GrvLink.UpdateCurrentRow())
            {
                return;
            }

            List<string> fieldList = new List<string>();
            int repeatCout = 0;
            for (int i = 0; i < m_GrvLink.RowCount; i++)
            {
                string fieldName = m_GrvLink.GetRowCellValue(i, colField).ToStr();
                if (fieldName.Trim() == "" || m_GrvLink.GetRowCellValue(i, colDisplay).ToStr().Trim() == "")
                {
                    BWinTip.Show("请输入字段名和显示名称。");
                    m_GrvLink.FocusedRowHandle = i;
                    return;
                }
                // Duplicates compare untrimmed names with case: A, B, A, A keeps {A, B} and counts
                // 2, while "A" and "A " differ.
                if (!fieldList.Contains(fieldName))
                {
                    fieldList.Add(fieldName);
                    continue;
                }
                repeatCout++;
            }

            if (repeatCout > 0 && CheckRepeat)
            {
                BWinTip.Show($"表格字段中有{repeatCout}项重复，请手动删除重复项");
                return;
            }

            // The array is rebuilt before SaveAction runs, so the callback can read it through
            // GetUserConf.
            SaveRows();
            SaveAction?.Invoke();
            DialogResult = DialogResult.OK;
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        void btnReset_Click(object sender, EventArgs e)
        {
            ResumeAction?.Invoke();
            // Cancel keeps m_Datatable unchanged; restoring defaults is left to ResumeAction.
            DialogResult = DialogResult.Cancel;
        }

        void btnUp_Click(object sender, EventArgs e)
        {
            MoveFocusedRow(-1);
        }

        void btnDown_Click(object sender, EventArgs e)
        {
            MoveFocusedRow(1);
        }

        void MoveFocusedRow(int offset)
        {
            m_GrvLink.CloseEditor();
            if (!m_GrvLink.UpdateCurrentRow())
            {
                return;
            }
            int rowHandle = m_GrvLink.FocusedRowHandle;
            int targetHandle = rowHandle + offset;
            // Moving the first row up or the last row down gives an out-of-range target and does
            // nothing.
            if (rowHandle < 0 || targetHandle < 0 || targetHandle >= m_GrvLink.RowCount)
            {
                return;
            }
            DataRow row = m_GrvLink.GetDataRow(rowHandle);
            DataRow target = m_GrvLink.GetDataRow(targetHandle);
            if (row == null || target == null)
            {
                return;
            }
            // All cell values, Source included, are swapped between the two rows, and focus
            // follows the moved values.
            object[] values = row.ItemArray;
            row.ItemArray = target.ItemArray;
            target.ItemArray = values;
            m_GrvLink.FocusedRowHandle = targetHandle;
        }

        void m_GrvLink_RowCountChanged(object sender, EventArgs e)
        {
            labCount.Text = $"共{m_GrvLink.RowCount}项";
        }

        void m_GrvLink_KeyDown(object sender, KeyEventArgs e)
        {
            // While a cell is being edited, Delete is left to the editor to remove text instead of
            // the row.
            if (e.KeyCode == Keys.Delete && !m_GrvLink.IsEditing)
            {
                m_GrvLink.DeleteRow(m_GrvLink.FocusedRowHandle);
            }
        }

        void m_GrvLink_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                popupMenu.ShowPopup(Control.MousePosition);
            }
        }

        void bbiShowAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAllShow(true);
        }

        void bbiHideAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetAllShow(false);
        }

        void bbiDeleteRow_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_GrvLink.DeleteRow(m_GrvLink.FocusedRowHandle);
        }

        /// <summary>
        /// 更改所有字段显示
        /// </summary>
        /// <param name="show"></param>
        void SetAllShow(bool show)
        {
            // Every row gets a bool, which the check editor shows directly.
            int rowCount = m_GrvLink.RowCount;
            int currRowHandle = 0;
            while (currRowHandle < rowCount)
            {
                m_GrvLink.SetRowCellValue(currRowHandle, colIsShow, show);
                currRowHandle++;
            }
        }
    }
}
