namespace ZalbeRio.Common
{
    public enum DataListShowDateMode
    {
        [ZalbeRio.Common.ListItem(1,"今日")]
        Today =1,

        [ZalbeRio.Common.ListItem(2,"本月")]
        ThisMonth = 2,

        [ZalbeRio.Common.ListItem(3,"本周")]
        ThisWeek = 3,

        [ZalbeRio.Common.ListItem(4,"本季")]
        ThisSeason = 4,

        [ZalbeRio.Common.ListItem(5,"本年")]
        ThisYear = 5,

        [ZalbeRio.Common.ListItem(6,"最后一周")]
        LastWeek =6,

        [ZalbeRio.Common.ListItem(7,"最近一月")]
        LastMonth =7
    }
}
