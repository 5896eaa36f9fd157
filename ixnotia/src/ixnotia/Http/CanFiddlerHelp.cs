namespace ixnotia.Http
{
    /// <summary>
    /// 是否有process运行
    /// </summary>
    public class CanFiddlerHelp
    {
        #region 是否Fiddler抓包

        /// <summary>
        /// 设置是否抓包
        /// </summary>
        /// <param name="item">Item.</param>
        public static bool SetCanFiddler(HttpItem item) => true;
        #endregion
    }
}
