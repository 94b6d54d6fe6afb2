/*
 * Extension methods on JsonConfigType read and write named settings through CacheJsonManager,
 * locating each file under the application startup folder by the enum's path and file name.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZalbeRio.Data;
namespace ZalbeRio.BLL
{
    public class JsonConfig
    {
        public JsonConfig()
        {
        }
    }

    public static class JsonExtensions
    {
        public static void Update(this JsonConfigType configType, string name, string value, string remark = "")
        {
            // The file name serves both as the last segment of the full path and as the separate
            // cache name argument.
            CacheJsonManager.Update(string.Format("{0}\\{1}\\{2}", Application.StartupPath, EnumExtensions.GetPath(configType), EnumExtensions.GetFileName(configType)), (string)EnumExtensions.GetFileName(configType), name, value, remark);
        }

        public static void Update(this JsonConfigType configType, List<CacheSettingItem> datas)
        {
            CacheJsonManager.Update(string.Format("{0}\\{1}\\{2}", Application.StartupPath, EnumExtensions.GetPath(configType), EnumExtensions.GetFileName(configType)), datas);
        }

        public static string Get(this JsonConfigType configType, string name)
        {
            return CacheJsonManager.Get(string.Format("{0}\\{1}\\{2}", Application.StartupPath, EnumExtensions.GetPath(configType), EnumExtensions.GetFileName(configType)), (string)EnumExtensions.GetFileName(configType), name);
        }

        /// <summary>
        /// Ignores configType; the caller supplies both the file path and cache name directly.
        /// </summary>
        public static string Get(this JsonConfigType configType, string pathFileName, string cacheFileName, string name) 
        {
            return CacheJsonManager.Get(pathFileName, cacheFileName, name);
        }
    }
}
