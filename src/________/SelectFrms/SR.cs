namespace RaldeRel
{
    /// <summary>
    /// 选择窗体的提示文字
    /// </summary>
    public static class SR
    {
        /// <summary>
        /// 已选行数超过单据明细上限：{0}已选行数，{1}超出的行数
        /// </summary>
        public const string MoreThanMaxRowsCountErrMsg = "已选择{0}行，超过单据明细的上限，请移除{1}行。";

        /// <summary>
        /// 已达到单据明细上限：{0}还能添加的数量
        /// </summary>
        public const string MaxCountErrMsg = "已达到单据明细的上限，还能添加{0}个。";
    }
}
