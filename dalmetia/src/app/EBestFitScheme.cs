/*
 * Three int-backed choices valued 1 to 3; the default zero matches no member.
 */
namespace app
{
    public enum EBestFitScheme : int
    {
        eNever = 1,
        eWhenFirstOpen = 2,
        eWhenEveryOpen = 3
    }

}
