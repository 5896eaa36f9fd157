/*
 * Holds the string keys used to name column settings, such as caption, field name, widths,
 * visibility, data type and export flag.
 */
namespace dalmetia
{
    public class ColumnConf
    {
        public const string Caption = "Caption";
        public const string FieldName = "FieldName";
        public const string Width = "Width";
        public const string MaxWidth = "MaxWidth";
        public const string MinWidth = "MinWidth";
        public const string Visible = "Visible";

        public const string Name = "Name";
        public const string DataTypeName = "DataType";

        public const string IsExported = "IsExported";
    }
}
