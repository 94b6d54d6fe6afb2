/*
 * Converts JSON text to and from a wire form that is DES-encrypted with one shared key and then
 * GZip-compressed, with each direction undoing the other.
 */
using System;
using System.Web;
using System.Web.Services;
using DevExpress.XtraEditors;
using ZalbeRio.Common;
using DevExpress.XtraCharts;

using System.Transactions;
using DevExpress.XtraBars.Helpers;

using System.IO.Compression;
using DevExpress.XtraPrinting;


namespace RaldeRel
{
    public class APIHelper
    {

        /// <summary>
        /// Both directions use this same key, so a payload decodes only if it was encoded with a
        /// matching key.
        /// </summary>
        private static String ApiKey
        {
            get { return "<API_KEY>"; }
        }

        public static String GetDecodeJson(String content, Int32 customerId = -1)
        {
            try//解压缩再解密
            {
                // The layers are peeled in reverse of GetEncodeJson's order, because the
                // compressed bytes wrap the cipher text.
                return DES.Decode(ZipHelper.GZipDecompressString(content), ApiKey);
            }
            catch
            {
                // Any failure, such as bad GZip data or a wrong key, comes back as an empty
                // string, so callers cannot tell it from an empty payload.
                return String.Empty;
            }
        }

        public static String GetEncodeJson(String content, Int32 customerId = -1)
        {
            try//加密再压缩
            {
                return ZipHelper.GZipCompressString(DES.Encode(content, ApiKey));
            }
            catch
            {
                return String.Empty;
            }
        }
    }
}
