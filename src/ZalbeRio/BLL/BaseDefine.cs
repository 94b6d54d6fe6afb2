namespace ZalbeRio.BLL
{
    /// <summary>
    /// 基础常量定义
    /// </summary>
    public static class BaseDefine
    {
        /// <summary>
        /// 完整的时间格式
        /// </summary>
        public const string DEFAULT_STRONGTIMEFORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 自定义状态信息标签：当前时间
        /// </summary>
        public const string STATETAG_TIME = "CurrentDateTime";

        /// <summary>
        /// 自定义状态信息标签：快递单号
        /// </summary>
        public const string STATETAG_SHIPPINGORDERCODE = "ShippingOrderCode";

        /// <summary>
        /// 自定义状态信息标签：快递公司
        /// </summary>
        public const string STATETAG_SHIPPINGCOMPANY = "ShippingCompany";

        /// <summary>
        /// 自定义状态信息标签：单号
        /// </summary>
        public const string STATETAG_ORDERCODE = "OrderCode";

        /// <summary>
        /// 自定义状态信息标签：产品序列号
        /// </summary>
        public const string STATETAG_PRODUCTGUID = "ProductGuid";
    }
}
