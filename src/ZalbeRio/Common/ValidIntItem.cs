namespace ZalbeRio.Common
{
    /// <summary>
    /// 表单间的验证
    /// </summary>
    public enum ValidIntItem
    {
        ZZValidNumeric1 = 0,
        ZZValidNumeric2 = 1,
        ZZValidInt1 =2,
        ZZValidInt2 = 3,
        ZZValidInt3 = 4,
        ZZValidInt4 = 5,
        ZZValidInt5 = 6
    }
}
