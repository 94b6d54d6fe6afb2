namespace ZalbeRio.Common
{
    /// <summary>
    /// 列表窗体的提示文字
    /// </summary>
    public static class ConstHelper
    {
        /// <summary>
        /// 没有要打印的数据
        /// </summary>
        public const string Title_NoDataToPrint = "没有要打印的数据。";

        /// <summary>
        /// 无法打印
        /// </summary>
        public const string Title_CannotPrint = "没有可用的报表，无法打印。";

        /// <summary>
        /// 列宽已保存
        /// </summary>
        public const string Title_SaveColumnWidth = " 列宽已保存。";

        /// <summary>
        /// 倒计时中的"天"
        /// </summary>
        public const string Title_Day = "天";

        /// <summary>
        /// 倒计时中的"小时"
        /// </summary>
        public const string Title_Time = "小时";

        /// <summary>
        /// 确认操作
        /// </summary>
        public const string Title_AskSelect = "确定要对选中的记录进行此操作吗？";
    }
}
