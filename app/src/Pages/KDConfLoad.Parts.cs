using DevExpress.Spreadsheet;

namespace app
{
    /// <summary>Kind of a rate-table column, read from its header.</summary>
    public enum EKDRowModelType { EKDRowModelTypeNone, EKDRowModelTypePlace, EKDRowModelTypeWeight, EKDRowModelTypeContinueWeightPrice, EKDRowModelTypeFuJiaFei }

    /// <summary>
    /// Rate table layout: header in row 0, data from row 1; column 0 序号, then 目的地 | 首重 | 续重每公斤 | 附加费 | 首重价格
    /// (the column offsets equal the EKDTitleColumnType values).
    /// </summary>
    public partial class KDConfLoad
    {
        /// <summary>
        /// The header row index is this value minus one, which is row 0.
        /// </summary>
        internal const int KDConfLoadInitWithInitweight = 1;
        internal const int KDConfLoadConfigControl = 5;
        internal const string Orders1Init = "首重价格";
    }

    public static class KDConfColumMap
    {
        public static EKDRowModelType GetCellType(Worksheet sheet, int col)
        {
            switch (KDTitleColumnHelper.GetColumnType(col, sheet[KDConfLoad.KDConfLoadInitWithInitweight - 1, col].Value.ToString()))
            {
                case EKDTitleColumnType.e_DeliverTitleColumnType_0_Place: return EKDRowModelType.EKDRowModelTypePlace;
                case EKDTitleColumnType.e_DeliverTitleColumnType_1_WeightNum: return EKDRowModelType.EKDRowModelTypeWeight;
                case EKDTitleColumnType.e_DeliverTitleColumnType_2_续重每公斤: return EKDRowModelType.EKDRowModelTypeContinueWeightPrice;
                case EKDTitleColumnType.e_DeliverTitleColumnType_3_附加费按单: return EKDRowModelType.EKDRowModelTypeFuJiaFei;
                // Price columns (EKDTitleColumnTypeWeight) and unknown headers both map to None
                // here.
                default: return EKDRowModelType.EKDRowModelTypeNone;
            }
        }
    }

    public partial class KDTitleColumnHelper
    {
        /// <summary>Column kind from its title.</summary>
        public static EKDTitleColumnType GetColumnType(int index, object title)
        {
            var s = title?.ToString() ?? "";
            // The order of checks matters. 首重价格 also contains 重, so 价格 must be tested first. 续重
            // must come before the bare 重 test, or 续重 columns would read as weight.
            if (s.Contains("价格")) return EKDTitleColumnType.EKDTitleColumnTypeWeight;
            if (s.Contains("目的")) return EKDTitleColumnType.e_DeliverTitleColumnType_0_Place;
            if (s.Contains("续重")) return EKDTitleColumnType.e_DeliverTitleColumnType_2_续重每公斤;
            if (s.Contains("附加")) return EKDTitleColumnType.e_DeliverTitleColumnType_3_附加费按单;
            if (s.Contains("重")) return EKDTitleColumnType.e_DeliverTitleColumnType_1_WeightNum;
            return EKDTitleColumnType.e_DeliverTitleColumnType_Unkown;
        }
    }
}

namespace app
{
    public class KDTitleModel
    {
        public string Title { get; set; }
        public EKDTitleColumnType TitleType { get; set; }
        public int index { get; set; }
    }
}
