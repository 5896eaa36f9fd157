namespace ixnotia.Http
{
    /// <summary>
    /// Http method
    /// </summary>
   public class HttpMethodType
    {
        /// <summary>
        /// HTTP method names are case-sensitive, so these must stay uppercase.
        /// </summary>
        public const string GET = "GET";
        public const string POST = "POST";
    }
}
