namespace RaldeRel
{
    /// <summary>
    /// 报修图片窗体的界面文字
    /// </summary>
    public static class ResStr
    {
        /// <summary>
        /// 报修图片
        /// </summary>
        public const string ImgBXClassification = "报修图片";
    }
}
