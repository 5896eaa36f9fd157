/// <summary>
/// Sealed class with two static fields of its own type, both null until assigned.
/// </summary>
internal sealed class SpecificationModel
{
    internal static SpecificationModel CloneWrapper;
    internal static SpecificationModel SortWrapper;
}
