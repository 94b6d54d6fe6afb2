namespace RaldeRel
{
    /// <summary>
    /// 下拉框、网格列表选项的显示文字
    /// </summary>
    public static class ConstService
    {
        /// <summary>
        /// 全部
        /// </summary>
        public const string lblAllSelect = "全部";

        /// <summary>
        /// 在库
        /// </summary>
        public const string lblInStockState = "在库";

        /// <summary>
        /// 出库
        /// </summary>
        public const string lblOutStockState = "出库";

        /// <summary>
        /// 树的根节点键（不选择任何节点）
        /// </summary>
        public const string lblSelect = "-1";

        /// <summary>
        /// 树的根节点文字
        /// </summary>
        public const string lblNotSelect = "全部";

        /// <summary>
        /// 服务等级：普通
        /// </summary>
        public const string lblOther = "普通";

        /// <summary>
        /// 服务等级：VIP
        /// </summary>
        public const string lblVIP = "VIP";

        /// <summary>
        /// 服务等级：高级VIP
        /// </summary>
        public const string lblSVIP = "高级VIP";

        /// <summary>
        /// 服务等级：至尊VIP
        /// </summary>
        public const string lblSSVIP = "至尊VIP";
    }
}
