namespace ZalbeRio.BLL
{
    /// <summary>
    /// 信息表视图
    /// </summary>
    public class VBaseInfo
    {
        /// <summary>
        /// 信息ID
        /// </summary>
        public int InfoId { get; set; }

        /// <summary>
        /// 模块ID
        /// </summary>
        public string ModuleId { get; set; }

        /// <summary>
        /// 信息名称
        /// </summary>
        public string InfoName { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public int DisplayOrder { get; set; }

        /// <summary>
        /// 是否有效
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 代码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 是否可以修改
        /// </summary>
        public bool IsEdit { get; set; }

        /// <summary>
        /// 是否系统默认
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
