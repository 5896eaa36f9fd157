/// <summary>
/// Sealed class holding six static fields typed as itself, each null until some code assigns it.
/// </summary>
internal sealed class SchemaModel
{
    internal static SchemaModel InstantiateEvent;
    internal static SchemaModel PrintComposer;
    internal static SchemaModel ForgotComposer;
    internal static SchemaModel SetupComposer;
    internal static SchemaModel EnableComposer;
    internal static SchemaModel CloneComposer;
}
