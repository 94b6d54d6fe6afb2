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
    }
}
