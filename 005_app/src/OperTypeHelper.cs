using System.Collections.Generic;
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
		/// GetOperTypeText and GetOperTitle both return null for every EOperType value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetOperTypeText(EOperType asset)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetOperTitle(EOperType ident)
		{
			return null;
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
