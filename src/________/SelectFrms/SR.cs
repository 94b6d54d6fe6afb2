namespace RaldeRel
{
    /// <summary>
    /// 选择窗体的提示文字
    /// </summary>
    internal static class SR
    {
        /// <summary>
        /// 已选数量超过单据最多可添加的数量（{0}已选数量，{1}超出数量）
        /// </summary>
        public const string MoreThanMaxRowsCountErrMsg = "已选择{0}个，超出单据最多可添加的数量{1}个，请移除后再确定！";

        /// <summary>
        /// 不能再添加（{0}还能新增的数量）
        /// </summary>
        public const string MaxCountErrMsg = "已达到单据最多可添加的数量（还能新增{0}个），不能再添加！";
    }
}
