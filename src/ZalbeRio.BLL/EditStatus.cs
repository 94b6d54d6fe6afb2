namespace ZalbeRio.BLL
{
    /// <summary>
    /// 窗体的编辑状态
    /// </summary>
    public enum EditStatus
    {
        /// <summary>
        /// 浏览（只读）
        /// </summary>
        View = 0,
        /// <summary>
        /// 新增
        /// </summary>
        New = 1,
        /// <summary>
        /// 修改
        /// </summary>
        Modify = 2,
        /// <summary>
        /// 编辑
        /// </summary>
        Edit = 3,
        /// <summary>
        /// 添加
        /// </summary>
        Add = 4,
        /// <summary>
        /// 新增录入
        /// </summary>
        AddNew = 5,
        /// <summary>
        /// 申请新增
        /// </summary>
        ApplyAdd = 6,
        /// <summary>
        /// 新增时可编辑
        /// </summary>
        EdittingOnAdd = 7,
        /// <summary>
        /// 浏览
        /// </summary>
        Browse = 8,
        /// <summary>
        /// 只读
        /// </summary>
        ReadOnly = 9,
        /// <summary>
        /// 无
        /// </summary>
        None = 10
    }
}
