/*
 * Supplies the three EWeightRule choices as combo items, labelled by GetWeightRuleName, which is
 * also available on its own for showing a stored rule.
 */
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
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboItem> GetComboItemList()
		{
			// The order fixed here, actual weight, then 1 kg steps, then 0.5 kg steps, is the
			// combo order.
			return new List<MyComboItem> { new MyComboItem(GetWeightRuleName(EWeightRule.e_Weight_ByReal), EWeightRule.e_Weight_ByReal), new MyComboItem(GetWeightRuleName(EWeightRule.e_Weight_By1_1), EWeightRule.e_Weight_By1_1), new MyComboItem(GetWeightRuleName(EWeightRule.e_Weight_By05_05), EWeightRule.e_Weight_By05_05) };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetWeightRuleName(EWeightRule rule)
		{
			// Only the two stepped rules get their own text; e_Weight_ByReal and any other value
			// fall through to the actual-weight label.
			return rule == EWeightRule.e_Weight_By1_1 ? "按1公斤进位" : rule == EWeightRule.e_Weight_By05_05 ? "按0.5公斤进位" : "实重计费";
		}

		/// <summary>
		/// Runs once, before the first use of the class, calling PublishProperty before FindRole.
		/// </summary>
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
