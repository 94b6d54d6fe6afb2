namespace ZalbeRio.Common
{
    /// <summary>
    /// 单据窗体（录入客户、扫描条码）的提示文字
    /// </summary>
    public static class StringRes
    {
        /// <summary>
        /// 请先填写字段，{0}为字段名，{1}为后续提示
        /// </summary>
        public const string 邀请你编辑字段 = "请先填写【{0}】，{1}";

        /// <summary>
        /// 填写字段后的提示
        /// </summary>
        public const string 再编辑你要的资料 = "再编辑您要的资料。";

        /// <summary>
        /// 条码加载成功
        /// </summary>
        public const string 加载成功 = "加载成功，请继续扫描条码。";

        /// <summary>
        /// 条码对应的商品仍在返修中
        /// </summary>
        public const string 条码返修中 = "该条码的商品正在返修中，不能再次返修。";

        /// <summary>
        /// 销售单的客户与当前客户不同，{0}为销售单号，{1}为当前客户
        /// </summary>
        public const string 客户名称相同后才能扫描 = "销售单【{0}】的客户不是【{1}】，客户相同后才能扫描。";

        /// <summary>
        /// 条码不存在
        /// </summary>
        public const string 错误的条码 = "没有找到该条码。";
    }
}
