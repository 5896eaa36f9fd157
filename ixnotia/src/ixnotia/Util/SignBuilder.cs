/*
 * Builds a signature as the lowercase MD5 hex of the local time to the millisecond, a fixed
 * "_1_1_null_1" tag and a random nine-digit number.
 */
using ixnotia.Mappers;
using System;
using System.Runtime.CompilerServices;
namespace ixnotia.Util
{
	public class SignBuilder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SignBuilder()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetSignature()
		{
			Random _Random = new Random(RandomEx.RandInt(0, 1000000));
			return StoneFuns.GetMd5(DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_1_1_null_1" + _Random.Next(100000000, 999999999));
		}
	}

}
