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

        /// <summary>
        /// 新建账套时门店、用户、供应商、客户的默认名称
        /// </summary>
        public const string DefaultValue = "默认";

        /// <summary>
        /// 新建账套时第一个用户的登录名
        /// </summary>
        public const string LoginName = "admin";

        /// <summary>
        /// 默认日期
        /// </summary>
        public const string DefaultTime = "1900-01-01";

        /// <summary>
        /// 第一个用户的初始密码（123456，按 UserManager.Get 的方式加密）
        /// </summary>
        public const string MD5slat = "/oV+3YGfpYY=";
    }
}
