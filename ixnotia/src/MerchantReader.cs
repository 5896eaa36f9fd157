/// <summary>
/// Sealed class with two static fields typed as itself, both starting as null.
/// </summary>
internal sealed class MerchantReader
{
    internal static MerchantReader PopModel;
    internal static MerchantReader QueryModel;
}
