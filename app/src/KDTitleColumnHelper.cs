/*
 * Turns a header row into numbered KDTitleModel entries, each holding its text, its index and a
 * column type from GetColumnType.
 */
using System.Collections.Generic;
using System.Linq;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.Util;

namespace app
{
	/// <summary>
	/// 列表头Helper
	/// </summary>
	public partial class KDTitleColumnHelper
	{
		internal static KDTitleColumnHelper QueryMerchant;

		#region 静态构造函数...

		static KDTitleColumnHelper()
		{
			#region 是替换符号
			UtilsConfigStrategy.PublishProperty();
			#endregion

			SetupInterpreter();
		}

		#endregion

		#region BinderregisterInterval
		/// <summary>
		/// 得到Mode对象
		/// </summary>
		/// <returns></returns>
		public static List<KDTitleModel> GetDeliverTitleModel(List<object> headerRow)
		{
			// A null header row gives null rather than an empty list, while a null element inside
			// the row makes o.ToString() throw.
			if (null == headerRow)
			{
				return null;
			}
			// Indexes start at 1. The initializer sets TitleType before index, so GetColumnType
			// sees the same mkey that the entry gets; for example, three headers get indexes 1, 2
			// and 3.
			var mkey = 1;
			return headerRow.Select(
				o => new KDTitleModel()
				{
					Title = o.ToString(),
					TitleType = GetColumnType(mkey, o),
					index = mkey++,
				}).ToList();
		}
		#endregion


		#region KnowTideBegining
		internal static object LoginMerchant(int i_Low)
		{
			return null;
		}
		#endregion


		#region BindWithState
		internal static bool ReflectMerchant()
		{
			return true;
		}
		#endregion


		#region BindWithState
		internal static KDTitleColumnHelper UpdateMerchant()
		{
			return null;
		}
		#endregion


		#region BindWithState
		internal static void RevertMerchant()
		{
		}
		#endregion


		#region BindWithState
		internal static void SetupInterpreter()
		{
		}
		#endregion


	}
}
