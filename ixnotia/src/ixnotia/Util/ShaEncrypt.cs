/*
 * Hashes a string with SHA-1, SHA-256, SHA-384 or SHA-512 and returns the digest as text. Each
 * method encodes, hashes and formats on its own, and the methods share no state.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace ixnotia.Util
{
    public class ShaEncrypt
    {
        public static string GetSha1(string instance)
        {
            string cipherText = instance;
            System.Security.Cryptography.SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider();
            // The text is encoded with the platform's default code page instead of UTF-8.
            // BitConverter.ToString then writes uppercase byte pairs joined by hyphens, such as
            // "0F-A3-...", unlike the other three methods.
            byte[] SHA = sha.ComputeHash(System.Text.Encoding.Default.GetBytes(cipherText));
            string str = BitConverter.ToString(SHA);
            return str;
        }

		public static string GetSha256(string value)
		{
			StringBuilder Sb = new StringBuilder();
			using (SHA256 hash = SHA256Managed.Create())
			{
				Encoding enc = Encoding.UTF8;
				byte[] result = hash.ComputeHash(enc.GetBytes(value));

				// Each byte becomes two lowercase hex digits, so the 32-byte digest gives 64
				// characters.
				foreach (byte b in result)
					Sb.Append(b.ToString("x2"));
			}
			return Sb.ToString();
		}

        public static string GetSha384(string first)
        {
            // Null is rejected up front with the parameter's name, and GetSha512 does the same.
            if (first == null)
            {
                throw new ArgumentNullException(nameof(first));
            }
            string text = first;
            using (var sha = SHA384Managed.Create())
            {
                StringBuilder StringB = new StringBuilder();
                byte[] a = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                // The 48-byte digest becomes 96 lowercase hex characters.
                foreach (byte x in a)
                    StringB.Append(x.ToString("x2"));
                return StringB.ToString();
            }
        }

        public static string GetSha512(string task)
        {
            if (task == null)
            {
                throw new ArgumentNullException(nameof(task));
            }
            string value = task;

			StringBuilder StringB = new StringBuilder();

			using (var sha = SHA512Managed.Create())
			{

				byte[] result = sha.ComputeHash(Encoding.UTF8.GetBytes(value));
				// The 64-byte digest becomes 128 lowercase hex characters.
				foreach (byte x in result)
					StringB.Append(x.ToString("x2"));
			}
			return StringB.ToString();
		}
	}
}
