/// <summary>
/// Sealed class with ten static fields typed as itself; each is null until assigned, so code
/// reading any of them must handle null.
/// </summary>
internal sealed class ObjectListener
{
    internal static ObjectListener InterruptReader;
    internal static ObjectListener CustomizeReader;
    internal static ObjectListener FillReader;
    internal static ObjectListener PatchReader;
    internal static ObjectListener StartReader;
    internal static ObjectListener ListReader;
    internal static ObjectListener UpdateReader;
    internal static ObjectListener MapReader;
    internal static ObjectListener AddReader;
    internal static ObjectListener SelectReader;
}
