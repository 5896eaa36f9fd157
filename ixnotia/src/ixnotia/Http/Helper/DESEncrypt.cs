using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.IO;
using System.Security.Cryptography;
namespace ixnotia.Http.Helper
{
    /// <summary>
    /// DES加密解密辅助类
    /// </summary>
    public class DESEncrypt
    {
        #region 默认密钥向量

        /// <summary>
        /// 使用默认密钥字符串加密,密钥为：计算机名字+“\”
        /// </summary>
        /// <param name="text">待加密的字符串</param>
        /// <returns>加密成功返回加密后的字符串，失败返回空字符</returns>
        public static string Encrypt(string text)
        {
            return DESEncrypt.Encrypt(text, System.Environment.MachineName + @"\");
        }

        /// <summary>
        /// 用字符串生成密钥KEY加密
        /// 密钥KEY是用字符串按一定的规则填充得来的
        /// </summary>
        /// <param name="text">待加密的字符串</param>
        /// <param name="keyStr">密钥字符串</param>
        /// <returns>加密成功返回加密后的字符串，失败返回空字符</returns>
        public static string Encrypt(string text, string keyStr)
        {
            if (text == null || text == "")
                return "";
            try
            {
                byte[] key = BuildKey(keyStr);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream();
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(key, key), CryptoStreamMode.Write))
                {
                    StreamWriter sw = new StreamWriter(cs, Encoding.UTF8);
                    sw.Write(text);
                    sw.Flush();
                    cs.FlushFinalBlock();
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// 使用默认密钥字符串解密
        /// </summary>
        /// <param name="text">待解密的字符串</param>
        /// <returns>解密成功返回解密后的字符串，失败返回空</returns>
        public static string Decrypt(string text)
        {
            return DESEncrypt.Decrypt(text, System.Environment.MachineName + @"\");
        }

        /// <summary>
        /// 用字符串生成密钥KEY解密
        /// </summary>
        /// <param name="text">待解密的字符串</param>
        /// <param name="keyStr">密钥字符串</param>
        /// <returns>解密成功返回解密后的字符串，失败返回空</returns>
        public static string Decrypt(string text, string keyStr)
        {
            if (text == "")
                return "";
            CryptoStream cs = null;
            StreamReader sr = null;
            try
            {
                byte[] buffer = Convert.FromBase64String(text);
                byte[] key = BuildKey(keyStr);
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                MemoryStream ms = new MemoryStream(buffer);
                cs = new CryptoStream(ms, des.CreateDecryptor(key, key), CryptoStreamMode.Read);
                sr = new StreamReader(cs, Encoding.UTF8);
                return sr.ReadToEnd();
            }
            catch
            {
                return "";
            }
            finally
            {
                if (sr != null)
                    sr.Close();
                if (cs != null)
                    cs.Close();
            }
        }

        /// <summary>
        /// 将密钥字符串循环填充为8字节的密钥
        /// </summary>
        private static byte[] BuildKey(string keyStr)
        {
            byte[] source = Encoding.UTF8.GetBytes(keyStr);
            byte[] key = new byte[8];
            for (int i = 0; i < key.Length; i++)
                key[i] = source.Length > 0 ? source[i % source.Length] : (byte)0;
            return key;
        }

        #endregion


        #region 存根 : static methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoginStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RestartStub()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DESEncrypt LogoutStub()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResetStub(int config_offset)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeStub()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelStub()
        {
        }

        #endregion

        // Fields
        internal static DESEncrypt InvokeStub;
    }
}
