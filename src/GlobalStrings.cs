namespace RaldeRel
{
    /// <summary>
    /// 授权检查和工具栏按钮的提示文字
    /// </summary>
    public static class GlobalStrings
    {
        /// <summary>
        /// 错误
        /// </summary>
        public const string Error = "错误 ";

        /// <summary>
        /// 授权不正确
        /// </summary>
        public const string LicenseError = "软件授权验证失败，请插入正确的加密狗或联系软件供应商。";

        /// <summary>
        /// 授权文件无效
        /// </summary>
        public const string LicenseNotValid = "授权文件无效。";

        /// <summary>
        /// 工具栏按钮没有对应的事件方法
        /// </summary>
        public const string NoMethod = " 方法不存在";
    }
}
