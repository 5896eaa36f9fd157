/*
 * Lists the two EOverFirstWeightRule choices as combo items, each labelled with the same text that
 * ends its enum member name.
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
	public class OverFirstWeightRuleHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboItem> GetComboItemList()
		{
			// A new list is built on each call, so a caller may change it without affecting later
			// calls; its order, rule 1 first, sets the combo order.
			return new List<MyComboItem> { new MyComboItem("先算首重余下算续重", EOverFirstWeightRule.e_OverWeight_1_先算首重余下算续重), new MyComboItem("跳过首重直接算续重", EOverFirstWeightRule.e_OverWeight_2_跳过首重直接算续重) };
		}

		/// <summary>
		/// PublishProperty runs before CancelRole on first use of the class.
		/// </summary>
		static OverFirstWeightRuleHelper()
		{
			UtilsConfigStrategy.PublishProperty();
			CancelRole();
		}

		internal static void OrderRole()
		{
		}

		internal static void AwakeRole()
		{
		}

		internal static bool ReadRole()
		{
			return true;
		}

		internal static OverFirstWeightRuleHelper RunRole()
		{
			return null;
		}

		internal static void CancelRole()
		{
		}

		private static OverFirstWeightRuleHelper PrepareRole;
	}
}
