namespace ZalbeRio.BLL
{
    public enum AccountType
    {
        [ZalbeRio.Common.ListItem(1,"虚拟帐户")]
        VirtualAccount = 1,
        [ZalbeRio.Common.ListItem(2,"银行转帐")]
        Brank = 2,
        [ZalbeRio.Common.ListItem(3,"邮局汇款")]
        PostOffice = 3
    }

}
