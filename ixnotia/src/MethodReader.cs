/// <summary>
/// Sealed class with four static fields of its own type, all null until assigned.
/// </summary>
internal sealed class MethodReader
{
    internal static MethodReader CalculateModel;
    internal static MethodReader OrderModel;
    internal static MethodReader CalcModel;
    internal static MethodReader ExcludeModel;
}
