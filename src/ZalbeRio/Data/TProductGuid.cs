namespace ZalbeRio.Data
{
    using System;

    /// <summary>
    /// 产品Guid
    /// </summary>
    public class TProductGuid
    {
        /// <summary>
        /// 产品Guid
        /// </summary>
        public int ProductGuid { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime? UpdatedDt { get; set; }

        /// <summary>
        /// 显示用的Guid
        /// </summary>
        public string DisplayGuid { get; set; }
    }
}
