/// <summary>
/// Sealed class holding sixteen static fields, each typed as the class itself. Every field starts
/// as null, as reference-type statics do, so reads return null until an instance is stored in that
/// field.
/// </summary>
internal sealed class RoleReader
{
    internal static RoleReader FlushModel;
    internal static RoleReader FindStrategy;
    internal static RoleReader WriteStrategy;
    internal static RoleReader CreateStrategy;
    internal static RoleReader SortStrategy;
    internal static RoleReader LoginStrategy;
    internal static RoleReader DeleteStrategy;
    internal static RoleReader FlushStrategy;
    internal static RoleReader CountThread;
    internal static RoleReader SortThread;
    internal static RoleReader SearchEvent;
    internal static RoleReader InterruptEvent;
    internal static RoleReader StartEvent;
    internal static RoleReader AwakeComposer;
    internal static RoleReader GetComposer;
    internal static RoleReader MoveComposer;
}
