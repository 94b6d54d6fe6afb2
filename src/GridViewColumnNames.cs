namespace RaldeRel
{
    /// <summary>
    /// 单据明细网格的列（字段）名
    /// </summary>
    public static class GridViewColumnNames
    {
        /// <summary>
        /// 数量
        /// </summary>
        public const string colQuantity = "Quantity";

        /// <summary>
        /// 下一状态（值为状态ID，显示状态名称）
        /// </summary>
        public const string colNextStateName = "NextStateId";

        /// <summary>
        /// 取回方式
        /// </summary>
        public const string colRetrievalMode = "RetrievalMode";

        /// <summary>
        /// 销售日期
        /// </summary>
        public const string colSaleDt = "SaleDt";

        /// <summary>
        /// 序列号
        /// </summary>
        public const string colSerialNumber = "SerialNumber";

        /// <summary>
        /// 服务级别
        /// </summary>
        public const string colServiceLevel = "ServiceLevel";

        /// <summary>
        /// 处理方式（返回类型）
        /// </summary>
        public const string colReturnType = "ReturnType";

        /// <summary>
        /// 寄取方式
        /// </summary>
        public const string colReceiveMode = "ReceiveModeId";

        /// <summary>
        /// 保修卡
        /// </summary>
        public const string colHasWarrantyCard = "HasWarrantyCard";

        /// <summary>
        /// 维修人（值为用户ID，显示用户名）
        /// </summary>
        public const string colRepairUserName = "RepairUserId";

        /// <summary>
        /// 取回日期
        /// </summary>
        public const string colRetrieveDt = "RetrieveDt";
    }
}
