using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum IndustryType
    {

        [ZalbeRio.Common.ListItem(0, "通用版")]
        General = 0,

        [ZalbeRio.Common.ListItem(1, "电脑版")]
        Computer = 1,

        [ZalbeRio.Common.ListItem(1, "手机版")]
        Mobile = 2,

        [ZalbeRio.Common.ListItem(1, "家电版")]
        Appliances = 3

    }
}
