using System.Collections.Generic;
using System.Runtime.CompilerServices;
using dalmetia;
using DataCollect.CCL;
using DataCollect.Models;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.UCModel;

namespace app
{
	public class SameDefineHelper
	{
		/// <summary>
		/// GetItemList returns null, not an empty list, so callers must check for null before
		/// binding it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboItem> GetItemList()
		{
			return null;
		}

		/// <summary>
		/// PublishProperty runs before DestroyOrder on first use of the class.
		/// </summary>
		static SameDefineHelper()
		{
			UtilsConfigStrategy.PublishProperty();
			DestroyOrder();
		}

		internal static void CollectOrder()
		{
		}

		internal static void AssetOrder()
		{
		}

		internal static bool InvokeOrder()
		{
			return true;
		}

		internal static SameDefineHelper AddOrder()
		{
			return null;
		}

		internal static void DestroyOrder()
		{
		}

		internal static SameDefineHelper SelectOrder;
	}
}
