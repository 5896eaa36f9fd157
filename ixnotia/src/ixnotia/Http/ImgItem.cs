using System.Runtime.CompilerServices;

namespace ixnotia.Http
{
    /// <summary>
    /// HTML中图片
    /// </summary>
    public class ImgItem
    {
        /// <summary>
        /// 图片链接
        /// </summary>
        public string Src { get; set; }
        /// <summary>
        /// 整个HTML
        /// </summary>
        public string Html { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// alt
        /// </summary>
        public string alt { get; set; }


        #region 存根 : static methods

        /// <summary>
        /// NoInlining keeps each of these methods as a separate call at run time, so every call to
        /// one shows up in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RunStub()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ImgItem DefineStub()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OrderStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalcStub()
        {
        }

        #endregion

        // Fields
        internal static ImgItem RateStub;
    }
}
