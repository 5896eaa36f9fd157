namespace alvonor.Common.Model
{
    /// <summary>表字段的元数据。</summary>
    public class FieldMetaModel
    {
        /// <summary>
        /// Every member is a string, so when filled by FormatList each mapped column goes through
        /// Convert.ToString, whatever its type.
        /// </summary>
        public string TABLE_NAME { get; set; }
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        public string Deciaml { get; set; }
        public string FieldLength { get; set; }
        public string PRI { get; set; }
        public string IsNullable { get; set; }
        public string ExtraInfo { get; set; }
        public string AllowEmpty { get; set; }
        public string HKeys { get; set; }
        public string Column_Chinese_Name { get; set; }
    }
}
