namespace ZalbeRio.Common
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum Gender
    {
        [ListItemAttribute(0, "未知")]
        UnKnow = 0,

        [ListItemAttribute(1, "男")]
        Man = 1,

        [ListItemAttribute(2, "女")]
        Fmale = 2
    }
}
