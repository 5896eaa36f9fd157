using System;

namespace ixnotia.Http
{
    public partial class UrlEx
    {
        /// <summary>"http://host:port" of a URL.</summary>
        public static string GetHostName(string url) => new Uri(url).GetLeftPart(UriPartial.Authority);

        /// <summary>Path of a URL without its query.</summary>
        public static string GetAbsolutePath(string url) => new Uri(url).AbsolutePath;

        /// <summary>Ends a base URL with a single "/".</summary>
        public static string Formated(string url) => url.TrimEnd('/') + "/";
    }
}
