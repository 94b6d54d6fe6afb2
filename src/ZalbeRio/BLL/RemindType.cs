namespace ZalbeRio.BLL
{
    public enum RemindType
    {
        [ZalbeRio.Common.ListItem(0, "关闭")]
        Close = 0,

        [ZalbeRio.Common.ListItem(1, "默认")]
        Default = 1,


        [ZalbeRio.Common.ListItem(2, "自定")]
        Custom = 2
    }
}
