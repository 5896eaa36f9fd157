/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class SchemaReader
{
    internal static SchemaReader AssetModel;
    internal static SchemaReader InstantiateStrategy;
}
