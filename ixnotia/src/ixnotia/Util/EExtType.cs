/*
 * File-extension kinds with explicit values; zero matches no member, so default(EExtType) names
 * none.
 */
namespace ixnotia.Util
{
    public enum EExtType
    {
        e_ExtType_CSV = 1,
        e_ExtType_XLS = 2,
        e_ExtType_XLSX = 3,
        e_ExtType_TXT = 4,
        e_ExtType_Unknown = 153
    }
}
