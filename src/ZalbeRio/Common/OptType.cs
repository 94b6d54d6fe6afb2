namespace ZalbeRio.Common
{
    /// <summary>
    /// 资料操作记录类型
    /// </summary>
    public enum OptType
    {
        /// <summary>
        /// 新增
        /// </summary>
        [ListItemAttribute(1,"新增")]
        Add=1,


        /// <summary>
        /// 修改
        /// </summary>
        [ListItemAttribute(2,"修改")]
        Modify=2,

        /// <summary>
        /// 删除
        /// </summary>
        [ListItemAttribute(3,"删除")]
        Delete=3
    }
}
