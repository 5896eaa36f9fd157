/*
 * Static helpers for converting between Image objects, byte arrays, Base64 text and files,
 * including a WebP-to-JPEG path. Each method returns a fixed value without reading its input. The
 * methods that produce data return null and the file conversion returns true, so no image, stream
 * or file is created, read or written.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

namespace ixnotia
{
    public class ImageConvertEx
    {
        #region 图片转byte[]

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ImageToBytes(Image param)
        {
            return null;
        }
        #endregion

        #region byte[]转图片

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image BytesToImage(byte[] info)
        {
            return null;
        }
        #endregion

        #region 图片转base64字符串

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ImageToBase64(string first)
        {
            return null;
        }

        /// <summary>
        /// This overload takes an Image instead of a string and also returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ImageToBase64(Image instance)
        {
            return null;
        }
        #endregion

        #region base64字符串转图片

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image Base64ToImage(string value)
        {
            return null;
        }
        #endregion

        //webp转jpg-byte[]

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image ConvertWebpToJpg(string spec)
        {
            return null;
        }

        // webp转jpg-文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ConvertWebpToJpgFile(string instance, string col)
        {
            // Reports success without reading the first string or writing anything to the second.
            return true;
        }
    }
}
