/*
 * Declares ToSortedAsc overloads for int, long, float and double that take both numbers by ref.
 * Each overload returns true without assigning either argument, so callers cannot rely on the pair
 * being reordered. The static constructor runs DisableAnnotation, LogoutPrototype, LoginPrototype
 * and DeletePrototype once, in that order, before first use.
 */
namespace ixnotia.Util
{
	/// <summary>
	/// 数字递增排序
	/// </summary>
	public class NumSorted
	{
		private static NumSorted TestPrototype;
		//var寄存器声明结束
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ToSortedAsc(ref int reference, ref int attr)
		{
			// Returns true for any pair, so (5, 3) and (3, 5) both give true and the result does
			// not show whether the values were in order.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ToSortedAsc(ref long v, ref long ord)
		{
			// Returns true for any pair of longs; both arguments keep their values.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ToSortedAsc(ref float spec, ref float result)
		{
			// Returns true for any pair of floats, including NaN or infinite values.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ToSortedAsc(ref double task, ref double result)
		{
			// Returns true for any pair of doubles, including NaN or infinite values.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public NumSorted()
		{
		}
		
		/// <summary>
		/// An exception in any of these calls makes NumSorted throw TypeInitializationException on
		/// every later use.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static NumSorted()
		{
			Mappers.TestAnnotation.DisableAnnotation();
			LogoutPrototype();
			LoginPrototype();
			DeletePrototype();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool AssetPrototype()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static NumSorted InvokePrototype()
		{
			// Returns null, so no instance comes back.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void RestartPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void LogoutPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void LoginPrototype()
		{
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void DeletePrototype()
		{
		}
	}
}
