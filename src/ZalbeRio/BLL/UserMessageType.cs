namespace ZalbeRio.BLL
{
    /// <summary>
    /// 收条型类型
    /// </summary>
    public enum UserMessageType
    {
        /// <summary>
        /// 全部
        /// </summary>
        All=0,

        /// <summary>
        /// 收信箱
        /// </summary>
        Receive=1,

        /// <summary>
        /// 发信箱
        /// </summary>
        Sent=2,

        /// <summary>
        /// 删除箱,可以还原
        /// </summary>
        Deleted=99
    }
}
