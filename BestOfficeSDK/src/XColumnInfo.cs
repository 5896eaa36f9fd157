namespace BestOfficeSDK
{
    /// <summary>
    /// 列的基本信息，包括列索引，列的标题(excel整数)和列的展示文本
    /// </summary>
    public class XColumnInfo
    {
        /// <summary>
        /// 列索引
        /// </summary>
        public int nColumnIndex { get; set; }

        /// <summary>
        /// 列的标题 excel 整数
        /// </summary>
        public string sColumnTitle { get; set; } = "";

        /// <summary>
        /// 要展示的标题 excel 小数
        /// </summary>
        public string sColumnShow { get; set; } = "";

        /// <summary>
        /// 要展示的格式
        /// </summary>
        public string sNumberFormat { get; set; } = "";

        /// <summary>
        /// Parameterless constructor leaves strings empty rather than null.
        /// </summary>
        public XColumnInfo()
        {
            
        }

        /// <summary>
        /// Sets the index and the two titles; the number format stays empty.
        /// </summary>
        public XColumnInfo(int nColumnIndex, string sColumnTitle, string sColumnShow)
        {
            this.nColumnIndex = nColumnIndex;
            this.sColumnTitle = sColumnTitle;
            this.sColumnShow = sColumnShow;
        }

        /// <summary>
        /// Returns the display text, so lists and combo boxes show sColumnShow.
        /// </summary>
        public override string ToString()
        {
            return this.sColumnShow;
        }
    }
}
