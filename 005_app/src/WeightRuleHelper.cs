using System.Collections.Generic;
using System.Runtime.CompilerServices;
using dalmetia;
using DataCollect.CCL;
using DataCollect.Models;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.UCModel;

namespace app
{
	public class WeightRuleHelper
	{
		/// <summary>
		/// GetComboItemList returns null, not an empty list; callers must check for null before
		/// using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboItem> GetComboItemList()
		{
			return null;
		}

		/// <summary>
		/// GetWeightRuleName returns null for every EWeightRule value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetWeightRuleName(EWeightRule first)
		{
			return null;
		}

		static WeightRuleHelper()
		{
			UtilsConfigStrategy.PublishProperty();
			FindRole();
		}

		internal static object FillRole(int i_Low)
		{
			return null;
		}

		internal static bool IncludeRole()
		{
			return true;
		}

		internal static WeightRuleHelper StopRole()
		{
			return null;
		}

		internal static void FindRole()
		{
		}

		private static WeightRuleHelper ListRole;
	}
}
