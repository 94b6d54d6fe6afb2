/*
 * Classifies a user-agent string into a ClientItem. GetInfo sets Type and OsName from
 * case-sensitive substring tests, then calls GetModel for a Model label from case-insensitive
 * tests; both keep the first match.
 */
using System;
using System.Linq;
using System.Web;

namespace ZalbeRio.Api.Data
{
    /// <summary>
    /// 对客户端的一些处理
    /// </summary>
    public class ClientHelper
    {
        /// <summary>
        /// 获取登录客户机，终端的信息
        /// </summary>
        /// <param name="userAgent"></param>
        /// <returns></returns>
        public static ClientItem GetInfo(string userAgent)
        {
            string[] list = new string[] { "Android", "IOS", "iPod", "iPad", "iPhone", "未知" };
            ClientItem info = new ClientItem();

            // WOW is tested before Windows, so a string holding both gets the WOW label.
            if (userAgent.Contains("WOW"))
            {
                info.Type = "电脑终端";
                info.OsName = "WOW";
            }
            else if (userAgent.Contains("Windows"))
            {
                info.Type = "电脑";
                info.OsName = "Windows";
            }
            else
            {
                info.Type = "移动设备";
                // Entries are tried in array order; a string holding both Android and iPhone gets
                // Android.
                for (int i = 0; i < list.Length; i++)
                {
                    string os = list[i];
                    if (userAgent.Contains(os))
                    {
                        info.OsName = os;
                        break;
                    }
                }
                // With no match, the device is reported as a computer, with the array's last entry
                // as OsName.
                if (string.IsNullOrEmpty(info.OsName))
                {
                    info.Type = "电脑";
                    info.OsName = list[list.Length - 1];
                }
            }
            info.Model = GetModel(userAgent);
            return info;
        }

        private static string GetModel(object userAgent)
        {
            // Lowercasing makes the checks below case-insensitive; userAgent must not be null.
            string model = userAgent.ToString().ToLower();
            string name = "电脑";
            // The micromessenger test comes first, so an Android string containing it yields 微信,
            // not android.
            if (model.Contains("micromessenger"))
            {
                name = "微信";
            }
            else if (model.Contains("windows phone"))
            {
                name = "windows phone";
            }
            else if (model.Contains("android"))
            {
                name = "android";
            }
            else if (model.Contains("iphone"))
            {
                name = "IOS";
            }
            else if (model.Contains("ipad"))
            {
                name = "iPad";
            }
            else if (model.Contains("ipod"))
            {
                name = "iPod";
            }
            return name;
        }
    }
}
