namespace ZalbeRio.Common
{
    /// <summary>
    /// 单据列表的通用列名
    /// </summary>
    public static class TableColumnName
    {
        /// <summary>
        /// 单据ID
        /// </summary>
        public const string FID = "OrderId";

        /// <summary>
        /// 审核状态
        /// </summary>
        public const string FCheck = "CheckState";
    }
}
