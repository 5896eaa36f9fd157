/*
 * Gives labels for three EOperType values. GetComboItemList builds items for difference, maximum
 * and minimum in that order, GetOperTypeText gives their list text, and GetOperTitle gives a
 * shorter title.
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
	public class OperTypeHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboColorItem> GetComboItemList()
		{
			// Only these three values are offered; the text methods below still return a fallback
			// for any other value.
			return new[] { EOperType.e_OperType_GetCha, EOperType.e_OperType_GetMax, EOperType.e_OperType_GetMin }.Select(o => new MyComboColorItem(GetOperTypeText(o), o)).ToList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetOperTypeText(EOperType oper)
		{
			// Any other value gets the no-calculation text, and GetOperTitle returns an empty
			// string in the same case, so a heading built from it shows nothing.
			return oper == EOperType.e_OperType_GetCha ? "求差" : oper == EOperType.e_OperType_GetMax ? "求最大" : oper == EOperType.e_OperType_GetMin ? "求最小" : "不计算";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetOperTitle(EOperType oper)
		{
			return oper == EOperType.e_OperType_GetCha ? "差" : oper == EOperType.e_OperType_GetMax ? "最大值" : oper == EOperType.e_OperType_GetMin ? "最小值" : "";
		}

		/// <summary>
		/// This class calls ResetProperty right after PublishProperty; the other helper classes
		/// call an order method there.
		/// </summary>
		static OperTypeHelper()
		{
			UtilsConfigStrategy.PublishProperty();
			UtilsConfigStrategy.ResetProperty();
		}

		internal static object NewRole(int i_Low)
		{
			return null;
		}

		internal static bool SetupRole()
		{
			return true;
		}

		internal static OperTypeHelper DefineRole()
		{
			return null;
		}

		internal static OperTypeHelper RevertOrder;
	}
}
