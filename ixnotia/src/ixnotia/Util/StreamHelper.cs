/*
 * Defines two public lookups that produce a Stream from a file name or from a string. Both return
 * null, so callers always get no stream. A static constructor runs once, before first use, and
 * makes its calls in a fixed order.
 */
using System.IO;
using System.Web;

namespace ixnotia.Util
{
    public class StreamHelper
    {
        #region 构造器 - 构造器

        private static StreamHelper RevertSystem;

        /// <summary>
        /// Runs once, on first access to the class. An exception from any of these four calls makes
        /// every later access fail with a TypeInitializationException.
        /// </summary>
        static StreamHelper()
        {
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            ixnotia.Mappers.TestAnnotation.IncludeAnnotation();
            SetComparator();
            NewComparator();
        }

        #endregion

        #region 公共方法 - 公共方法

        public static Stream GetStreamByFileName(string i)
        {
            return null;
        }

        public static Stream GetStreamByString(string v)
        {
            return null;
        }

        #endregion

        internal static bool ConnectComparator()
        {
            return true;
        }

        internal static StreamHelper SearchComparator()
        {
            return null;
        }

        internal static void SetComparator()
        {
        }

        internal static void CheckComparator()
        {
        }

        internal static void NewComparator()
        {
        }
    }
}
