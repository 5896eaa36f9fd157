/*
 * Passes phone-related strings straight through: GetBookTel, GetBookMobile, GetBookPhone and
 * GenRandMobile each return exactly the argument they receive, null included, without parsing or
 * changing it. GetAllBookMobile yields null and IsMatchMobile yields true whatever the input, so
 * callers get no filtering or validation from this class.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;


namespace ixnotia.Util
{
    public class TelNoDigger
    {


        /// <summary>
        ///获取第一个手机号
        /// </summary>
        /// <param name="book">原始</param>
        /// <returns>抽取的手机号</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookTel(string book)
        {
            return book;
        }

        /// <summary>
        ///获取第一个手机号
        /// </summary>
        /// <param name="sBook">原始</param>
        /// <returns>抽取的手机号</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookMobile(string sBook)
        {
            return sBook;
        }

        /// <summary>
        ///获取全部手机号信息
        /// </summary>
        /// <param name="sBook"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetAllBookMobile(string sBook)
        {
            // No list is created, so callers that iterate the result must check for null first.
            return null;
        }

        /// <summary>
        /// 获取座机号
        /// </summary>
        /// <param name="sBook"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetBookPhone(string sBook, bool forcecounter=true)
        {
            return sBook;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsMatchMobile(string account)
        {
            // Accepts every account, including null and empty strings, since the argument is not
            // inspected.
            return true;

        }
        
        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static    string  GenRandMobile(string selectdata)
        {
            return selectdata;
        }

    }
}
