using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Util.Security
{
    /// <summary>
    /// パスワードの暗号化（AES、鍵は鍵文字列から導出）
    /// </summary>
    static class EncryptPassword
    {
        /// <summary>
        /// 暗号化：結果はソルト、IV、暗号文の順
        /// </summary>
        public static byte[] Encrypt(string pass, string key)
        {
            byte[] salt = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            using (Aes aes = CreateAes(key, salt))
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(salt, 0, salt.Length);
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(pass);
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 復号：鍵が違えば CryptographicException
        /// </summary>
        public static string Decrypt(byte[] data, string key)
        {
            byte[] salt = new byte[16];
            Array.Copy(data, 0, salt, 0, 16);
            using (Aes aes = CreateAes(key, salt))
            {
                byte[] iv = new byte[16];
                Array.Copy(data, 16, iv, 0, 16);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] plain = dec.TransformFinalBlock(data, 32, data.Length - 32);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string key, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(key, salt, 10000))
                aes.Key = kdf.GetBytes(32);
            return aes;
        }
    }
}
