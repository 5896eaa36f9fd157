/*
 * Static string and file transforms, paired as encode/decode and compress/decompress, with the
 * file variants taking a source path and a destination path. The shown bodies do no I/O.
 * EncodeString and DecodeString return null, EncodeFile and DecodeFile report true without
 * touching either path, and the compress pair does nothing. The static constructor runs once on
 * first use and calls TestAnnotation.DisableAnnotation, then CompareResolver, VerifyResolver and
 * CollectResolver, in that order.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Drawing.Imaging;
using ixnotia.Mappers;

namespace ixnotia.Util
{
    public class CompressHelper
    {
        public static string EncodeString(string text)
        {
            return default;
        }

        public static string DecodeString(string text)
        {
            return default;
        }

        /// <summary>
        /// Returns true even when srcPath does not exist, so a true result does not mean destPath
        /// was written.
        /// </summary>
        public static bool EncodeFile(string srcPath, string destPath)
        {
            return true;
        }

        public static bool DecodeFile(string srcPath, string destPath)
        {
            return true;
        }

        /// <summary>
        /// Neither path is opened, so no destination file is created.
        /// </summary>
        public static void CompressFile(string srcPath, string destPath)
        {
        }

        public static void DeCompressFile(string srcPath, string destPath)
        {
        }

        /// <summary>
        /// Both private callbacks accept any object and return null.
        /// </summary>
        private static byte[] ResetCallback(object item)
        {
            return default;
        }

        private static byte[] DestroyCallback(object i)
        {
            return default;
        }
        internal static bool InsertClient()
        {
            return true;
        }
        internal static CompressHelper ChangeClient()
        {
            return default;
        }
        internal static object RevertClient(object b)
        {
            return default;
        }
        /// <summary>
        /// isv is not read, and the answer is true either way.
        /// </summary>
        internal static bool ConnectResolver(bool isv)
        {
            return true;
        }
        internal static object SearchResolver(object b)
        {
            return default;
        }
        internal static object SetResolver(object b)
        {
            return default;
        }
        internal static void CheckResolver(object b, object c)
        {
        }
        internal static object NewResolver(object b)
        {
            return default;
        }
        internal static void PushResolver(object b)
        {
        }
        internal static void CompareResolver()
        {
        }
        internal static void VerifyResolver()
        {
        }
        internal static void CollectResolver()
        {
        }
        /// <summary>
        /// If any call here throws, every later use of CompressHelper fails with a
        /// TypeInitializationException.
        /// </summary>
        static CompressHelper()
        {
            TestAnnotation.DisableAnnotation();
            CompareResolver();
            VerifyResolver();
            CollectResolver();
        }
        private static CompressHelper ConcatClient;
    }
}
