using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class TextEdit_Extensions_Value
    {
        /// <summary>True when the editor holds non-blank text.</summary>
        public static bool IsHasValue(this TextEdit edit) => !string.IsNullOrWhiteSpace(edit.Text);

        /// <summary>True when the editor's text is a number.</summary>
        public static bool IsStringNumber(this TextEdit edit) => decimal.TryParse(edit.Text.Trim(), out _);
    }
}
