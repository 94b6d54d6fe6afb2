using System;

using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    [Obsolete("过时了,请使用RepairState",true)]
    public enum RepairType
    {
        [ListItem(-1,"取消")]
        Cancel = -1,

        [ListItem(0,"")]
        UnKnow = 0,

        [ListItem(2, "换货")]
        Exchange = 2,

        [ListItem(3, "弃货")]
        GiveUp = 3,

        [ListItem(4, "退货")]
        Return = 4,

        [ListItem(5, "送修")]
        Send = 5,

        [ListItem(6, "自修")]
        Self = 6

    }
}
