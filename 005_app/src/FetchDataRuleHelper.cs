using System.Collections.Generic;
using System.Runtime.CompilerServices;
using dalmetia;
using DataCollect.CCL;
using DataCollect.Models;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.UCModel;

namespace app
{
	public class FetchDataRuleHelper
	{
		/// <summary>
		/// GetComboItemList returns null, not an empty list; callers must check for null before
		/// using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboColorItem> GetComboItemList()
		{
			return null;
		}

		/// <summary>
		/// GetAdvRuleText returns null for every EFetchDataRule value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetAdvRuleText(EFetchDataRule param)
		{
			return null;
		}

		/// <summary>
		/// PublishProperty runs before QueryOrder on first use of the class.
		/// </summary>
		static FetchDataRuleHelper()
		{
			UtilsConfigStrategy.PublishProperty();
			QueryOrder();
		}

		internal static object EnableOrder(int i_Low)
		{
			return null;
		}

		internal static bool MapOrder()
		{
			return true;
		}

		internal static FetchDataRuleHelper PushOrder()
		{
			return null;
		}

		internal static void InitOrder()
		{
		}

		internal static void QueryOrder()
		{
		}

		internal static FetchDataRuleHelper ComputeOrder;
	}
}
