/*
 * Thin wrapper over Regex.Replace: every match of pattern is replaced, and replacement may use
 * group references such as $1.
 */
using ixnotia.Mappers;
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace ixnotia.Util
{
    public class ReplaceEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReReplace(string input, string pattern, string replacement)
        {
            String strNew = Regex.Replace(input, pattern, replacement);
            return strNew;
        }
    }

}
