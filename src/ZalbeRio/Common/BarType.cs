namespace ZalbeRio.Common
{
    public enum BarType
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,

        /// <summary>
        /// 顶部
        /// </summary>
        Top = 1,

        /// <summary>
        /// 右边
        /// </summary>
        Right = 2,

        /// <summary>
        /// 快捷
        /// </summary>
        Quick = 3
    }
}
