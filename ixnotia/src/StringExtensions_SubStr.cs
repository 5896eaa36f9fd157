/*
 * Takes at most len characters from startIndex, cut short at the end of the string.
 */
using System;
using System.Linq;


public static class StringExtensions_SubStr
{
    public static string SubStr(this string str, int len, int startIndex = 0)
    {
        if (len == 0)
        {
            return "";
        }

        if (startIndex >= str.Length)
        {
            return "";
        }

        // The length is clamped, so "hello".SubStr(10, 2) gives "llo".
        return str.Substring(startIndex, Math.Min(len, str.Length - startIndex));
    }
}
