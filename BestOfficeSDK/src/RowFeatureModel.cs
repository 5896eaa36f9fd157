/*
 * Holds the measurements and running score that GetFeatureModel and FindHeadIndex record for one
 * candidate heading row. FindHeadIndex compares these fields to choose the row.
 */
namespace BestOfficeSDK
{
    /// <summary>
    /// 行特征 model
    /// </summary>
    public class RowFeatureModel
    {
        public int nRowIndex { get; set; }
        
        // 左上角数据.
        public bool bIsTopLine { get; set; }

        public bool bAllHasContent { get; set; }

        public bool bAllHasBold { get; set; }

        public bool bAllHasBackColor { get; set; }

        public bool bAllHasForeColor { get; set; }

        public bool bAllTextType { get; set; }

        /// <summary>
        /// The average is over filled cells only, and FindHeadIndex's font-size step compares rows
        /// by it.
        /// </summary>
        public double dAvgFontSize { get; set; }

        // 填充率
        public double dFillRate { get; set; }

        // 有值单元格个数
        public int nHasContentCellCount { get; set; }

        // 无值单元格个数
        public int nNoContentCellCount { get; set; } = 0;

        // 非文本类型单元格个数(即 数值，日期类型)
        public int nNotTextCellTypeCount { get; set; } = 0;

        // 常用标题个数(根据词库来！)
        public int nCommonUseTitleCount { get; set; } = 0;

        // 总得分
        public int nScore { get; set; } = 0;

        // 特征 debug 信息
        public string sDebug { get; set; }
    }
}
