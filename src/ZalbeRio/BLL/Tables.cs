namespace ZalbeRio.BLL
{
    /// <summary>
    /// 数据表名
    /// </summary>
    public static class Tables
    {
        /// <summary>
        /// 基础信息表
        /// </summary>
        public const string T_BaseInfo = "TBaseInfo";
    }

    /// <summary>
    /// 数据表的字段名
    /// </summary>
    public static class Params
    {
        /// <summary>
        /// 基础信息表的字段
        /// </summary>
        public static class BaseInfo
        {
            /// <summary>
            /// 基础信息ID
            /// </summary>
            public const string InfoId = "InfoId";
        }
    }
}
