using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 字符串的 GZip 压缩与解压（压缩结果为 Base64 文本）
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 压缩字符串
        /// </summary>
        public static string GZipCompressString(string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            using (var ms = new MemoryStream())
            {
                using (var gzip = new GZipStream(ms, CompressionMode.Compress))
                {
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 解压字符串
        /// </summary>
        public static string GZipDecompressString(string text)
        {
            using (var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(text)), CompressionMode.Decompress))
            using (var reader = new StreamReader(gzip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
