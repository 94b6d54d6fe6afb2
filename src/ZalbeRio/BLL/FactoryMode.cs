namespace ZalbeRio.BLL
{
    public enum FactoryMode
    {
        [ZalbeRio.Common.ListItem(0, "常规")]
        General = 0,

        [ZalbeRio.Common.ListItem(0, "厂家")]
        Factory = 1
    }
}
