namespace ZalbeRio.Data
{
    /// <summary>
    /// 数据状态
    /// </summary>
    public enum DataState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 1
    }
}
