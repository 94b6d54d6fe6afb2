namespace ZalbeRio.BLL
{
    /// <summary>
    /// 提示信息常量
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 数据库连接失败
        /// </summary>
        public const string MSG_DB_CONNECTION = "数据库连接失败，请检查网络或数据库设置！";
    }
}
