/*
 * Enum of three cookie result forms; String is zero and therefore the default.
 */
namespace ixnotia.Http
{
    public enum ResultCookieType
    {
        String, CookieCollection, CookieContainer
    }
}
