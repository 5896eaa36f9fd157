namespace ixnotia.Http
{
    /// <summary>
    /// http 响应头 content-type 定义
    /// </summary>  
    public class ContentTypeNameSpace
    {
        /// <summary>
        /// Body type for form posts of key=value pairs joined by "&amp;".
        /// </summary>
        public const string ContentType_x_www_form_urlencoded = "application/x-www-form-urlencoded";
    }
}
