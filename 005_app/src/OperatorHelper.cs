using System.Collections.Generic;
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
		/// <summary>
		/// GetList always returns null, not an empty list; callers must check for null before using
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboItem> GetList()
		{
			return null;
		}

		/// <summary>
		/// GetOperTypeText returns null for every EOperator value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetOperTypeText(EOperator oper)
		{
			return null;
		}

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
