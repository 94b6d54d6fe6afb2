namespace ZalbeRio.Data
{
    /// <summary>
    /// 提示文字
    /// </summary>
    public static class ConstMsg
    {
        /// <summary>
        /// 图片不存在
        /// </summary>
        public const string New_MSG_ImageNotExists = "图片不存在。";
    }
}
