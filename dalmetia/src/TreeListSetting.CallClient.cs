using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public partial class TreeListSetting
    {
        /// <summary>Text editor for the columns the presets show.</summary>
        static RepositoryItem CallClient() => new RepositoryItemTextEdit();
    }
}
