using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Security.Cryptography;
namespace ixnotia.Http.Helper
{
    /// <summary>
    /// Base64编码/解码帮助类
    /// </summary>
    public class Base64Helper
    {




        /// <summary>
        /// 将Base64字符串还原为字符串
        /// </summary>
        /// <param name="str">待转换的字符串</param>
        /// <param name="encode">字符编码</param>
        /// <returns>解码后的字符串</returns>
        public static string Base64ToString(string str, Encoding encode)
        {
            // Throws FormatException on text that is not valid Base64, such as a length that is
            // not a multiple of 4 once whitespace is ignored. A null string throws
            // ArgumentNullException.
            byte[] buffer = Convert.FromBase64String(str);
            // Must be the encoding that produced the bytes. A mismatch gives garbled text, not an
            // exception.
            return encode.GetString(buffer);
        }


        /// <summary>
        /// 将字节数组转换成Base64字符串
        /// </summary>
        /// <param name="value">待转换字节数组</param>
        /// <returns>转换后的字符串</returns>
        public static string StringToBase64(byte[] value)
        {
            // Produces 4 characters per 3 bytes, padded with '=', so 5 bytes give 8 characters. An
            // empty array gives an empty string.
            return Convert.ToBase64String(value);
        }


        /// <summary>
        /// 将字符串转换成Base64字符串
        /// </summary>
        /// <param name="str">待转换字符串</param>
        /// <param name="encode">字符编码</param>
        /// <returns>转换后的字符串</returns>
        public static string StringToBase64(string str, Encoding encode)
        {
            // Decode with Base64ToString and this same encoding to get the text back.
            byte[] buffer = encode.GetBytes(str);
            return StringToBase64(buffer);
        }


        #region 存根 : static methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReflectStub()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Base64Helper PrepareStub()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TestStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssetStub()
        {
        }

        #endregion

        // Fields
        static Base64Helper SortStub;
    }
}
