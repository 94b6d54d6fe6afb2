namespace ZalbeRio.Common
{
    /// <summary>
    /// 订单明细操作的提示文字
    /// </summary>
    public static class MsgText
    {
        /// <summary>
        /// 商品已出库
        /// </summary>
        public static string ST00038(string productGuid, string reason = "已经出库")
        {
            return string.Format("商品号【{0}】{1}，不能再出库。", productGuid, reason);
        }

        /// <summary>
        /// 条形码已在明细中
        /// </summary>
        public static string ST00051()
        {
            return "该条形码已经在明细中。";
        }

        /// <summary>
        /// 商品号已在明细中
        /// </summary>
        public static string ST00052()
        {
            return "该商品号已经在明细中。";
        }

        /// <summary>
        /// 商品当前的维修阶段不允许此操作
        /// </summary>
        public static string ServiceRepair00020(string productGuid, string streamName, string reason)
        {
            return string.Format("商品号【{0}】当前处于【{1}】阶段，不能进行此操作。{2}", productGuid, streamName, reason);
        }

        /// <summary>
        /// 没有找到商品
        /// </summary>
        public static string ServiceRepair00023(string productGuid, string reason)
        {
            return string.Format("没有找到商品号【{0}】。{1}", productGuid, reason);
        }

        /// <summary>
        /// 商品当前所处的维修阶段
        /// </summary>
        public static string ServiceRepair00024(string productGuid, string streamName)
        {
            return string.Format("商品号【{0}】当前处于【{1}】阶段。", productGuid, streamName);
        }
    }
}
