using ZalbeRio.Common;
namespace ZalbeRio.BLL
{
    public enum OrderReturnType
    {


        [ListItem(0," ")]
        No = 0,

        [ListItem(1,"常规返回")]
        Default = 1,


        [ListItem(2,"换货")]
        Exchanged = 2,


        [ListItem(3,"弃货")]
        GiveUp = 3,


        [ListItem(4,"退货")]
        Return =4
    }
}
