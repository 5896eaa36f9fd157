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
        public static void Setting(TreeList spec, bool iscounter = false)
        {
            ApplyFullShow(spec);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ApplyTreeStyle(object tree, int flags = 16777185)
        {
            TreeList treeList = tree as TreeList;
            treeList.OptionsMenu.ShowExpandCollapseItems = true;
            treeList.Appearance.FooterPanel.BackColor = Color.FromArgb(0, 183, 195);
            treeList.Appearance.FooterPanel.BackColor2 = Color.FromArgb(0, 183, 195);

            treeList.TreeViewFieldName = "ParentID";
            treeList.KeyFieldName = "ID";
            treeList.ParentFieldName = "ParentID";
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsSelection.InvertSelection = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SetTableScene(TreeList ident, ETableSubject ord)
        {
            TreeList field = ident as TreeList;
            switch (ord)
            {
                case ETableSubject.OnlyRead:
                    field.OptionsMenu.EnableColumnMenu = false;
                    field.OptionsView.AutoWidth = true;
                    field.OptionsBehavior.Editable = false;
                    field.OptionsSelection.MultiSelect = false;
                    field.OptionsSelection.UseIndicatorForSelection = false;
                    field.OptionsBehavior.ReadOnly = true;
                    // Clearing the focused node means no row looks selected right after switching
                    // presets.
                    field.FocusedNode = null;
                    field.OptionsSelection.MultiSelect = false;
                    break;
                case ETableSubject.ReadCanCopy:
                    field.OptionsMenu.EnableColumnMenu = true;
                    field.OptionsMenu.ShowIncrementalSearchItem = true;
                    field.OptionsMenu.ShowFooterItem = false;
                    field.OptionsFind.AlwaysVisible = true;
                    field.OptionsView.AutoWidth = false;
                    field.OptionsSelection.MultiSelect = true;
                    field.OptionsSelection.UseIndicatorForSelection = false;
                    field.OptionsBehavior.Editable = false;
                    field.OptionsBehavior.ReadOnly = true;
                    field.FocusedNode = null;
                    break;
                case ETableSubject.CanEdit:
                    field.OptionsMenu.EnableColumnMenu = true;
                    field.OptionsMenu.ShowIncrementalSearchItem = true;
                    field.OptionsMenu.ShowFooterItem = false;
                    field.OptionsFind.AlwaysVisible = true;
                    field.OptionsView.AutoWidth = false;
                    field.OptionsSelection.MultiSelect = true;
                    field.OptionsSelection.UseIndicatorForSelection = false;
                    field.OptionsBehavior.Editable = true;
                    field.OptionsBehavior.ReadOnly = false;
                    field.FocusedNode = null;
                    break;
                default:
                    break;
            }
            AutoFollowCheck(ident);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void AutoFollowCheck(TreeList item)
        {
            TreeList value = item as TreeList;
            foreach (TreeListColumn tap in value.Columns)
            {
                tap.BestFit();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ClearNullText(object tree, object state)
        {
            TreeList treeList = tree as TreeList;
            foreach (TreeListNode node in treeList.GetNodeList())
            {
                for (int i = 0; i < treeList.Columns.Count; i++)
                {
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
        static List<string> _QtyColumns = new List<string>()
        {
             "ClosingQty","MoveQty","Qo2Qty","Qo3Qty","bagCount"
        };
        static List<string> _ExtraColumns = new List<string>()
        {
            "md5","Remark","md5_1"
        };
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyCatShow(TreeList config, bool isresult = true)
        {
            TreeList spec = config as TreeList;
            config.OptionsMenu.ShowExpandCollapseItems = true;
            config.OptionsView.ShowIndicator = false;
            spec.Appearance.FooterPanel.BackColor = Color.FromArgb(0, 183, 195);
            spec.Appearance.FooterPanel.BackColor2 = Color.FromArgb(0, 183, 195);
            // Only even rows are tinted, so rows alternate with the default background.
            spec.Appearance.EvenRow.BackColor = Color.FromArgb(224, 255, 255);
            spec.Appearance.OddRow.BackColor = Color.Empty;
            spec.OptionsView.EnableAppearanceOddRow = true;
            for (int i = 0; i < spec.Columns.Count; i++)
            {
                if (_TextColumns.Contains(spec.Columns[i].FieldName))
                {
                    spec.Columns[i].BestFit();
                    spec.Columns[i].ColumnEdit = CallClient();
                    spec.Columns[i].AppearanceCell.BackColor = Color.LemonChiffon;
                }
                else if (_QtyColumns.Contains(spec.Columns[i].FieldName))
                {
                    spec.Columns[i].BestFit();
                    spec.Columns[i].ColumnEdit = CallClient();
                    spec.Columns[i].AppearanceCell.BackColor = Color.LemonChiffon;
                }
                else if (_ExtraColumns.Contains(spec.Columns[i].FieldName))
                {
                    spec.Columns[i].BestFit();
                    spec.Columns[i].ColumnEdit = CallClient();
                    spec.Columns[i].AppearanceCell.BackColor = Color.LemonChiffon;
                }
                else
                {
                    // Hidden by default. The six field names below are shown again selectively.
                    spec.Columns[i].Visible = false;
                    if (spec.Columns[i].FieldName == "number" || spec.Columns[i].FieldName == "productNumber" || spec.Columns[i].FieldName == "finishqty" || spec.Columns[i].FieldName == "shippedqty"||spec.Columns[i].FieldName=="RQTY"||spec.Columns[i].FieldName == "OQTY")
                    {
                        if(spec.Columns[i].FieldName == "productNumber" || spec.Columns[i].FieldName == "finishqty" || spec.Columns[i].FieldName == "shippedqty")
                        {
                             // With isresult false these three columns stay hidden and are also
                             // left out of the customization form.
                             spec.Columns[i].Visible = isresult;
                             spec.Columns[i].OptionsColumn.ShowInCustomizationForm = isresult;
                             spec.Columns[i].VisibleIndex = -1;
                        }
                        else
                        {
                            spec.Columns[i].Visible = true;
                            spec.Columns[i].BestFit();
                        }

                        // Read-only key columns get footer-coloured cells with white text and
                        // cannot be hidden by the user.
                        if (spec.Columns[i].ReadOnly)
                        {
                            spec.Columns[i].OptionsColumn.ReadOnly = true;
                            spec.Columns[i].AppearanceCell.BackColor = spec.Appearance.FooterPanel.BackColor;
                            spec.Columns[i].AppearanceCell.BackColor2 = spec.Appearance.FooterPanel.BackColor;
                            spec.Columns[i].AppearanceCell.ForeColor = Color.White;
                            spec.Columns[i].LayerIndex = 110;
                            spec.Columns[i].OptionsColumn.AllowShowHide = false;
                        }
                        else
                        {
                            spec.Columns[i].OptionsColumn.ReadOnly = false;
                            spec.Columns[i].ColumnEdit = CallClient();
                        }
                    }
                }
            }
            // Applied last, so the edit preset's options win over anything set above. Its BestFit
            // pass resizes the columns again.
            SetTableScene(spec, ETableSubject.CanEdit);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ApplyFullShow(TreeList info)
        {
            TreeList asset = info as TreeList;
            asset.OptionsMenu.ShowExpandCollapseItems = false;
            asset.OptionsView.ShowIndicator = false;
            for (int i = 0; i < asset.Columns.Count; i++)
            {
                if (asset.Columns[i].ReadOnly)
                {
                    asset.Columns[i].OptionsColumn.ReadOnly = true;
                    asset.Columns[i].AppearanceCell.BackColor = asset.Appearance.FooterPanel.BackColor;
                    asset.Columns[i].AppearanceCell.BackColor2 = asset.Appearance.FooterPanel.BackColor;
                    asset.Columns[i].AppearanceCell.ForeColor = Color.White;
                    asset.Columns[i].LayerIndex = 110;
                    asset.Columns[i].OptionsColumn.AllowShowHide = false;
                }
            }
            // Runs before the preset, so the following BestFit measures the blanked cells rather
            // than the "Null" text.
            ClearNullText(asset, null);
            SetTableScene(asset, TreeListSetting.ETableSubject.OnlyRead);
            asset.GetNodeList();
        }
    }
}
