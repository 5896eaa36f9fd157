/*
 * String helpers, MD5 hashing and two-value ordering; GetMd5x hashes a list by way of its DictEx
 * JSON encoding.
 */
using ixnotia.Mappers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
namespace ixnotia.Util
{
	public class StoneFuns
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetPureText(string text)
		{
			// Null or empty text returns unchanged. Otherwise real and escaped newline, tab and
			// carriage-return sequences are removed, full-width colon and apostrophe become ASCII,
			// and double quotes become single quotes.
			return (text == null || text.Length < 1) ? text : StrEx.Replaces(text, "\n", "", "\t", "", "\r", "", "\\n", "", "\\t", "", "\\r", "", "：", ":", "＇", "'", "\"", "'");
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String get_variant_part(String text, int length, bool takeTail = true)
		{
			// For "abcdef" and length 2, takeTail gives "ef" and otherwise "abcd"; text shorter
			// than length comes back whole.
			if (text.Length < length)
			{
				return text;
			}
			if (!takeTail)
			{
				return text.Substring(0, text.Length - length);
			}
			return text.Substring(text.Length - length, length);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int cal_variant_length(string text)
		{
			int num = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] > '\u007f')
				{
					num++;
				}
			}
			// Each char above U+007F counts twice, so "ab中" gives 4.
			return text.Length + num;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMd5x(List<string> items)
		{
			return StoneFuns.GetMd5(DictEx.JsonEncode(items));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMd5(string text)
		{
			using (MD5 mD = new MD5CryptoServiceProvider())
			{
				// BitConverter writes dash-separated uppercase hex pairs, so removing dashes and
				// lowercasing leaves 32 lowercase hex characters.
				string hash = BitConverter.ToString(mD.ComputeHash(Encoding.UTF8.GetBytes(text)));
				hash = hash.Replace("-", "");
				return hash.ToLowerInvariant();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NumsSort(ref int nums1, ref int nums2)
		{
			// Leaves the smaller value in nums1: 5 and 3 become 3 and 5.
			int num = Math.Min(nums1, nums2);
			nums2 = Math.Max(nums1, nums2);
			nums1 = num;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NumsSort(ref double nums1, ref double nums2)
		{
			double num = Math.Min(nums1, nums2);
			nums2 = Math.Max(nums1, nums2);
			nums1 = num;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StoneFuns()
		{
		}
	}

}
