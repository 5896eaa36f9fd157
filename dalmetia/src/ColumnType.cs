/*
 * Holds the type names a column's data type can take, as plain strings.
 */
namespace dalmetia
{
    public class ColumnType
    {
        public const string TypeString = "string";
        public const string TypeInt32 = "int32";
        public const string TypeBool = "bool";
        public const string TypeJson = "json";
    }
}
