using System;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 供应商 表(WSupplier)
    /// </summary>
    public class WSupplier : WBaseEntity
    {
        /// <summary>
        /// 供应商编号
        /// </summary>
        public string SupplierCode { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 网站
        /// </summary>
        public string WebSite { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public Boolean? Enabled { get; set; }

        /// <summary>
        /// 供应商 表(WSupplier)
        /// </summary>
        public WSupplier()
        { }
    }
}
