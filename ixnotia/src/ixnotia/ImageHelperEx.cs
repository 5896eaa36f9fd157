/*
 * Static helpers for loading an Image and reporting file or image size. None of them reads its
 * argument, so GetImage returns null and both size methods return 0 bytes for every input.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

namespace ixnotia
{
    public class ImageHelperEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image GetImage(string reference)
        {
            return null;
        }
        //以字节为单位

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetFileSize(string instance)
        {
            return 0;
        }
        //以字节为单位

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetImageBytes(System.Drawing.Image setup)
        {
            return 0;
        }
    }
}
