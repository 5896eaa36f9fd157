/*
 * Sealed class with two static fields of its own type, both null until assigned.
 */
using System.Dynamic;

internal sealed class MerchantModel
{
    internal static MerchantModel CreateEvent;
    internal static MerchantModel InsertEvent;
}
