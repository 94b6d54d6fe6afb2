/*
 * Checks whether this machine is licensed by comparing a code read from a dongle against one
 * derived from the CPU and mainboard IDs. The hardware IDs are read once and cached in static
 * fields, a serial number is hashed from them, and a license code is derived from that serial.
 * IsRegistered is the entry point and pulls the chain lazily through LicenseNumber.
 */
using System;
using System.Linq;
using ZalbeRio.Common;

namespace RaldeRel
{
    /// <summary>
    /// PC码生成与验证工具
    /// </summary>
    public class PCKeyHelper
    {
        /// <summary>
        /// Static caches shared by the CPUID and BOARDID getters; whichever getter runs first fills
        /// both.
        /// </summary>
        private static string cpuid, boardid;
        private static string _serialNumber;
        private static string _licenseNumber;

        /// <summary>
        /// CPU硬件ID标识
        /// </summary>
        public static string CPUID
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(cpuid))
                    return cpuid;
                if (string.IsNullOrWhiteSpace(cpuid))
                {
                    // A single lookup fills both cpuid and boardid, and the extra out values are
                    // discarded.
                    ZalbeRio.Common.HardwareHandler hardware = new ZalbeRio.Common.HardwareHandler();
                    string tempA;
                    hardware.GetCpuInfo(out cpuid, out tempA, out tempA);
                    hardware.GetMainBoardInfo(out boardid, out tempA, out tempA, out tempA);
                }
                return cpuid;
            }
        }

        /// <summary>
        /// 主板硬件ID标识
        /// </summary>
        public static string BOARDID
        {
            get
            {
                // Like CPUID, this refreshes both cached IDs, not just boardid.
                if (string.IsNullOrWhiteSpace(boardid))
                {
                    ZalbeRio.Common.HardwareHandler hardware = new ZalbeRio.Common.HardwareHandler();
                    string tempA;
                    hardware.GetCpuInfo(out cpuid, out tempA, out tempA);
                    hardware.GetMainBoardInfo(out boardid, out tempA, out tempA, out tempA);
                }
                return boardid;
            }
        }

        /// <summary>
        /// 依据硬件标识码码本机序列号
        /// </summary>
        public static string SerialNumber
        {
            get
            {
                // A blank result is not kept, so it is recomputed on the next read.
                if (string.IsNullOrWhiteSpace(_serialNumber))
                    _serialNumber = GetSerialNumber();
                return _serialNumber;
            }
        }

        public static string LicenseNumber
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_licenseNumber))
                    _licenseNumber = GetLicenseNumber(SerialNumber);
                return _licenseNumber;
            }
        }

        /// <summary>
        /// 依据硬件标识码生成本机序列号
        /// </summary>
        /// <returns>CPU与主板标识加密后计算出的MD5摘要（大写）</returns>
        private static string GetSerialNumber()
        {
            // Each ID is DES-encoded with REGKey, the two are concatenated, AES-encoded with the
            // same key, then MD5-hashed and upper-cased, so a change to either ID changes the
            // serial.
            return Utils.MD5(AES.Encode(string.Format("{0}{1}", DES.Encode(CPUID, SystemKey.REGKey), DES.Encode(BOARDID, SystemKey.REGKey)), SystemKey.REGKey)).ToUpper();
        }

        /// <summary>
        /// 依据序列号生成本机授权码
        /// </summary>
        /// <param name="serialNumber">机器序列号</param>
        /// <returns>本机授权码</returns>
        private static string GetLicenseNumber(object serialNumber)
        {
            string pc = string.Empty;
            // Ten rounds run, with i from 999 down to 990; each AES key is REGKey1 with i
            // appended, and the upper-cased digests are concatenated in that order.
            for (int i = 999; i >= 990; i--)
            {
                string err = string.Format("{0}{1}", SystemKey.REGKey1, i);
                string code = AES.Encode((string)serialNumber, err);
                pc += Utils.MD5(code).ToUpper();
            }
            return pc;
        }

        /// <summary>
        /// 检查加密狗中的授权码是否与本机匹配
        /// </summary>
        public static bool IsRegistered(out string msg)
        {
            string code;
            msg = "";
            // For the 正式版 product type the method returns true with an empty msg and skips every
            // dongle check.
            if (ProductItem.Type == ZalbeRio.Data.ProductType.正式版)
                return true;
            string format = string.Concat("授权验证失败，错误码：{0}", Environment.NewLine, "{1}");
            // The checks run in order; the first failure sets msg, using error code 110, 112, 114
            // or 119 where one applies, and returns false.
            if (!DogHelper.IsHas())
            {
                msg = "未检测到加密狗。";
                return false;
            }
            if (!DogHelper.ReadString(out code))
            {
                msg = string.Format(format, 110, "读取加密狗失败。");
                return false;
            }
            if (string.IsNullOrWhiteSpace(code))
            {
                msg = string.Format(format, 112, "加密狗中没有授权码。");
                return false;
            }
            if (string.IsNullOrWhiteSpace(LicenseNumber))
            {
                msg = string.Format(format, 114, "无法生成本机授权码。");
                return false;
            }
            // The comparison is exact and case-sensitive. For example, ten 32-character digests
            // make 320 characters, and PadRight adds 170 '0's to reach 490.
            if (code != LicenseNumber.PadRight(490, '0'))
            {
                msg = string.Format(format, 119, "授权码与本机不匹配。");
                return false;
            }
            return true;
        }
    }
}
