namespace ZalbeRio.BLL
{
    public enum LogType
    {

        [ZalbeRio.Common.ListItem(1, "系统")]
        System = 1,

        [ZalbeRio.Common.ListItem(2, "普通")]
        Default = 2,
        [ZalbeRio.Common.ListItem(3, "估价")]
        Valuation = 3
    }
}
