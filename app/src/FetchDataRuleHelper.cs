/*
 * Maps each EFetchDataRule value to a display text and to a rounding of a double. GetComboItemList
 * makes one combo item per enum value, labelled by GetAdvRuleText, and Fetch applies the matching
 * rounding; a value not named in either switch falls to the unchanged case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboColorItem> GetComboItemList()
		{
			// Enum.GetValues returns the values sorted by their underlying numbers, so that order,
			// not the switch order, sets the combo order.
			return System.Enum.GetValues(typeof(EFetchDataRule)).Cast<EFetchDataRule>().Select(o => new MyComboColorItem(GetAdvRuleText(o), o)).ToList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetAdvRuleText(EFetchDataRule rule)
		{
			switch (rule)
			{
				case EFetchDataRule.e_10_10: return "上浮至10位";
				case EFetchDataRule.e_05_05: return "上浮至5位";
				case EFetchDataRule.e_4S5R: return "四舍五入";
				case EFetchDataRule.e_RoundUp: return "向上取整";
				case EFetchDataRule.e_RoundDown: return "向下取整";
				default: return "不变";
			}
		}

		/// <summary>
		/// PublishProperty runs before QueryOrder on first use of the class.
		/// </summary>
		/// <summary>A value taken by the rule.</summary>
		public static double Fetch(EFetchDataRule rule, double v)
		{
			switch (rule)
			{
				// Rounds up to a multiple of 10: 23 gives ceiling(2.3)*10 = 30, 30 stays 30, and
				// -23 gives -20, since Ceiling moves toward positive infinity.
				case EFetchDataRule.e_10_10: return Math.Ceiling(v / 10) * 10;
				case EFetchDataRule.e_05_05: return Math.Ceiling(v / 5) * 5;
				// Halves go away from zero: 2.5 becomes 3 and -2.5 becomes -3, where the default
				// Math.Round would give 2 and -2.
				case EFetchDataRule.e_4S5R: return Math.Round(v, MidpointRounding.AwayFromZero);
				case EFetchDataRule.e_RoundUp: return Math.Ceiling(v);
				case EFetchDataRule.e_RoundDown: return Math.Floor(v);
				default: return v;
			}
		}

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
