/*
 * Supplies Chinese captions for the DevExpress text-editor context menu by overriding the editor
 * Localizer, and reports its own Language name.
 */
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    public class EditChineseLocalizer : Localizer
    {
        public override string Language
        {
            get { return "ChineseSimpleLocalizer"; }
        }

        public override string GetLocalizedString(StringId instance)
        {
            // Only the six text-edit menu commands get fixed Chinese text; any other StringId
            // falls through to the base localizer, so strings not listed keep their default
            // wording.
            switch (instance)
            {
                case StringId.TextEditMenuCopy:
                    return "复制";
                case StringId.TextEditMenuCut:
                    return "剪贴";
                case StringId.TextEditMenuPaste:
                    return "粘贴";
                case StringId.TextEditMenuSelectAll:
                    return "全选";
                case StringId.TextEditMenuUndo:
                    return "撤销";
                case StringId.TextEditMenuDelete:
                    return "删除";
            }
            return base.GetLocalizedString(instance);
        }
    }
}
