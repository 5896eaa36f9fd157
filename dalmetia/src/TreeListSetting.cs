/*
 * Configures DevExpress TreeList controls through a small set of presets. ApplyFullShow, which
 * Setting simply calls, gives a read-only view: it restyles read-only columns, blanks cells that
 * display "Null" and then applies the OnlyRead preset. ApplyCatShow chooses which columns to show
 * from three static field-name lists plus six named fields, then applies the CanEdit preset.
 * SetTableScene sets the options for a preset and always ends with AutoFollowCheck, which
 * best-fits every column. Both show methods call SetTableScene last, so its options override
 * anything they set before.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace dalmetia
{
    public partial class TreeListSetting
    {
        /// <summary>
        /// Presets applied by SetTableScene. OnlyRead has no column menu, fills the width and
        /// allows single selection only. ReadCanCopy adds multi-select and an always-visible find
        /// panel but stays read-only. CanEdit is ReadCanCopy with editing turned on.
        /// </summary>
        public enum ETableSubject
        {
            OnlyRead,
            ReadCanCopy,
            CanEdit
        }

        /// <summary>
        /// Applies the read-only full-show preset. The iscounter argument does not change the
        /// result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Setting(TreeList treeList, bool iscounter = false)
        {
            ApplyFullShow(treeList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ApplyTreeStyle(object tree, int flags = 16777185)
        {
            TreeList treeList = tree as TreeList;
            treeList.OptionsMenu.ShowExpandCollapseItems = true;
            treeList.Appearance.FooterPanel.BackColor = Color.FromArgb(0, 183, 195);
            treeList.Appearance.FooterPanel.BackColor2 = Color.FromArgb(0, 183, 195);

            treeList.TreeViewFieldName = "ParentID";
            // Builds the hierarchy from the data: a row whose ParentID equals another row's ID is
            // nested under that row.
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsSelection.InvertSelection = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetTableScene(TreeList treeList, ETableSubject scene)
        {
            // An enum value outside the three cases changes no option, but AutoFollowCheck below
            // still runs.
            switch (scene)
            {
                case ETableSubject.OnlyRead:
                    treeList.OptionsMenu.EnableColumnMenu = false;
                    treeList.OptionsView.AutoWidth = true;
                    // OnlyRead blocks editing in two ways, by turning Editable off and ReadOnly
                    // on.
                    treeList.OptionsBehavior.Editable = false;
                    treeList.OptionsSelection.MultiSelect = false;
                    treeList.OptionsSelection.UseIndicatorForSelection = false;
                    treeList.OptionsBehavior.ReadOnly = true;
                    // Clearing the focused node means no row looks selected right after switching
                    // presets.
                    treeList.FocusedNode = null;
                    treeList.OptionsSelection.MultiSelect = false;
                    break;
                case ETableSubject.ReadCanCopy:
                    treeList.OptionsMenu.EnableColumnMenu = true;
                    treeList.OptionsMenu.ShowIncrementalSearchItem = true;
                    treeList.OptionsMenu.ShowFooterItem = false;
                    treeList.OptionsFind.AlwaysVisible = true;
                    // With AutoWidth off, columns keep their best-fit widths and the tree scrolls
                    // horizontally instead of squeezing every column into the control's width.
                    treeList.OptionsView.AutoWidth = false;
                    treeList.OptionsSelection.MultiSelect = true;
                    treeList.OptionsSelection.UseIndicatorForSelection = false;
                    treeList.OptionsBehavior.Editable = false;
                    treeList.OptionsBehavior.ReadOnly = true;
                    treeList.FocusedNode = null;
                    break;
                case ETableSubject.CanEdit:
                    treeList.OptionsMenu.EnableColumnMenu = true;
                    treeList.OptionsMenu.ShowIncrementalSearchItem = true;
                    treeList.OptionsMenu.ShowFooterItem = false;
                    treeList.OptionsFind.AlwaysVisible = true;
                    treeList.OptionsView.AutoWidth = false;
                    treeList.OptionsSelection.MultiSelect = true;
                    treeList.OptionsSelection.UseIndicatorForSelection = false;
                    // Differs from ReadCanCopy only in these two flags.
                    treeList.OptionsBehavior.Editable = true;
                    treeList.OptionsBehavior.ReadOnly = false;
                    treeList.FocusedNode = null;
                    break;
                default:
                    break;
            }
            // Runs after every preset, so columns are resized to their content each time a preset
            // is applied.
            AutoFollowCheck(treeList);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AutoFollowCheck(TreeList treeList)
        {
            foreach (TreeListColumn column in treeList.Columns)
            {
                // BestFit sizes a column to its header and cell contents.
                column.BestFit();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ClearNullText(object tree, object state)
        {
            TreeList treeList = tree as TreeList;
            // Every node from GetNodeList is checked against every column, so the work grows with
            // nodes × columns.
            foreach (TreeListNode node in treeList.GetNodeList())
            {
                for (int i = 0; i < treeList.Columns.Count; i++)
                {
                    // The match is exact and case-sensitive, so "null" or " Null" is left alone.
                    // SetValue writes the empty string into the node's value, not only into what
                    // is displayed.
                    if (node.GetDisplayText(treeList.Columns[i]) == "Null")
                    {
                        node.SetValue(treeList.Columns[i], string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Field names are matched exactly and case-sensitively by List.Contains. A column in any
        /// of the three lists is kept visible, best-fitted, given the CallClient editor and painted
        /// LemonChiffon.
        /// </summary>
        static List<string> _TextColumns = new List<string>()
        {
            "CodeName","Title","Printer","Memo2","Memo1","Memo","发料数量","物料内码","FullName","Name",
            "币别名称","完成数量","库存数量","领料数量","厂商单号","入库日期","CompanyName","箱号","数量","ProjectInfoName",
            "PartCode", "生产订单号", "工单号", "物料料号", "物料名称","FID","bizDate","BIL_NO","BARCODE","cmplTime","workCenterName","BTY_CODE","CATEGORY_CODE",
            "vendorNo","bagIndex"
        };
        /// <summary>
        /// Columns in this list are treated exactly like those in _TextColumns.
        /// </summary>
        static List<string> _QtyColumns = new List<string>()
        {
             "ClosingQty","MoveQty","Qo2Qty","Qo3Qty","bagCount"
        };
        /// <summary>
        /// Columns in this list are treated exactly like those in _TextColumns and _QtyColumns.
        /// </summary>
        static List<string> _ExtraColumns = new List<string>()
        {
            "md5","Remark","md5_1"
        };
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyCatShow(TreeList treeList, bool showOptionalColumns = true)
        {
            // The same footer colour and indicator setup as ApplyTreeStyle, but without the ID and
            // ParentID binding.
            treeList.OptionsMenu.ShowExpandCollapseItems = true;
            treeList.OptionsView.ShowIndicator = false;
            treeList.Appearance.FooterPanel.BackColor = Color.FromArgb(0, 183, 195);
            treeList.Appearance.FooterPanel.BackColor2 = Color.FromArgb(0, 183, 195);
            // Only even rows are tinted, so rows alternate with the default background.
            treeList.Appearance.EvenRow.BackColor = Color.FromArgb(224, 255, 255);
            treeList.Appearance.OddRow.BackColor = Color.Empty;
            treeList.OptionsView.EnableAppearanceOddRow = true;
            // Each column is checked against the lists in order and the first match wins. Because
            // all three branches do the same thing, the order does not change the result.
            for (int i = 0; i < treeList.Columns.Count; i++)
            {
                if (_TextColumns.Contains(treeList.Columns[i].FieldName))
                {
                    treeList.Columns[i].BestFit();
                    // CallClient() is called separately for each matching column.
                    treeList.Columns[i].ColumnEdit = CallClient();
                    treeList.Columns[i].AppearanceCell.BackColor = Color.LemonChiffon;
                }
                else if (_QtyColumns.Contains(treeList.Columns[i].FieldName))
                {
                    treeList.Columns[i].BestFit();
                    treeList.Columns[i].ColumnEdit = CallClient();
                    treeList.Columns[i].AppearanceCell.BackColor = Color.LemonChiffon;
                }
                else if (_ExtraColumns.Contains(treeList.Columns[i].FieldName))
                {
                    treeList.Columns[i].BestFit();
                    treeList.Columns[i].ColumnEdit = CallClient();
                    treeList.Columns[i].AppearanceCell.BackColor = Color.LemonChiffon;
                }
                else
                {
                    // Hidden by default. The six field names below are shown again selectively.
                    treeList.Columns[i].Visible = false;
                    // Any column that is in none of the lists and is not one of these six names
                    // stays hidden.
                    if (treeList.Columns[i].FieldName == "number" || treeList.Columns[i].FieldName == "productNumber" || treeList.Columns[i].FieldName == "finishqty" || treeList.Columns[i].FieldName == "shippedqty"||treeList.Columns[i].FieldName=="RQTY"||treeList.Columns[i].FieldName == "OQTY")
                    {
                        if(treeList.Columns[i].FieldName == "productNumber" || treeList.Columns[i].FieldName == "finishqty" || treeList.Columns[i].FieldName == "shippedqty")
                        {
                             // With showOptionalColumns false these three columns stay hidden and are also
                             // left out of the customization form.
                             treeList.Columns[i].VisibleIndex = -1;
                             treeList.Columns[i].Visible = showOptionalColumns;
                             treeList.Columns[i].OptionsColumn.ShowInCustomizationForm = showOptionalColumns;
                        }
                        else
                        {
                            // number, RQTY and OQTY are always shown and best-fitted, whatever
                            // showOptionalColumns is.
                            treeList.Columns[i].Visible = true;
                            treeList.Columns[i].BestFit();
                        }

                        // Read-only key columns get footer-coloured cells with white text and
                        // cannot be hidden by the user.
                        if (treeList.Columns[i].ReadOnly)
                        {
                            treeList.Columns[i].OptionsColumn.ReadOnly = true;
                            treeList.Columns[i].AppearanceCell.BackColor = treeList.Appearance.FooterPanel.BackColor;
                            treeList.Columns[i].AppearanceCell.BackColor2 = treeList.Appearance.FooterPanel.BackColor;
                            treeList.Columns[i].AppearanceCell.ForeColor = Color.White;
                            treeList.Columns[i].LayerIndex = 110;
                            treeList.Columns[i].OptionsColumn.AllowShowHide = false;
                        }
                        else
                        {
                            treeList.Columns[i].OptionsColumn.ReadOnly = false;
                            // An editable special column gets the CallClient editor but keeps the
                            // default cell colours, unlike the LemonChiffon list columns.
                            treeList.Columns[i].ColumnEdit = CallClient();
                        }
                    }
                }
            }
            // Applied last, so the edit preset's options win over anything set above. Its BestFit
            // pass resizes the columns again.
            SetTableScene(treeList, ETableSubject.CanEdit);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyFullShow(TreeList treeList)
        {
            // Unlike ApplyCatShow, the full view hides the expand and collapse menu items.
            treeList.OptionsMenu.ShowExpandCollapseItems = false;
            treeList.OptionsView.ShowIndicator = false;
            for (int i = 0; i < treeList.Columns.Count; i++)
            {
                // Only columns already marked read-only are restyled. The cell colour is copied
                // from whatever footer colour the tree has at this moment, which this method does
                // not set itself.
                if (treeList.Columns[i].ReadOnly)
                {
                    treeList.Columns[i].OptionsColumn.ReadOnly = true;
                    treeList.Columns[i].AppearanceCell.BackColor = treeList.Appearance.FooterPanel.BackColor;
                    treeList.Columns[i].AppearanceCell.BackColor2 = treeList.Appearance.FooterPanel.BackColor;
                    treeList.Columns[i].AppearanceCell.ForeColor = Color.White;
                    treeList.Columns[i].LayerIndex = 110;
                    treeList.Columns[i].OptionsColumn.AllowShowHide = false;
                }
            }
            // Runs before the preset, so the following BestFit measures the blanked cells rather
            // than the "Null" text.
            ClearNullText(treeList, null);
            // OnlyRead turns editing off, so the blanked cells cannot be changed by the user
            // afterwards.
            SetTableScene(treeList, TreeListSetting.ETableSubject.OnlyRead);
            treeList.GetNodeList();
        }
    }
}
