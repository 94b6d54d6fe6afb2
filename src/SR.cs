namespace RaldeRel
{
    /// <summary>
    /// 选择窗体的提示文字
    /// </summary>
    public static class SR
    {
        /// <summary>
        /// 已选行数超过单据最大行数：{0}已选行数，{1}超出的行数
        /// </summary>
        public const string MoreThanMaxRowsCountErrMsg = "已选择{0}行，超过了单据允许的最大行数，请移除{1}行。";

        /// <summary>
        /// 不能再选择：{0}还能新增的个数
        /// </summary>
        public const string MaxCountErrMsg = "已达到单据允许的最大行数（还能新增{0}个），不能再选择。";
    }
}
