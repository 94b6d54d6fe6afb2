using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public enum GoodType
    {
        /// <summary>
        /// 未知
        /// </summary>
        [ListItem(0,"未知")]
        Unknow=0,


        /// <summary>
        /// 良品
        /// </summary>
        [ListItem(1,"良品")]
        Good = 1,

        /// <summary>
        /// 坏品
        /// </summary>
        [ListItem(2, "坏品")]
        Bad = 2

    }
}
