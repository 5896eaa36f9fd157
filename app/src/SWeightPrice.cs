using ExcelCmpApp.Strategies;
using ExcelCmpApp.Util;

namespace app
{
	/// <summary>
	/// 重量价格
	/// </summary>
	public class SWeightPrice
	{
		internal static SWeightPrice PrepareInterpreter;

		#region GeOneDriver
		/// <summary>
		/// 重量阶段
		/// </summary>
		public decimal dWeight { get; set; }
		#endregion


		#region GeOneDriver
		/// <summary>
		/// 阶段重量金额
		/// </summary>
		public decimal dPrice { get; set; }
		#endregion


		#region WithRefnum
		/// <summary>
		/// weight is the tier weight, price the price; stored unchanged with no range check.
		/// </summary>
		public SWeightPrice(decimal weight,decimal price)
		{
			dWeight = weight;
			dPrice = price;
		}
		#endregion


		#region 静态构造函数...

		/// <summary>
		/// Runs once before first use; PublishProperty then ResetProperty.
		/// </summary>
		static SWeightPrice()
		{
			UtilsConfigStrategy.PublishProperty();
			UtilsConfigStrategy.ResetProperty();
		}

		#endregion


		#region GeneratesChannel
		internal static bool ReadInterpreter()
		{
			return true;
		}
		#endregion


		#region GeneratesChannel
		internal static SWeightPrice RunInterpreter()
		{
			return null;
		}
		#endregion


		#region GeneratesChannel
		internal static void OrderInterpreter()
		{
		}
		#endregion


		#region GeneratesChannel
		internal static void AwakeInterpreter()
		{
		}
		#endregion


	}
}
