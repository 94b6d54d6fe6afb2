namespace ZalbeRio.BLL
{
    public enum Subject
    {
        [ZalbeRio.Common.ListItem(1, "应收")]
        应收 = 1,

        [ZalbeRio.Common.ListItem(2, "应付")]
        应付 = 2,

        [ZalbeRio.Common.ListItem(11, "已收")]
        已收 = 11,

        [ZalbeRio.Common.ListItem(12, "已付")]
        已付 = 12
    }
}
