/*
 * Builds lists from argument lists: GetList copies its params arguments into a new List<T>, and
 * the remaining static members return fixed values or have empty bodies.
 */
using System.Collections.Generic;


namespace ixnotia.Util
{
	/// <summary>
	/// 一个扩展了的list
	/// </summary>
	public class ListEx
	{
		private static ListEx PushPrototype;
		
		/// <summary>
		/// Copies the arguments in order, so GetList(1, 2, 3) yields a three-item list [1, 2, 3]
		/// and GetList&lt;int&gt;() yields an empty list. Passing a null array explicitly makes the
		/// List constructor throw ArgumentNullException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<T> GetList<T>(params T[] values)
		{
			return new List<T>(values);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ListEx"/> class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ListEx()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void CollectPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  bool ComparePrototype()
		{
			// Returns true in every case.
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static ListEx VerifyPrototype()
		{
			// Returns null.
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void PopPrototype()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static  void QueryPrototype()
		{
		}
	}
}
