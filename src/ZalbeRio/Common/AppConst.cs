using System.Windows.Forms;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 程序路径常量
    /// </summary>
    public static class AppConst
    {
        /// <summary>
        /// 程序目录
        /// </summary>
        public static readonly string APP_BASE_PATH = Application.StartupPath;

        /// <summary>
        /// JSON配置文件的目录（相对程序目录）
        /// </summary>
        public const string APP_CONFIG_CONFIG_PATH = @"\Json";
    }
}
