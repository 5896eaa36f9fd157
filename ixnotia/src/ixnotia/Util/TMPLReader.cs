/*
 * Offers a single public entry, ReadConf, which returns null for every input, so callers receive
 * no configuration text. The static constructor runs three TestAnnotation calls and then
 * InterruptComparator before any member is used. The internal helpers return fixed values and
 * never read their arguments.
 */
using System.Runtime.CompilerServices;
using System.Web;

namespace ixnotia.Util
{
    public class TMPLReader
    {
        #region 构造器 - 构造器

        /// <summary>
        /// Executes once, on first access to TMPLReader. The order is DisableAnnotation,
        /// IncludeAnnotation, CreateAnnotation, then the local InterruptComparator, whose body is
        /// empty.
        /// </summary>
        static TMPLReader()
        {
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            ixnotia.Mappers.TestAnnotation.IncludeAnnotation();
            ixnotia.Mappers.TestAnnotation.CreateAnnotation();
            InterruptComparator();
        }

        #endregion

        #region 公共字段 - 公共字段

        internal static TMPLReader DefineComparator;

        #endregion

        #region 公共方法 - 公共方法

        /// <summary>
        /// The value argument is not read, so the result is null for a real name and for an empty
        /// string alike.
        /// </summary>
        public static string ReadConf(string value)
        {
            return null;
        }

        #endregion

        internal static object CalcComparator(object b)
        {
            return null;
        }

        internal static object ExcludeComparator(int config_offset)
        {
            return null;
        }

        /// <summary>
        /// Returns true whatever isv is.
        /// </summary>
        internal static bool StopComparator(bool isv)
        {
            return true;
        }

        internal static object FindComparator(object b)
        {
            return null;
        }

        internal static object WriteComparator(object b)
        {
            return null;
        }

        internal static void PostComparator(object b)
        {
        }

        internal static void PublishComparator(object b)
        {
        }

        internal static bool CalculateComparator()
        {
            return true;
        }

        internal static TMPLReader OrderComparator()
        {
            return null;
        }

        internal static void VisitComparator()
        {
        }

        internal static void ViewComparator()
        {
        }

        internal static void InterruptComparator()
        {
        }
    }
}
