/*
 * Static operations for cropping, making thumbnails, saving and resizing images. The bodies ignore
 * every argument: the three methods that return an Image return null, and Save and ResizeImage
 * return without drawing, encoding or touching any file.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using ixnotia.Mappers;

namespace ixnotia
{
    public class ImageOperEx
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image CropByPoints(System.Drawing.Image key, int remove_REGAt, int consumer, int reg2_min, int map3_X)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image Crop(System.Drawing.Image key, int offset_connection, int c, int result2, int first3_high)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image MakeThumbnail(System.Drawing.Image param, int flags_cont, int serv_Ptr)
        {
            return null;
        }

        /// <summary>
        /// havetemp defaults to true and setup2 defaults to null. Since the body is empty, neither
        /// value affects anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Save(System.Drawing.Image spec, string cont, bool havetemp = true, ImageFormat setup2 = null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResizeImage(string init, string pred, int helperlength, int indexOf_last2)
        {
        }
    }
}
