using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    /// AES加密解密（密钥取其SHA256值，向量取其MD5值，密文为Base64）
    /// </summary>
    public static class AES
    {
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥（任意长度）</param>
        public static string Encode(string text, string key)
        {
            using (var aes = Create(key))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="text">密文</param>
        /// <param name="key">加密时的密钥</param>
        public static string Decode(string text, string key)
        {
            byte[] data = Convert.FromBase64String((text ?? string.Empty).Trim());
            using (var aes = Create(key))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static RijndaelManaged Create(string key)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key ?? string.Empty);
            using (var sha = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                return new RijndaelManaged
                {
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.PKCS7,
                    Key = sha.ComputeHash(keyBytes),
                    IV = md5.ComputeHash(keyBytes)
                };
            }
        }
    }
}
