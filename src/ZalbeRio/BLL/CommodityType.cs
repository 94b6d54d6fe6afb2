using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum CommodityType
    {
        /// <summary>
        /// 全部类型
        /// </summary>
        [ListItem(0,"全部类型")]
        All = 0,

        /// <summary>
        /// 内部商品
        /// </summary>
        [ListItem(1, "内部商品")]
        Own = 1,

        /// <summary>
        /// 客户商品
        /// </summary>
        [ListItem(2, "客户商品")]
        Customer = 2
    }
}
