/*
 * Fills a combo-box repository item with StaticText.Yes and StaticText.Not and disables typing, so
 * users can only pick those items.
 */
using DevExpress.XtraEditors.Repository;


namespace dalmetia
{
    public class RepositoryItemComboBoxEditSetting
    {
        public static void Setting(RepositoryItemComboBox v,bool evaluateord=true)
        {
            //初始化值
            v.Items.Add(StaticText.Yes);
            v.Items.Add(StaticText.Not);
            //设置下拉菜单不可编辑
            v.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        }
    }
}
