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
