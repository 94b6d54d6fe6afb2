namespace ZalbeRio.Common
{
    /// <summary>
    /// 常用的显示格式
    /// </summary>
    public static class CommonFormater
    {
        /// <summary>
        /// 日期时间
        /// </summary>
        public const string FormatDateTime = "yyyy-MM-dd HH:mm:ss";
    }
}
