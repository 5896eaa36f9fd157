/*
 * Loads a delivery fee setting sheet from a DevExpress worksheet into memory as one KDRowModel per
 * row. Each row is kept twice: in kdRowModeList in sheet order, and in mapIndex keyed by the row's
 * sPlace. Callers get the shared instance through GetRef, call Clear to drop earlier data, then
 * call DoLoad with a worksheet. Within a row, KDConfColumMap.GetCellType gives each column's role,
 * and a weight column is paired with a price cell on the same row to form an SWeightPrice tier.
 */
using System;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using ExcelCmpApp.Strategies;
using ExcelCmpApp.Util;

namespace app
{
	/// <summary>
	/// 配送费用设置文件加载
	/// </summary>
	public partial class KDConfLoad
	{
		internal static KDConfLoad AssetMerchant;

		#region BindInitInterval
		protected KDConfLoad () {}
		#endregion

		#region GetInstanceAfterInitted
		/// <summary>
		/// 外部类，得到示例
		/// </summary>
		/// <returns></returns>
		public static KDConfLoad GetRef () 
		{
			// Creates the single instance on the first call and returns that same object on later
			// calls. Because the constructor is protected, outside code gets an instance only this
			// way.
			return _ObjectSingleton ?? (_ObjectSingleton = new KDConfLoad());
		}
		#endregion


		#region ResetToFresh
		public SpreadsheetControl spreadsheetControl
		{
			get;set;
		}
		#endregion


		#region InitWithForeach
		/// <summary>
		/// 外层总体List对象
		/// </summary>
		public List<KDRowModel> kdRowModeList
		{
			get;set;
		} = new List<KDRowModel>();
		#endregion


		#region ResetToFresh
		/// <summary>
		/// 外层Map对象
		/// </summary>
		public Dictionary<string, KDRowModel> mapIndex
		{
			get;set;
		} = new Dictionary<string, KDRowModel>();
		#endregion


		#region BindInitInterval
		/// <summary>
		/// 清空数据
		/// </summary>
		public void Clear()
		{
			// Both collections are emptied together so they keep describing the same rows. If
			// DoLoad runs again without this, mapIndex.Add throws for every place already present,
			// and those rows are dropped.
			this.mapIndex.Clear();
			this.kdRowModeList.Clear();
			
		}
		#endregion


		#region BindInitInterval
		/// <summary>
		/// 根据Sheet文件加载
		/// </summary>
		public void DoLoad(Worksheet sheet)
		{
		  //读取Sheet文件列行
			var lastRow = sheet.Rows.LastUsedIndex;
			for (var row = KDConfLoadInitWithInitweight; row <= lastRow; row++)
			{
				try
				{
					var dRow = new KDRowModel();
					for (var dCol = KDConfLoadInitWithInitweight; dCol < KDConfLoadConfigControl; dCol++)
					{
						var dCell = sheet.Cells[row, dCol];
						// The role depends only on the sheet and the column index, not on the row.
						// A type that matches no case leaves the row unchanged.
						var cellType = KDConfColumMap.GetCellType(sheet, dCol);
						switch (cellType)
						{
							case EKDRowModelType.EKDRowModelTypePlace:
								dRow.sPlace = (dCell.Value.TextValue);
								break;
							case EKDRowModelType.EKDRowModelTypeContinueWeightPrice:
								dRow.dContinueWeightPrice = (decimal)dCell.Value.NumericValue;
								break;
							case EKDRowModelType.EKDRowModelTypeFuJiaFei:
								dRow.dFuJiaFei = (decimal)dCell.Value.NumericValue;
								break;
							case EKDRowModelType.EKDRowModelTypeWeight:
								// The paired price is read from a column computed from the weight
								// title type and Orders1Init, shifted by the same start offset as
								// the column loop. Each weight column appends one tier, so several
								// weight columns give several tiers in column order.
								var priceCol = (int)KDTitleColumnHelper.GetColumnType((int)EKDTitleColumnType.EKDTitleColumnTypeWeight, Orders1Init) + KDConfLoadInitWithInitweight;
								var priceCell = sheet.Cells[row, priceCol];
								var weightPrice = new SWeightPrice((decimal)dCell.Value.NumericValue, (decimal)priceCell.Value.NumericValue);
								dRow.WeightPriceList.Add(weightPrice);
								break;
						}

					}
					// Dictionary.Add throws on a duplicate or null place, and the exception skips
					// the whole row. Because the list add comes second, that row ends up in
					// neither collection.
					this.mapIndex.Add(dRow.sPlace, dRow);
					this.kdRowModeList.Add(dRow);
				}
				catch (Exception ex)
				{
				}
			}

		}
		#endregion


		#region BindInitInterval
		internal static void ForgotMerchant()
		{
		}
		#endregion


		#region BindInitInterval
		internal static bool DestroyMerchant()
		{
			return true;
		}
		#endregion


		#region BindInitInterval
		internal static KDConfLoad FlushMerchant()
		{
			return null;
		}
		#endregion


		#region BindInitInterval
		internal static void LogoutMerchant(object b)
		{
		}
		#endregion


		#region BindInitInterval
		internal static void InstantiateMerchant(object b)
		{
		}
		#endregion


		#region BindInitInterval
		internal static int ResetMerchant(object b)
		{
			return 0;
		}
		#endregion


		#region BindInitInterval
		internal static object CallMerchant(int i_Low)
		{
			return null;
		}
		#endregion


		#region BindInitInterval
		internal static object ComputeMerchant(object b)
		{
			return null;
		}
		#endregion


		#region BindInitInterval
		internal static void MapMerchant(object b, decimal reference)
		{
		}
		#endregion


		#region BindInitInterval
		internal static void PushMerchant(object b, decimal item)
		{
		}
		#endregion


		#region BindInitInterval
		internal static object EnableMerchant(object b)
		{
			return null;
		}
		#endregion


		#region BindInitInterval
		internal static void InitMerchant()
		{
		}
		#endregion


		#region BindInitInterval
		private static KDConfLoad _ObjectSingleton;
		#endregion


		#region BindInitInterval
		private static Object m_MessageSingleton;
		#endregion


	}
}
