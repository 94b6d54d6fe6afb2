using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 常用工具类：类型转换、字符串与列表转换、网络信息、打开外部程序等
    /// </summary>
    public static partial class Utils
    {
        #region 类型转换
        /// <summary>
        /// 转换成int，无法转换则返回默认值
        /// </summary>
        public static int ToInt(object obj, int defaultValue = 0)
        {
            return ObjectExt.ToInt(obj, defaultValue);
        }

        /// <summary>
        /// 转换成int，无法转换则返回默认值
        /// </summary>
        public static int ObjToInt(object obj, int defaultValue)
        {
            return ToInt(obj, defaultValue);
        }

        /// <summary>
        /// 转换成int，无法转换则返回默认值
        /// </summary>
        public static int StrToInt(object obj, int defaultValue)
        {
            return ToInt(obj, defaultValue);
        }

        /// <summary>
        /// 转换成可空int，空值或无法转换则返回默认值
        /// </summary>
        public static int? ToNullInt(object obj, int? defaultValue = null)
        {
            if (obj is int)
            {
                return (int)obj;
            }
            int result;
            if (int.TryParse(ObjectToString(obj, "").Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换成decimal，无法转换则返回默认值
        /// </summary>
        public static decimal ToDecimal(object obj, decimal defaultValue = 0)
        {
            return ObjectExt.ToDecimal(obj, defaultValue);
        }

        /// <summary>
        /// 转换成byte，无法转换则返回默认值
        /// </summary>
        public static byte ToByte(object obj, byte defaultValue = 0)
        {
            byte result;
            if (byte.TryParse(ObjectToString(obj, "").Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换成bool（true/false、1/0），无法转换则返回默认值
        /// </summary>
        public static bool ToBool(this object obj, bool defaultValue = false)
        {
            bool? result = ToNullBool(obj, null);
            return result.HasValue ? result.Value : defaultValue;
        }

        /// <summary>
        /// 转换成可空bool（true/false、1/0），空值或无法转换则返回默认值
        /// </summary>
        public static bool? ToNullBool(this object obj, bool? defaultValue = null)
        {
            if (obj is bool)
            {
                return (bool)obj;
            }
            string str = ObjectToString(obj, "").Trim();
            bool result;
            if (bool.TryParse(str, out result))
            {
                return result;
            }
            if (str == "1")
            {
                return true;
            }
            if (str == "0")
            {
                return false;
            }
            return defaultValue;
        }

        /// <summary>
        /// 转换成string，null或DBNull则返回默认值
        /// </summary>
        public static string ObjectToString(object obj, string defaultValue = "")
        {
            if (obj == null || obj == DBNull.Value)
            {
                return defaultValue;
            }
            return obj.ToString();
        }
        #endregion

        #region 字符串与列表
        /// <summary>
        /// 列表转换成以分隔符连接的字符串
        /// </summary>
        public static string ConvertListToString<T>(IEnumerable<T> list, string separator = ",")
        {
            if (list == null)
            {
                return string.Empty;
            }
            return string.Join(separator, list.Select(e => ObjectToString(e, "")));
        }

        /// <summary>
        /// 列表转换成字符串，isNewLine为true时每项一行，否则以逗号连接
        /// </summary>
        public static string ConvertListToString<T>(IEnumerable<T> list, bool isNewLine)
        {
            return ConvertListToString(list, isNewLine ? Environment.NewLine : ",");
        }

        /// <summary>
        /// 以分隔符分隔的字符串转换成列表（忽略空项）
        /// </summary>
        public static List<string> ConvertStringToList(string value, string separator)
        {
            if (string.IsNullOrEmpty(value))
            {
                return new List<string>();
            }
            return value.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries)
                .Where(e => !string.IsNullOrWhiteSpace(e)).ToList();
        }

        /// <summary>
        /// 对象（如控件的Tag）中以分隔符分隔的编号转换成int列表，没有有效编号则返回默认值
        /// </summary>
        public static List<int> ConvertObjectToList(object value, string separator, int[] defaultValue)
        {
            var list = new List<int>();
            foreach (var str in ConvertStringToList(ObjectToString(value, ""), separator))
            {
                int id;
                if (int.TryParse(str.Trim(), out id))
                {
                    list.Add(id);
                }
            }
            if (list.Count == 0 && defaultValue != null)
            {
                list.AddRange(defaultValue);
            }
            return list;
        }

        /// <summary>
        /// 截取字符串的前length个字符
        /// </summary>
        public static string CutString(string value, int length)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= length)
            {
                return value ?? string.Empty;
            }
            return value.Substring(0, length);
        }

        /// <summary>
        /// 用列表的内容（逗号连接）格式化消息
        /// </summary>
        public static string GetMsg(string format, IEnumerable values)
        {
            var items = new List<string>();
            if (values != null)
            {
                foreach (var item in values)
                {
                    items.Add(ObjectToString(item, ""));
                }
            }
            return string.Format(format, string.Join(",", items));
        }

        /// <summary>
        /// 获取异常的详细信息（实体验证错误或最内层异常的消息）
        /// </summary>
        public static string GetError(this Exception ex)
        {
            if (ex == null)
            {
                return string.Empty;
            }
            var validation = ex as System.Data.Entity.Validation.DbEntityValidationException;
            if (validation != null)
            {
                return string.Join(Environment.NewLine, validation.EntityValidationErrors
                    .SelectMany(e => e.ValidationErrors)
                    .Select(e => string.Format("{0}：{1}", e.PropertyName, e.ErrorMessage)));
            }
            while (ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            return ex.Message;
        }

        /// <summary>
        /// 字符串的MD5值（32位十六进制）
        /// </summary>
        public static string MD5(string value)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty));
                var sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
        #endregion

        #region 校验
        /// <summary>
        /// 是否端口号（1-65535）
        /// </summary>
        public static bool IsIPPort(string value)
        {
            int port;
            if (!int.TryParse((value ?? string.Empty).Trim(), out port))
            {
                return false;
            }
            return port >= IPEndPoint.MinPort + 1 && port <= IPEndPoint.MaxPort;
        }

        /// <summary>
        /// 是否图片文件名（按扩展名判断）
        /// </summary>
        public static bool IsImageFilename(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return false;
            }
            string ext = Path.GetExtension(fileName).ToLower();
            return ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".bmp" || ext == ".gif" || ext == ".ico" || ext == ".tif" || ext == ".tiff";
        }
        #endregion

        #region 网络
        /// <summary>
        /// 获取本机的IPv4地址（内网IP）
        /// </summary>
        public static string GetRealIP()
        {
            try
            {
                foreach (var address in Dns.GetHostAddresses(Dns.GetHostName()))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(address))
                    {
                        return address.ToString();
                    }
                }
                foreach (var address in GetLocalAddresses())
                {
                    return address.ToString();
                }
            }
            catch
            {
            }
            return "127.0.0.1";
        }

        /// <summary>
        /// 获取本机网卡的物理地址（MAC），以"-"分隔
        /// </summary>
        public static string GetMacAddressBySendARP()
        {
            try
            {
                foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.OperationalStatus != OperationalStatus.Up)
                    {
                        continue;
                    }
                    byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
                    if (bytes.Length == 0)
                    {
                        continue;
                    }
                    return string.Join("-", bytes.Select(b => b.ToString("X2")));
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取本机的公网IP（网卡上不属于内网网段的IPv4地址），没有则为空
        /// </summary>
        public static PublicIPAddress GetPublicIPAddress()
        {
            var item = new PublicIPAddress { IP = string.Empty, Address = string.Empty };
            try
            {
                foreach (var address in GetLocalAddresses())
                {
                    byte[] b = address.GetAddressBytes();
                    bool isPrivate = b[0] == 10 || (b[0] == 172 && b[1] >= 16 && b[1] <= 31) || (b[0] == 192 && b[1] == 168) || (b[0] == 169 && b[1] == 254);
                    if (!isPrivate)
                    {
                        item.IP = address.ToString();
                        break;
                    }
                }
            }
            catch
            {
            }
            return item;
        }

        private static IEnumerable<IPAddress> GetLocalAddresses()
        {
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.OperationalStatus != OperationalStatus.Up)
                {
                    continue;
                }
                foreach (var ip in nic.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        yield return ip.Address;
                    }
                }
            }
        }
        #endregion

        #region 打开外部程序
        /// <summary>
        /// 用默认浏览器打开网址
        /// </summary>
        public static bool OpenBrowser(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return false;
            }
            try
            {
                Process.Start(url);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开QQ会话
        /// </summary>
        public static void OpenQQ(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
            {
                return;
            }
            OpenBrowser(string.Format("tencent://message/?uin={0}&Site=&Menu=yes", number));
        }

        /// <summary>
        /// 在资源管理器中打开文件所在的目录并选中文件
        /// </summary>
        public static void OpenExploreFile(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    Process.Start("explorer.exe", string.Format("/select,\"{0}\"", fileName));
                }
                else if (Directory.Exists(fileName))
                {
                    Process.Start("explorer.exe", string.Format("\"{0}\"", fileName));
                }
            }
            catch
            {
                MsgBox(string.Format("无法打开：{0}", fileName), MsgType.Error);
            }
        }
        #endregion

        #region 消息框
        /// <summary>
        /// 显示一般消息
        /// </summary>
        public static void MsgBox(string msg)
        {
            MsgBox(msg, MsgType.Msg);
        }

        /// <summary>
        /// 按消息类型显示消息框，询问类返回是否确定
        /// </summary>
        public static bool MsgBox(string msg, MsgType msgType, Control owner = null)
        {
            bool result = false;
            switch (msgType)
            {
                case MsgType.Ask:
                    result = MessageBox.Show(msg, "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                    break;
                case MsgType.AskDelete:
                    result = MessageBox.Show(string.Format("确定要删除{0}吗？", msg), "询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
                    break;
                case MsgType.Alarm:
                    MessageBox.Show(msg, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                case MsgType.Error:
                    MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case MsgType.NotEmpty:
                    MessageBox.Show(string.Format("{0}不能为空！", msg), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case MsgType.Exists:
                    MessageBox.Show(string.Format("{0}已存在！", msg), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                default:
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
            if (owner != null)
            {
                owner.Focus();
            }
            return result;
        }
        #endregion

        #region 图像
        /// <summary>
        /// 位图转换成指定大小的图标
        /// </summary>
        public static Icon BitmapToIcon(Image image, int width, int height, bool keepAspectRatio)
        {
            int w = width, h = height;
            if (keepAspectRatio && image.Width > 0 && image.Height > 0)
            {
                double scale = Math.Min((double)width / image.Width, (double)height / image.Height);
                w = Math.Max(1, (int)(image.Width * scale));
                h = Math.Max(1, (int)(image.Height * scale));
            }
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Transparent);
                    g.DrawImage(image, (width - w) / 2, (height - h) / 2, w, h);
                }
                IntPtr hIcon = bitmap.GetHicon();
                return (Icon)Icon.FromHandle(hIcon).Clone();
            }
        }
        #endregion

        #region 时间
        /// <summary>
        /// 获取当前时间
        /// </summary>
        public static DateTime GetCurrentTimeByOracle()
        {
            return DateTime.Now;
        }
        #endregion
    }
}
