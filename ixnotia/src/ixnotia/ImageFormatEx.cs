/*
 * Identifies image formats from file names, open file streams and loaded Image objects, and checks
 * whether an image is a GIF. Only the Image overload of GetImageFormat inspects its input. It
 * compares RawFormat against the standard GDI+ formats in turn and returns both the matching
 * ImageFormat and a short lowercase label through the out parameter. The other methods return
 * constants: null formats, a null label, and true from both GIF checks.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Drawing;
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

namespace ixnotia
{
    public class ImageFormatEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImageFormat GetFormatByFileName(string asset)
        {
            return null;
        }
        #region 获取图像格式

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImageFormat GetImageFormat(FileStream key, out string second)
        {
            second = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ImageFormat GetImageFormat(System.Drawing.Image v, out string pred)
        {
            // These starting values cover the no-match case. A RawFormat outside the seven tested
            // formats, such as Exif or Emf, leaves the label empty and the returned format null.
            string i = string.Empty;
            ImageFormat imageFormat = null;
            // v.RawFormat is read here, so a null v throws before any format is matched.
            if (ImageFormat.Bmp.Equals(v.RawFormat))
            {
                i = "bmp";
                imageFormat = ImageFormat.Bmp;
            }
            else if (ImageFormat.Gif.Equals(v.RawFormat))
            {
                i = "gif";
                imageFormat = ImageFormat.Gif;
            }
            else if (ImageFormat.Icon.Equals(v.RawFormat))
            {
                // The label is "icon", not the "ico" file extension, so callers building file
                // names from it get ".icon".
                i = "icon";
                imageFormat = ImageFormat.Icon;
            }
            else if (ImageFormat.Jpeg.Equals(v.RawFormat))
            {
                i = "jpg";
                imageFormat = ImageFormat.Jpeg;
            }
            else if (ImageFormat.Png.Equals(v.RawFormat))
            {
                i = "png";
                imageFormat = ImageFormat.Png;
            }
            else if (ImageFormat.Tiff.Equals(v.RawFormat))
            {
                i = "tiff";
                imageFormat = ImageFormat.Tiff;
            }
            else if (ImageFormat.Wmf.Equals(v.RawFormat))
            {
                i = "wmf";
                imageFormat = ImageFormat.Wmf;
            }
            pred = i;
            return imageFormat;
        }
        #endregion

        #region 判断是否是gif图片

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsGif(string path)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsGif(System.Drawing.Image v)
        {
            return true;
        }
        #endregion
    }
}
