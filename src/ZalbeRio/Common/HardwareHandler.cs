/*
 * Reads identifying details of the local machine from WMI (processor, baseboard, disk drive,
 * network adapter and operating system) and returns them as strings through out parameters. Each
 * Get method takes a WMI class name from the WMIPath enum, enumerates that class's instances with
 * ManagementClass.GetInstances, and copies selected properties through Utils.ObjectToString.
 * Exceptions are swallowed, so callers get empty strings for anything that could not be read. The
 * public IP and its location are fetched through Utils.GetPublicIPAddress and cached in one static
 * field that both static properties share.
 */
using System;
using System.Management;
namespace ZalbeRio.Common
{
    /// <summary>
    /// 获取硬件机器码处理类
    /// </summary>
    public class HardwareHandler
    {
        #region 枚举活得WMI的类型，WMI类型根据这个网址08 2012年十月 进行相关整理
        //http://msdn.microsoft.com/en-us/library/windows/desktop/aa394585(v=vs.85).aspx 
        public enum WMIPath
        {
            #region 

            /// <summary>
            /// Each member name is passed through ToString() straight into the ManagementClass
            /// constructor, so a name must match the WMI class name exactly; renaming a member
            /// changes the class queried. Within this class only Win32_Processor, Win32_BaseBoard,
            /// Win32_DiskDrive, Win32_NetworkAdapterConfiguration and Win32_OperatingSystem are
            /// queried.
            /// </summary>
            Win32_Processor, //CPU 处理器
            Win32_PhysicalMemory, //物理内存条
            Win32_Keyboard, //键盘
            Win32_PointingDevice, //点输入设备，包括鼠标。
            Win32_FloppyDrive, //软盘驱动器
            Win32_DiskDrive, //硬盘驱动器
            Win32_CDROMDrive, //光盘驱动器
            Win32_BaseBoard, //主板
            Win32_BIOS, //BIOS 芯片
            Win32_ParallelPort, //并口
            Win32_SerialPort, //串口
            Win32_SerialPortConfiguration, //串口配置
            Win32_SoundDevice, //多媒体设置，一般指声卡。
            Win32_SystemSlot, //主板插槽 (ISA & PCI & AGP)
            Win32_USBController, //USB 控制器
            Win32_NetworkAdapter, //网络适配器
            Win32_NetworkAdapterConfiguration, //网络适配器设置
            Win32_Printer, //打印机
            Win32_PrinterConfiguration, //打印机设置
            Win32_PrintJob, //打印机任务
            Win32_TCPIPPrinterPort, //打印机端口
            Win32_POTSModem, //MODEM
            Win32_POTSModemToSerialPort, //MODEM 端口
            Win32_DesktopMonitor, //显示器
            Win32_DisplayConfiguration, //显卡
            Win32_DisplayControllerConfiguration, //显卡设置
            Win32_VideoController, //显卡细节。
            Win32_VideoSettings, //显卡支持的显示模式。
            Win32_TimeZone, //时区
            Win32_SystemDriver, //驱动程序
            Win32_DiskPartition, //磁盘分区
            Win32_LogicalDisk, //逻辑磁盘
            Win32_LogicalDiskToPartition, //逻辑磁盘所在分区及始末位置。
            Win32_LogicalMemoryConfiguration, //逻辑内存配置
            Win32_PageFile, //系统页文件信息
            Win32_PageFileSetting, //页文件设置
            Win32_BootConfiguration, //系统启动配置
            Win32_ComputerSystem, //计算机信息简要
            Win32_OperatingSystem, //操作系统信息
            Win32_StartupCommand, //系统自动启动程序
            Win32_Service, //系统安装的服务
            Win32_Group, //系统管理组
            Win32_GroupUser, //系统组帐号
            Win32_UserAccount, //用户帐号
            Win32_Process, //系统进程
            Win32_Thread, //系统线程
            Win32_Share, //共享
            Win32_NetworkClient, //已安装的网络客户端
            Win32_NetworkProtocol, //已安装的网络协议
            #endregion
        }
        #endregion
        #region CPU序列号
        /// <summary>
        /// 获取CPU序列号
        /// </summary>
        /// <param name="cpuSN">CPU序列号</param>
        /// <param name="cpuModel">CPU型号</param>
        /// <param name="cpuStatus">CPU状态</param>
        public void GetCpuInfo(out string cpuSN, out string cpuModel, out string cpuStatus)
        {
            // 不能调用错误日志，会出现死循环的情况，
            // 这里是从WMI中获取CPU的序列号，该方法是要求CPU有序列号。并非所有CPU均适用
            cpuSN = "";
            cpuModel = "";
            cpuStatus = "";
            // The outputs are set to empty before the try because out parameters must be assigned
            // on every path. With the empty catch, these are the values the caller gets when WMI
            // is unavailable or the query throws.
            try
            {
                WMIPath path = WMIPath.Win32_Processor;
                // The loop overwrites the outputs on every instance, so on a machine with two
                // processor sockets the values of the last instance enumerated are returned.
                foreach (ManagementObject proc in new ManagementClass(path.ToString()).GetInstances())
                {
                    cpuSN = Utils.ObjectToString(proc.Properties["ProcessorId"].Value, "");
                    cpuModel = Utils.ObjectToString(proc.Properties["Name"].Value, "");
                    cpuStatus = Utils.ObjectToString(proc.Properties["DataWidth"].Value, "");
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 主板信息
        /// <summary>
        /// 获取主板信息
        /// </summary>
        /// <param name="mainBoardSN">主板序列号</param>
        /// <param name="mainBoardCompany">生产厂家</param>
        /// <param name="mainBoardModel">主板型号</param>
        /// <param name="mainBoardVersion">产品板本</param>
        public void GetMainBoardInfo(out string mainBoardSN, out string mainBoardCompany, out string mainBoardModel, out string mainBoardVersion)
        {
            mainBoardSN = "";
            mainBoardCompany = "";
            mainBoardModel = "";
            mainBoardVersion = "";
            try
            {
                WMIPath path = WMIPath.Win32_BaseBoard;
                // As with the processor query, a later baseboard instance would overwrite the
                // values of an earlier one.
                foreach (ManagementObject mo in new ManagementClass(path.ToString()).GetInstances())
                {
                    mainBoardSN = Utils.ObjectToString(mo.Properties["SerialNumber"].Value, "");
                    mainBoardCompany = Utils.ObjectToString(mo.Properties["Manufacturer"].Value, "");
                    mainBoardModel = Utils.ObjectToString(mo.Properties["Product"].Value, "");
                    mainBoardVersion = Utils.ObjectToString(mo.Properties["Version"].Value, "");
                }
            }
            catch
            {
            }
        }
        #endregion
        #region 硬盘信息
        /// <summary>
        /// 获取硬盘信息
        /// </summary>
        /// <param name="diskDriveSN">硬盘序号</param>
        /// <param name="diskDriveModel">物理磁盘型号</param>
        /// <param name="diskDriveSize">物理磁盘大小</param>
        public void GetDiskDriveInfo(out string diskDriveSN, out string diskDriveModel, out string diskDriveSize)
        {
            diskDriveSN = "";
            diskDriveModel = "";
            diskDriveSize = "";
            try
            {
                WMIPath path = WMIPath.Win32_DiskDrive;
                // With several physical disks, the serial, model and size returned all come from
                // the last disk enumerated.
                foreach (ManagementObject mo in new ManagementClass(path.ToString()).GetInstances())
                {
                    diskDriveSN = Utils.ObjectToString(mo.Properties["SerialNumber"].Value, "");
                    diskDriveModel = Utils.ObjectToString(mo.Properties["Model"].Value, "");
                    diskDriveSize = Utils.ObjectToString(Convert.ToDouble(mo.Properties["Size"].Value) / 1024 / 1024 / 1024, "");
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 网络信息
        /// <summary>
        /// 获取网络信息
        /// </summary>
        /// <param name="macAddress">Mac 地址</param>
        /// <param name="publicIP">公网 IP</param>
        /// <param name="localIP">内网 IP</param>
        /// <param name="ipPlace">网络物理地址</param>
        public void GetNetworkInfo(out string macAddress, out string publicIP, out string localIP, out string ipPlace)
        {
            macAddress = "";
            publicIP = "";
            localIP = "";
            ipPlace = "";
            try
            {
                WMIPath path = WMIPath.Win32_NetworkAdapterConfiguration;
                // Unlike the other queries, this one stops at the first adapter configuration
                // whose MAC address is neither null nor empty. Which adapter is picked therefore
                // depends on the order in which WMI enumerates them.
                foreach (ManagementObject mo in new ManagementClass(path.ToString()).GetInstances())
                {
                    object macValue = mo.Properties["MACAddress"].Value;
                    if (macValue != null)
                    {
                        if (macValue.ToString() != "")
                        {
                            macAddress = Utils.ObjectToString(mo.Properties["MACAddress"].Value, "");
                            // Only the MAC address comes from the matched WMI instance; the local
                            // IP, public IP and location do not depend on which adapter matched.
                            // The assignments run in order, so if the public IP lookup throws,
                            // macAddress and localIP keep their values while publicIP and ipPlace
                            // stay empty.
                            localIP = (string)Utils.GetRealIP();
                            publicIP = (string)HardwareHandler.PublicIP;
                            // PublicAddress reuses the object cached by the PublicIP read just
                            // above, so no second lookup is made here.
                            ipPlace = (string)PublicAddress;
                            break;
                        }
                    }
                }


            }
            catch
            {
            }
        }
        #endregion
        #region 操作系统信息
        /// <summary>
        ///获取操作系统信息
        /// </summary>
        /// <param name="osName">操作系统名称</param>
        /// <param name="version">操作系统版本</param>
        /// <param name="osPath">操作系统路径</param>
        public void GetOsInfo(out string osName, out string version, out string osPath)
        {
            osName = "";
            version = "";
            osPath = "";
            try
            {
                WMIPath path = WMIPath.Win32_OperatingSystem;
                // WMI reports Name for this class as several fields joined by '|' (product name,
                // Windows directory, boot partition device). osName therefore carries all of them
                // unless a caller splits the string.
                foreach (ManagementObject mo in new ManagementClass(path.ToString()).GetInstances())
                {
                    osName = Utils.ObjectToString(mo.Properties["Name"].Value, "");
                    version = Utils.ObjectToString(mo.Properties["Version"].Value, "");
                    osPath = Utils.ObjectToString(mo.Properties["WindowsDirectory"].Value, "");
                }
            }
            catch
            {
            }
        }
        #endregion
        #region public ip
        /// <summary>
        /// Shared cache behind both PublicIP and PublicAddress, filled on the first read of either
        /// property and kept in static state afterward. While it is null, every read calls
        /// Utils.GetPublicIPAddress again.
        /// </summary>
        private static PublicIPAddress PublicIPAddressItem;
        /// <summary>
        /// 公网IP
        /// </summary>
        public static string PublicIP
        {
            get
            {
                if (PublicIPAddressItem == null)
                {
                    PublicIPAddressItem = Utils.GetPublicIPAddress();
                }
                // A null result from Utils.GetPublicIPAddress leaves the field null and makes this
                // dereference throw. GetNetworkInfo absorbs that exception in its catch.
                return PublicIPAddressItem.IP;
            }
        }
        /// <summary>
        /// 公网IP物理地址
        /// </summary>
        public static string PublicAddress
        {
            get
            {
                if (PublicIPAddressItem == null)
                {
                    PublicIPAddressItem = Utils.GetPublicIPAddress();
                }
                // Reading PublicAddress first also fills the cache, so a later PublicIP read is
                // served from the same object. IP and Address therefore always come from one
                // lookup.
                return PublicIPAddressItem.Address;
            }
        }
        #endregion
    }


    /// <summary>
    /// Plain holder for a public IP and its location text, returned by Utils.GetPublicIPAddress and
    /// cached by HardwareHandler. Both properties are simple backing-field accessors with no
    /// validation.
    /// </summary>
    public class PublicIPAddress
    {
        string _ip;

        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }

        string _address;
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

    }
}
