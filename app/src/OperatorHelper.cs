/*
 * Builds one combo item per EOperator value, labelled from the member's own name.
 */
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
	public class OperatorHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboItem> GetList()
		{
			return System.Enum.GetValues(typeof(EOperator)).Cast<EOperator>().Select(o => new MyComboItem(GetOperTypeText(o), o)).ToList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetOperTypeText(EOperator oper)
		{
			// The label is the text after the last underscore of the name, so a member named A_B_C
			// gives C; a name with no underscore comes back whole.
			return oper.ToString().Split('_').Last();
		}

		/// <summary>
		/// Runs once, before the first use of the class, calling PublishProperty before
		/// CreateOrder.
		/// </summary>
		static OperatorHelper()
		{
			UtilsConfigStrategy.PublishProperty();
			CreateOrder();
		}

		internal static object RegisterOrder(int i_Low)
		{
			return null;
		}

		internal static bool ValidateOrder()
		{
			return true;
		}

		internal static OperatorHelper PatchOrder()
		{
			return null;
		}

		internal static void WriteOrder()
		{
		}

		internal static void CreateOrder()
		{
		}

		internal static OperatorHelper PostOrder;
	}
}
