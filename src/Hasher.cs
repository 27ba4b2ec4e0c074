/*
 * Turns text into the lowercase hex MD5 digest of its UTF-8 bytes, always 32 characters with two
 * per digest byte.
 */
using System.Security.Cryptography;
using System.Text;

namespace phd {
    class Hasher {
        internal static string HashString(string text) {
            using (MD5 md5 = MD5.Create()) {
                StringBuilder sb = new StringBuilder(32);
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
