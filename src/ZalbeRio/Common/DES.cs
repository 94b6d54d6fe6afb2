using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    /// DES加密解密（密钥取其MD5值的前8位，密文为Base64）
    /// </summary>
    public static class DES
    {
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥（任意长度）</param>
        public static string Encode(string text, string key)
        {
            using (var des = Create(key))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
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
            using (var des = Create(key))
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }

        private static DESCryptoServiceProvider Create(string key)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(Utils.MD5(key ?? string.Empty).Substring(0, 8).ToUpper());
            return new DESCryptoServiceProvider { Key = bytes, IV = bytes };
        }
    }
}
