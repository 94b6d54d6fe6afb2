namespace ZalbeRio.Common
{
    public enum MatchType
    {
        [ListItem(0, "无")]
        Null = 0,

        [ListItem(1, "等于 ＝")]
        Equals = 1,

        [ListItem(2, "左配")]
        StartsWith = 2,

        [ListItem(3, "右配")]
        EndsWith = 3,

        [ListItem(4, "包含")]
        Contains = 4,

        [ListItem(5, "大于 ＞")]
        GreaterThan = 5,

        [ListItem(6, "大于等于 ≥")]
        GreaterThanOrEqual = 6,

        [ListItem(7, "小于 ＜")]
        LessThan = 7,

        [ListItem(8, "小于等于 ≤")]
        LessThanOrEqual = 8,

        [ListItem(9, "不等于 ≠")]
        NotEqual = 9
    }
}
