/*
 * Holds string constants for file names, a tab-binding key, the text forms of true and false, and
 * the field keys of an image and video download record. The comments on those keys give the saved
 * path as save_path + sub_path + "/" + save_name plus an extension. The static constructor calls
 * UtilsConfigStrategy.PublishProperty and then FindVal once, before the class is first used. The
 * constants are compile-time values copied into callers, so reading one does not run that
 * constructor.
 */
using ExcelCmpApp.Strategies;
using System.Runtime.CompilerServices;

namespace app
{
    public class AppConst
    {
        #region 参数配置
        public const string UPDATE_APP_PATH = "Update.exe";
        public const string AGENT_SO_FILE = "agent.so";
        public const string FILE_LOCK_EXT = "lock.ext";
        /// <summary>
        /// The path is relative, so it resolves against the process's current working directory,
        /// not the folder of the executable.
        /// </summary>
        public const string FILE_REMEM_JSN = "./confb/remem.a";

        public const string BindTabIndex = "BindTabIndex";
        public const string CheckColName = "col_chk";
        public const string TRUE = "TRUE";
        public const string FALSE = "FALSE";
        // 本地路径  --完整路径为  save_path + sub_path +"/"+ save_name+png-jpg-mp4
        public const string sub_path = "sub_path";
        // 保存的文件名 --完整路径为  save_path + sub_path +"/"+ save_name+png-jpg-mp4
        public const string save_name = "save_name";
        // 网络图片地址
        public const string img_url = "img_url";
        // 主图表的主键
        public const string img_name = "img_name";
        // 页面地址
        public const string referer = "referer";
        // 主图表的主键值
        public const string main_name = "main_name";
        // 解析出来的视频资源
        public const string vedio = "video";
        // 获取下载主图的页面名称
        public const string sku_name = "sku_name";

        public const string LAST_COLLECTED_FNAME = "last.prods";
        public const string LiteDBName = "default.ldb";
        #endregion

        private static AppConst ListVal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AppConst()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AppConst()
        {
            // The runtime runs this static constructor at most once per app domain, on first
            // access to a non-const member or on creating an instance; PublishProperty runs before
            // FindVal.
            UtilsConfigStrategy.PublishProperty();
            FindVal();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FillVal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IncludeVal()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AppConst StopVal()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FindVal()
        {
        }
    }
}
