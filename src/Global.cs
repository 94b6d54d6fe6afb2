namespace RaldeRel
{
    /// <summary>
    /// 全局提示文字
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// 工具栏按钮找不到对应的事件方法时的提示（接在方法名后）
        /// </summary>
        public const string NoMethod = "：窗体中没有该按钮的事件方法";
    }
}
