/*
 * Turns a password into a DPAPI blob for the current Windows user and back, with both the password
 * and the key string encoded as UTF-8.
 */
using System.Security.Cryptography;
using System.Text;

namespace Util.Security
{
    /// <summary>
    /// パスワードの暗号化（DPAPI：現在のユーザーだけが復号できる。鍵文字列は追加のエントロピー）
    /// </summary>
    static class EncryptPassword
    {
        /// <summary>
        /// 暗号化
        /// </summary>
        public static byte[] Encrypt(string pass, string key)
        {
            // The returned bytes are opaque, and Decrypt needs exactly these bytes and the same
            // key.
            return ProtectedData.Protect(Encoding.UTF8.GetBytes(pass), Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser);
        }

        /// <summary>
        /// 復号：鍵やユーザーが違えば CryptographicException
        /// </summary>
        public static string Decrypt(byte[] data, string key)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, Encoding.UTF8.GetBytes(key), DataProtectionScope.CurrentUser));
        }
    }
}
