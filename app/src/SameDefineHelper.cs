/*
 * Lists the two ESameDefine choices as combo items, each labelled with the text that ends its enum
 * member name.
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
	public class SameDefineHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<MyComboItem> GetItemList()
		{
			// A new list is built on each call; rule 1, plain literal equality, comes first in the
			// combo.
			return new List<MyComboItem> { new MyComboItem("字面值相同", ESameDefine.e_DiffDefine_1_字面值相同), new MyComboItem("字段值相同且数据类型相同", ESameDefine.e_DiffDefine_2_字段值相同且数据类型相同) };
		}

		/// <summary>
		/// PublishProperty runs before DestroyOrder on first use of the class.
		/// </summary>
		static SameDefineHelper()
		{
			UtilsConfigStrategy.PublishProperty();
			DestroyOrder();
		}

		internal static void CollectOrder()
		{
		}

		internal static void AssetOrder()
		{
		}

		internal static bool InvokeOrder()
		{
			return true;
		}

		internal static SameDefineHelper AddOrder()
		{
			return null;
		}

		internal static void DestroyOrder()
		{
		}

		internal static SameDefineHelper SelectOrder;
	}
}
