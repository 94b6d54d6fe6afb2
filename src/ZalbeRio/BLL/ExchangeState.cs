namespace ZalbeRio.BLL
{
    public enum ExchangeState
    {
        [ZalbeRio.Common.ListItem(0, "未知")]
        Unknow = 0,


        [ZalbeRio.Common.ListItem(0, "厂商返回调换")]
        Supplier = 2,


        [ZalbeRio.Common.ListItem(0, "调换给客户")]
        Customer = 4
    }
}
