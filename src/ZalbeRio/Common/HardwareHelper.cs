using System;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 本机硬件信息（取自HardwareHandler）
    /// </summary>
    public static class HardwareHelper
    {
        /// <summary>
        /// CPU序列号
        /// </summary>
        public static string CPUID
        {
            get
            {
                string sn, model, status;
                new HardwareHandler().GetCpuInfo(out sn, out model, out status);
                return sn;
            }
        }

        /// <summary>
        /// 主板序列号
        /// </summary>
        public static string MainBoardID
        {
            get
            {
                string sn, company, model, version;
                new HardwareHandler().GetMainBoardInfo(out sn, out company, out model, out version);
                return sn;
            }
        }

        /// <summary>
        /// 硬盘序列号
        /// </summary>
        public static string DiskDriveID
        {
            get
            {
                string sn, model, size;
                new HardwareHandler().GetDiskDriveInfo(out sn, out model, out size);
                return sn;
            }
        }

        /// <summary>
        /// 网卡物理地址
        /// </summary>
        public static string MacAddress
        {
            get { return Utils.GetMacAddressBySendARP(); }
        }

        /// <summary>
        /// 机器名
        /// </summary>
        public static string MachineName
        {
            get { return Environment.MachineName; }
        }

        /// <summary>
        /// 公网IP
        /// </summary>
        public static string IPAddress_Public
        {
            get { return HardwareHandler.PublicIP; }
        }

        /// <summary>
        /// 内网IP
        /// </summary>
        public static string IPAddress_Place
        {
            get { return Utils.GetRealIP(); }
        }
    }
}
