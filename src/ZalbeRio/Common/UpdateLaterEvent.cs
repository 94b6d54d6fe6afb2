using System.Linq.Expressions;

namespace ZalbeRio.Common
{
    /// <summary>
    /// 保存修改之后的事件
    /// </summary>
    public enum UpdateLaterEvent
    {
        /// <summary>
        /// 保存后关闭
        /// </summary>
        [ListItemAttribute(0,"关闭")]
        Close = 0,

        /// <summary>
        /// 保存后，再进行审核,不关闭
        /// </summary>
        [ListItemAttribute(1,"审核")]
        CheckAndStop,

        /// <summary>
        /// 保存后,进行审核,并关闭
        /// </summary>
        [ListItemAttribute(2, "审核+关闭")]
        CheckAndClose,

        /// <summary>
        /// 保存后,进行审核，自动新增新的
        /// </summary>
        [ListItemAttribute(3, "审核+新增")]
        CheckAndNew,

        /// <summary>
        /// 保存后,进行审核,并打印
        /// </summary>
        [ListItemAttribute(4, "审核+打印")]
        CheckAndPrint
    }

}
