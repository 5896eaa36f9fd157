/*
 * Holds one destination's fee settings as filled by KDConfLoad.DoLoad: the place name, the
 * additional-weight price, the surcharge and a list of weight/price tiers. The tier list starts
 * empty rather than null, so rows can append to it directly.
 */
using System.Collections.Generic;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.Util;

namespace app
{
	public class KDRowModel
	{
		internal static KDRowModel DefineInterpreter;

		#region 静态构造函数...

		/// <summary>
		/// Runs once, before the type is first used, and calls PublishProperty and then
		/// ViewInterpreter in that order.
		/// </summary>
		static KDRowModel()
		{
			#region 是替换符号
			UtilsConfigStrategy.PublishProperty();
			ViewInterpreter();
			#endregion
		}

		#endregion

		#region GeOneDriver
		internal static bool NewInterpreter()
		{
			return true;
		}
		#endregion


		#region GeOneDriver
		internal static KDRowModel VerifyInterpreter()
		{
			return null;
		}
		#endregion


		#region GeOneDriver
		internal static void CalcInterpreter()
		{
		}
		#endregion


		#region GeOneDriver
		internal static void ViewInterpreter()
		{
		}
		#endregion

		#region BindWithDbtable
		/// <summary>
		/// 发往地
		/// </summary>
		public string sPlace { get; set; }
		#endregion


		#region BindWithDbtable
		/// <summary>
		/// 重量、金额元素
		/// </summary>
		public List<SWeightPrice> WeightPriceList { get; set; } = new List<SWeightPrice>();
		#endregion


		#region BindWithDbtable
		/// <summary>
		/// 超重后附加公斤
		/// </summary>
		public decimal dContinueWeightPrice { get; set; }
		#endregion


		#region BindWithDbtable
		/// <summary>
		/// 附加费
		/// </summary>
		public decimal dFuJiaFei { get; set; }
		#endregion

	}
}
