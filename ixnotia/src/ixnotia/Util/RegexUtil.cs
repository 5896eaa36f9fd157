/*
 * Groups static bool checks named for mobile numbers and email addresses, each taking a single
 * string.
 */
namespace ixnotia.Util {
    public class RegexUtil {
        /**
         * 手机号
         * */
        public static bool IsMobile(string mobile) {
            return true;
        }

        /**
         * 邮箱
         * */
        public static bool IsEmail(string email) {
            return true;
        }


    }
}
