/*
 * Integer range helpers built on Enumerable.Range, plus Print, which lists array items one per
 * line under an optional "tip:" header and sends the text to ConsoleEx.Log and the console.
 */
using ixnotia.Mappers;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ixnotia.Util
{
    public class RangeEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InRange(int value, int low, int high)
        {
            // Range(3, 5) is [3, 4, 5], so both bounds are inclusive; high of low - 1 gives an
            // empty array and false, and anything lower makes Enumerable.Range throw.
            int[] range = Range(low, high);
            return range.Contains(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] Range(int low, int high)
        {
            return Enumerable.Range(low, high - low + 1).ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] Range(int count)
        {
            return Enumerable.Range(0, count).ToArray();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Print<T>(T[] arr, String strTip = "") 
        {
            String strItems = String.Join("\n", arr);
            String strMsg = (strTip.Length > 0 ? (strTip + ":\n") : "") + strItems;
            ConsoleEx.Log(strMsg);
            Console.WriteLine(strMsg);
        }

    }

}
