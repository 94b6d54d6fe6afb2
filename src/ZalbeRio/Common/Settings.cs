using System;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 程序设置
    /// </summary>
    public sealed class Settings
    {
        /// <summary>
        /// 程序的默认设置
        /// </summary>
        public static readonly Settings Default = new Settings();

        /// <summary>
        /// 报表文件目录，{0}为程序所在目录
        /// </summary>
        public string ReportPath
        {
            get { return @"{0}\Report\"; }
        }

        /// <summary>
        /// 取系统设置（TSetting）的值，没有设置或无法转换时返回默认值
        /// </summary>
        public static T GetValue<T>(string name, T defaultValue)
        {
            string value = ZalbeRio.Config.ConfigManager.GetValueToString(name);
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            try
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }
    }
}
