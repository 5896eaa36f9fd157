namespace BestOfficeSDK
{
    /// <summary>
    /// 范围：一个范围用四个数就可以决定围个是怎样的矩形范围
    /// </summary>
    public class XRangeBounds
    {
        /// <summary>
        /// 行数
        /// </summary>
        public int nRowCount { get; set; }

        /// <summary>
        /// 列数
        /// </summary>
        public int nColumnCount { get; set; }

        /// <summary>
        /// 起始行自然号 .一般为 1. 0 是没有的行号.
        /// </summary>
        public int nStartRowIndex { get; set; }

        /// <summary>
        /// 结束行自然号
        /// </summary>
        public int nEndRowIndex { get; set; }

        /// <summary>
        /// 起始列自然号
        /// </summary>
        public int nStartColumnIndex { get; set; }

        /// <summary>
        /// 结束列自然号
        /// </summary>
        public int nEndColumnIndex { get; set; }
    }
}
