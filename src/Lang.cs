namespace RaldeRel
{
    /// <summary>
    /// 编辑窗体的界面文字
    /// </summary>
    public static class Lang
    {
        /// <summary>
        /// 窗体标题：{0}模块名称，{1}新增或编辑
        /// </summary>
        public const string FrmTitleSuffix = "{0} - {1}";

        /// <summary>
        /// 新增
        /// </summary>
        public const string Add = "新增";

        /// <summary>
        /// 编辑
        /// </summary>
        public const string Edit = "编辑";

        /// <summary>
        /// 自动编号
        /// </summary>
        public const string AutoCode = "自动编号";

        /// <summary>
        /// 客户密码：{0}密码
        /// </summary>
        public const string GetLang_1001 = "客户的网站登录密码：{0}";

        /// <summary>
        /// 客户没有密码
        /// </summary>
        public const string GetLang_1002 = "客户还没有设置网站登录密码。";

        /// <summary>
        /// 密码修改成功
        /// </summary>
        public const string GetLang_1003 = "密码修改成功。";

        /// <summary>
        /// 密码修改失败
        /// </summary>
        public const string GetLang_1004 = "密码修改失败。";

        /// <summary>
        /// 维修日志
        /// </summary>
        public const string SRGrid_RepairLog = "维修日志";

        /// <summary>
        /// 日志内容超长
        /// </summary>
        public const string SRMsg_ContentOutOfRange = "日志内容不能超过200个字符。";

        /// <summary>
        /// 操作失败：后接原因
        /// </summary>
        public const string SRMsg_OperateFail = "操作失败：";

        /// <summary>
        /// 商品没有返修记录
        /// </summary>
        public const string SRMsg_NoInContent = "没有找到该商品的返修记录。";
    }
}
