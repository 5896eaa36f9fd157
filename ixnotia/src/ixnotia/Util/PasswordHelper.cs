/*
 * Checks password strength: IsStdPassword requires at least eight characters, an uppercase letter
 * and a digit, and no CJK ideographs, and IsTrustPassword wraps it and reports an error message on
 * failure.
 */
using System;

namespace ixnotia.Util
{
    public class PasswordHelper
    {
        public static bool IsHasChineseChars(string pwd)
        {
            char[] chararray = pwd.ToCharArray();
            for (int i = 0; i < chararray.Length; i++)
            {
                int code = Convert.ToInt32(chararray[i]);
                // The range U+4E00–U+9FA5 covers the basic CJK Unified Ideographs, so Chinese
                // punctuation and extension-block characters are not detected.
                if (code >= 0x4E00 && code <= 0x9FA5)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool IsHasCapChasrs(string pwd)
        {
            var chars = pwd.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                var c = chars[i];
                if (char.IsUpper(c))
                    return true;
            }
            return false;
        }

        public static bool IsHasNumChasrs(string pwd)
        {
            var chars = pwd.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                var c = chars[i];
                // char.IsNumber accepts any Unicode numeric character, not only ASCII 0-9.
                if (char.IsNumber(c))
                    return true;
            }
            return false;
        }

        public static bool IsStdPassword(string pwd)
        {
            // Checks run left to right and stop at the first failure; a null pwd throws at Length.
            return pwd.Length >= 8 && IsHasCapChasrs(pwd) && IsHasNumChasrs(pwd) && !IsHasChineseChars(pwd);
        }

        public static bool IsTrustPassword(string pwd, ref string errInfo)
        {
            if (!IsStdPassword(pwd))
            {
                // errInfo is written only on failure; on success it keeps the caller's value.
                errInfo = "密码强度不够。至少8位，必须包含大写、小写、数字";
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
