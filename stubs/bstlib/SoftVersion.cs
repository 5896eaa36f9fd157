// Stand-in for the maker's bstlib library (not available): version numbers as used by update checks.
using System;
using System.Linq;

namespace bstlib
{
    public enum EVerNegoResult { Same, NewVer, Invalid }

    public class SoftVersion
    {
        private readonly int[] _parts;

        public SoftVersion(string strVersion)
        {
            _parts = (strVersion ?? "").Split('.')
                .Select(s => new string(s.Where(char.IsDigit).ToArray()))
                .Where(s => s.Length > 0).Select(int.Parse).ToArray();
        }

        public string ToVersionStr() => string.Join(".", _parts);

        /// <summary>Negative when a is older than b, 0 when equal, positive when newer.</summary>
        public static int Compare(SoftVersion a, SoftVersion b)
        {
            for (int i = 0; i < Math.Max(a._parts.Length, b._parts.Length); i++)
            {
                int x = i < a._parts.Length ? a._parts[i] : 0, y = i < b._parts.Length ? b._parts[i] : 0;
                if (x != y) return x.CompareTo(y);
            }
            return 0;
        }
    }
}
