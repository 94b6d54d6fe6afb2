namespace ZalbeRio.Common
{
    /// <summary>
    /// 单据列表窗体共用的列名与提示文字
    /// </summary>
    public static class AppConfigParameter
    {
        /// <summary>
        /// 审核状态列
        /// </summary>
        public const string Column_Check = "CheckState";

        /// <summary>
        /// 计划完成时间列
        /// </summary>
        public const string Column_PlanCompleteDt = "PlanCompleteDt";

        /// <summary>
        /// 审核前的询问
        /// </summary>
        public const string ConfirmCheckYesMsg = "审核后单据不能修改和删除。\r\n\r\n请问：确认要审核吗？";

        /// <summary>
        /// 反审核前的询问
        /// </summary>
        public const string ConfirmCheckNoMsg = "反审核是指让已经审核过的订单返回到未审核状态。\r\n\r\n请问：确认要反审核吗？";

        /// <summary>
        /// 删除成功
        /// </summary>
        public const string DeleteOkMessage = "已经删除成功！";
    }
}
