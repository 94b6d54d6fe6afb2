namespace ZalbeRio.Data
{
    /// <summary>
    /// 用户与商店关系映射
    /// </summary>
    public class TUserShopMapping
    {
        /// <summary>
        /// 映射编号
        /// </summary>
        public int MappingId { get; set; }

        /// <summary>
        /// 用户编号
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 商店编号
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 对应商店
        /// </summary>
        public virtual TShop TShop { get; set; }

        /// <summary>
        /// 对应用户实体
        /// </summary>
        public virtual TUser TUser { get; set; }
    }
}
