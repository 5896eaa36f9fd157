/*
 * Describes one worksheet by its position in the workbook and its sheet name.
 */
using DevExpress.Spreadsheet;
using ExcelCmpApp.Strategies;

namespace app
{
	/// <summary>
	/// Sheet页内容
	/// </summary>
	public class SheetModel
	{
		internal static SheetModel VisitMerchant;

		#region 静态构造函数...

		/// <summary>
		/// Runs once before the type is first used, calling PublishProperty and then ResetProperty.
		/// </summary>
		static SheetModel()
		{
			#region 是替换符号
			UtilsConfigStrategy.PublishProperty();
			#endregion


			#region CountAgainInitracle
			UtilsConfigStrategy.ResetProperty();
			#endregion

		}

		#endregion

		#region CountAgainChecking
		/// <summary>
		/// The static helpers hold no logic: SelectMerchant returns true, InvokeMerchant returns
		/// null, and AddMerchant and CollectMerchant do nothing.
		/// </summary>
		internal static bool SelectMerchant()
		{
			return true;
		}
		#endregion


		#region CountAgainSinging
		internal static SheetModel InvokeMerchant()
		{
			return null;
		}
		#endregion


		#region CountAgainSinging
		internal static void AddMerchant()
		{
		}
		#endregion


		#region CountAgainSinging
		internal static void CollectMerchant()
		{
		}
		#endregion

		#region CountAgainFlush
		/// <summary>
		/// sheet页索引
		/// </summary>
		public int nIndex { get; set; }
		#endregion


		#region GeneratesNewSynchronous
		/// <summary>
		/// Sheet 名称
		/// </summary>
		public string sSheetName { get; set; }
		#endregion

	}
}
