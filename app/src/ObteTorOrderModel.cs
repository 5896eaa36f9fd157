/*
 * Holds one settled order: its record id, date, order number, receiving address, billing
 * destination, weight and settled fee. Each property names its source table and field and carries
 * a Chinese remark. Text columns carry a character limit of 100 or 200, and numeric columns carry
 * 0.
 */
using System;
using System.Runtime.Serialization;
using ixnotia.Util;
using ExcelCmpApp.Strategies;

namespace app
{
	/// <summary>
	/// Maps one delivery order to the ObteTorOrder table keyed by nId; members are virtual and
	/// marked DataMember so the mapping and serializers see each column.
	/// </summary>
	[DataContract]
	[Serializable]
	[Table("ObteTorOrder")]
	[PrimaryKey("nId")]
	public class ObteTorOrderModel
	{
		internal static ObteTorOrderModel CreateMerchant;

		#region 静态构造函数...

		/// <summary>
		/// Runs once per type before first use, calling PublishProperty before ResetProperty.
		/// </summary>
		static ObteTorOrderModel()
		{
			#region 是替换符号
			UtilsConfigStrategy.PublishProperty();
			#endregion


			#region BindInitMerchant
			UtilsConfigStrategy.ResetProperty();
			#endregion

		}

		#endregion

		#region BindWithChecking
		internal static bool CustomizeMerchant()
		{
			return true;
		}
		#endregion

		#region BindWithChecking
		internal static ObteTorOrderModel RestartMerchant()
		{
			return null;
		}
		#endregion

		#region BindAddMerchant
		/// <summary>
		/// nId is the column named by PrimaryKey, and like the other numeric columns it has a limit
		/// of 0.
		/// </summary>
		[DataMember]
		[ComeFrom("ObteTorOrder")]
		[ComeField("nId")]
		[Remark("记录Id")]
		[CharsCountLimit(0)]
		[HasNewName(false)]
		public virtual int nId
		{
			get;set;
		}
		#endregion


		#region AddCountedMesssage
		/// <summary>
		/// The date is kept as a string, not a DateTime, so it holds whatever text was written, up
		/// to the 100 limit.
		/// </summary>
		[DataMember]
		[ComeFrom("ObteTorOrder")]
		[ComeField("sDate")]
		[Remark("日期")]
		[CharsCountLimit(100)]
		[HasNewName(false)]
		public virtual string sDate
		{
			get;set;
		}
		#endregion


		#region AddCountedMesssage
		[DataMember]
		[ComeFrom("ObteTorOrder")]
		[ComeField("sOrderNo")]
		[Remark("单号")]
		[CharsCountLimit(200)]
		[HasNewName(false)]
		public virtual string sOrderNo
		{
			get;set;
		}
		#endregion


		#region AddCountedMesssage
		[DataMember]
		[ComeFrom("ObteTorOrder")]
		[ComeField("sAddress")]
		[Remark("收货地址")]
		[CharsCountLimit(200)]
		[HasNewName(false)]
		public virtual string sAddress
		{
			get;set;
		}
		#endregion


		#region AddCountedMesssage
		/// <summary>
		/// The billing destination is stored separately from the receiving address in sAddress.
		/// </summary>
		[DataMember]
		[ComeFrom("ObteTorOrder")]
		[ComeField("sPlace")]
		[Remark("计费目的地")]
		[CharsCountLimit(200)]
		[HasNewName(false)]
		public virtual string sPlace
		{
			get;set;
		}
		#endregion


		#region AddCountedMesssage
		/// <summary>
		/// Weight and fee are decimal, so values such as 1.5 or 12.30 keep their exact decimal
		/// digits without binary rounding.
		/// </summary>
		[DataMember]
		[ComeFrom("ObteTorOrder")]
		[ComeField("dWeight")]
		[Remark("重量")]
		[CharsCountLimit(0)]
		[HasNewName(false)]
		public virtual decimal dWeight
		{
			get;set;
		}
		#endregion


		#region AddCountedMesssage
		[DataMember]
		[ComeFrom("ObteTorOrder")]
		[ComeField("dMoney")]
		[Remark("结算费用")]
		[CharsCountLimit(0)]
		[HasNewName(false)]
		public virtual decimal dMoney
		{
			get;set;
		}
		#endregion

	}

}
