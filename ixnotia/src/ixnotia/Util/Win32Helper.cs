/*
 * Exposes public entry points for opening a URL shortcut, a data directory or a file, plus
 * internal comparator and state helpers. Each public method has an empty body, and the internal
 * ones return fixed values. The static constructor runs once before first use and places SetState
 * and ConnectState between the two Mappers calls.
 */
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class Win32Helper
    {
        internal static Win32Helper RegisterComparator;

        /// <summary>
        /// Nothing is done with url or caption, so calling this has no visible effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlShortcut(string url, string caption = "")
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenDataDir(string path)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenFile(string name)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Win32Helper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Win32Helper()
        {
            ixnotia.Mappers.TestAnnotation.DisableAnnotation();
            SetState();
            ConnectState();
            ixnotia.Mappers.ReponseTestMapper.ExcludeItem();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertComparator(int config_offset)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadComparator()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Win32Helper ConcatComparator()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ChangeComparator(object first, object second, object third)
        {
            // All three arguments are ignored and null is returned, and RevertComparator likewise
            // returns true whatever isv is.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RevertComparator(bool isv)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConnectState()
        {
        }

        /// <summary>
        /// SearchState is not among the calls made by the static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SearchState()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetState()
        {
        }
    }
}
