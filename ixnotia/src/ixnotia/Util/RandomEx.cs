/*
 * Produces random ints, booleans, strings and longs. Each draw uses a new Random seeded by
 * _GetSeed, which mixes a DateTimeEx time value with the shared counter _call_id, so draws made in
 * the same moment still get different seeds.
 */
using System;
using System.Runtime.CompilerServices;
namespace ixnotia.Util
{
	public class RandomEx
	{
		protected static int _call_id = 0;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static int _GetSeed()
		{
			// The bitwise complement of the time value plus the counter, which advances after each
			// use.
			return ~DateTimeEx.EpochSince2000MM() + RandomEx._call_id++;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int RandInt(int min, int max)
		{
			return new Random(RandomEx._GetSeed()).Next(min, max);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int RandInt(int max)
		{
			return new Random(RandomEx._GetSeed()).Next(max);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RandBool(double probability = 0.5)
		{
			// RandInt(0, 100) yields 0 to 99, so probability 0.5 gives threshold 50 and true for
			// 50 of the 100 outcomes; 0.255 truncates to 25.
			return RandInt(0, 100) < (int)(probability * 100.0);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RandStr(int length, string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ")
		{
			String text = String.Empty;
			// Adds one character per pass, each drawn from its own Random; a length of zero or
			// less returns the empty string.
			while (text.Length < length)
			{
				int index = new Random(RandomEx._GetSeed()).Next(0, chars.Length);
				text += chars[index];
			}
			return text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RandNumberStr(int length, string digits = "0123456789")
		{
			String text = String.Empty;
			while (text.Length < length)
			{
				int index = new Random(RandomEx._GetSeed()).Next(0, digits.Length);
				text += digits[index];
			}
			return text;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long RandInt64()
		{
			long num = (long)DateTimeEx.EpochSince2000MM();
			long num2 = num + (long)(RandomEx.RandInt(0, 1000000) + RandomEx._call_id++);
			return num2 * num2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RandomEx()
		{
		}
	}

}
