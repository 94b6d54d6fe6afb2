namespace RaldeRel
{
    /// <summary>
    /// 查询窗口输入控件的名称前缀：BaseQueryFrm 按控件名称决定下拉框加载什么数据
    /// </summary>
    public static class CtrlPreFix
    {
        /// <summary>
        /// 字典下拉框（cboBZDict + 字典名）
        /// </summary>
        public const string ComboBox = "cboBZDict";

        /// <summary>
        /// 数据集下拉框（cboBZGrid + 数据集名）
        /// </summary>
        public const string BasicQueryEdit = "cboBZGrid";

        /// <summary>
        /// 树形下拉框（cboBZTree + 模块编号）
        /// </summary>
        public const string TreeList = "cboBZTree";

        /// <summary>
        /// 有效/无效下拉框
        /// </summary>
        public const string EnabledComboBox = "cboEnabled";

        /// <summary>
        /// 审核状态下拉框
        /// </summary>
        public const string DyComboBox = "cboCheckState";
    }
}
