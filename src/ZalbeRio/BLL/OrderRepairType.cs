using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 服务单明细--返修类型 硬件/功能
    /// </summary>
    public enum OrderRepairType
    {
         [ListItem(0,"未知")]
        Unknow = 0,

         /// <summary>
         /// 返修
         /// </summary>
        [ListItem(1,"返修")]
         Return =1,

        /// <summary>
        /// 派修
        /// </summary>
        [ListItem(2,"派修")]
        Send =2,

        /// <summary>
        /// 取消
        /// </summary>
        [ListItem(-1,"取消")]
        Cancel =-1
    }
}
