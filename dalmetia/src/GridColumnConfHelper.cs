/*
 * Opens the column configuration dialog for a grid view, a banded grid view or a tree list, and
 * reports whether the user saved. Each overload creates a fresh FrmGridColumnConf and sets its
 * read-only mode and configuration source. It wraps the optional refresh and per-column check
 * callbacks so the dialog can call them even when they are null. It then loads the view's columns,
 * shows the dialog modally and returns its IsSave flag once it closes.
 */
using dalmetia.Others;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;

namespace dalmetia
{
    public class GridColumnConfHelper
    {
        /// <summary>
        /// The onlyReadOnly argument goes straight to the dialog's IsCheckReadOnlyOnly flag.
        /// </summary>
        public static bool ShowConfDialog(GridView gridView, IGridConfBase gridConfBase, Action updateGrid = null, Action<GridColumn, int> checkFunc = null, bool onlyReadOnly = false)
        {
            FrmGridColumnConf dlg = new FrmGridColumnConf();
            dlg.IsCheckReadOnlyOnly = onlyReadOnly;
            dlg.GridConfDescBase = gridConfBase;
            // The dialog always gets a non-null callback; when updateGrid is null, calling it does
            // nothing.
            dlg.CallBackAction = new Action(delegate ()
            {
                if (updateGrid != null)
                    updateGrid();
            });
            // The dialog's column and index are passed to checkFunc only when one was supplied.
            dlg.CheckColumnAction = delegate (GridColumn col, int colIndex)
            {
                if (checkFunc != null)
                {
                    checkFunc(col, colIndex);
                }
            };
            // Columns are loaded before ShowDialog so the dialog opens with the grid's current
            // columns.
            dlg.LoadGridColumnConfig(gridView.Columns);
            // ShowDialog blocks until the dialog closes, so IsSave read afterwards holds the
            // user's final choice.
            dlg.ShowDialog();
            return dlg.IsSave;
        }

        /// <summary>
        /// The banded overload always turns off read-only-only mode, and it passes
        /// exceptColumnFieldName along with the columns to the loader.
        /// </summary>
        public static bool ShowBandedConfDialog(BandedGridView gridView, IGridConfBase gridConfBase, Action updateGrid, Action<GridColumn, int> checkFunc, List<string> exceptColumnFieldName, bool CascadeColumn = true)
        {
            FrmGridColumnConf dlg = new FrmGridColumnConf();
            dlg.IsCheckReadOnlyOnly = false;
            dlg.GridConfDescBase = gridConfBase;
            dlg.CallBackAction = new Action(delegate ()
            {
                if (updateGrid != null)
                    updateGrid();
            });
            dlg.CheckColumnAction = delegate (GridColumn col, int colIndex)
            {
                if (checkFunc != null)
                {
                    checkFunc(col, colIndex);
                }
            };
            dlg.LoadGridColumnConfig(gridView.Columns, exceptColumnFieldName);
            dlg.ShowDialog();
            return dlg.IsSave;
        }

        public static bool ShowConfDialog(TreeList gridView, IGridConfBase gridConfBase, Action updateGrid = null, Action<TreeListColumn, int> checkFunc = null, bool onlyReadOnly = false)
        {
            FrmGridColumnConf dlg = new FrmGridColumnConf();
            dlg.IsCheckReadOnlyOnly = onlyReadOnly;
            dlg.GridConfDescBase = gridConfBase;
            dlg.CallBackAction = new Action(delegate ()
            {
                if (updateGrid != null)
                    updateGrid();
            });
            // The tree list overload uses CheckColumnAction2, because its callback receives a
            // TreeListColumn instead of a GridColumn.
            dlg.CheckColumnAction2 = delegate (TreeListColumn col, int colIndex)
            {
                if (checkFunc != null)
                {
                    checkFunc(col, colIndex);
                }
            };
            dlg.LoadGridColumnConfig(gridView.Columns);
            dlg.ShowDialog();
            return dlg.IsSave;
        }

    }
}
