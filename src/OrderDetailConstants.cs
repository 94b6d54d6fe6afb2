namespace RaldeRel
{
    /// <summary>
    /// 单据明细网格的列名及下拉列表的显示字段
    /// </summary>
    public static class OrderDetailConstants
    {
        /// <summary>
        /// 成色（好件、坏件）
        /// </summary>
        public const string GoodType = "GoodType";

        /// <summary>
        /// 服务等级
        /// </summary>
        public const string ServiceLevel = "ServiceLevel";

        /// <summary>
        /// 下拉列表显示的字段
        /// </summary>
        public const string FullCurSeatFlag = "Name";

        /// <summary>
        /// 下拉列表显示字段的标题
        /// </summary>
        public const string ProductPKFieldAlias = "名称";
    }

    /// <summary>
    /// 返回单明细网格的列名
    /// </summary>
    public static class ReturnOrderDetailConstants
    {
        /// <summary>
        /// 返回类型
        /// </summary>
        public const string RetType = "ReturnType";

        /// <summary>
        /// 计划完成时间
        /// </summary>
        public const string RetTime = "PlanCompleteDt";
    }

    /// <summary>
    /// 出入库单明细网格的列名
    /// </summary>
    public static class LogisticOutOrderDetailConstants
    {
        /// <summary>
        /// 下一流程
        /// </summary>
        public const string NextRepairState = "NextStateId";
    }
}
