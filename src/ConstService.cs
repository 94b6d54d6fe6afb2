namespace RaldeRel
{
    /// <summary>
    /// 下拉框、树形列表中的固定选项文字
    /// </summary>
    public static class ConstService
    {
        /// <summary>
        /// 全部（不筛选）
        /// </summary>
        public const string lblAllSelect = "全部";

        /// <summary>
        /// 在库
        /// </summary>
        public const string lblInStockState = "在库";

        /// <summary>
        /// 已出库
        /// </summary>
        public const string lblOutStockState = "已出库";

        /// <summary>
        /// 树形列表根节点的键（类别编号0，即不限类别）
        /// </summary>
        public const string lblSelect = "0";

        /// <summary>
        /// 树形列表根节点的文字
        /// </summary>
        public const string lblNotSelect = "全部";

        /// <summary>
        /// 服务级别：普通
        /// </summary>
        public const string lblOther = "普通";

        /// <summary>
        /// 服务级别：VIP
        /// </summary>
        public const string lblVIP = "VIP";

        /// <summary>
        /// 服务级别：SVIP
        /// </summary>
        public const string lblSVIP = "SVIP";

        /// <summary>
        /// 服务级别：SSVIP
        /// </summary>
        public const string lblSSVIP = "SSVIP";
    }
}
