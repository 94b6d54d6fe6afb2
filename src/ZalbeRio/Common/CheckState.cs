using System.Data.SqlTypes;

namespace ZalbeRio.Common
{
    /// 审核状态
    public enum CheckState
    {

        /// <summary>
        /// 全部
        /// </summary>
        [ListItemAttribute(-1,"全部")]
        All = -1,

        /// <summary>
        /// 未审
        /// </summary>
        [ListItemAttribute(0,"未审")]
        No = 0,

        /// <summary>
        /// 已审
        /// </summary>
        [ListItemAttribute(1,"已审")]
        CheckYes = 1,

        /// <summary>
        /// 反审
        /// </summary>
        [ListItemAttribute(2,"反审")]
        CheckNo = 2
    }
}
