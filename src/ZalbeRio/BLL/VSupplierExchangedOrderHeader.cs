using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供应商返修单头
    /// </summary>
    public class VSupplierExchangedOrderHeader : VBaseEntity
    {
        /// <summary>
        /// 原仓库ID
        /// </summary>
        public int WarehouseId { get; set; }
        /// <summary>
        /// 原仓库名称
        /// </summary>
        public string WarehouseName { get; set; }
        /// <summary>
        /// 返修单ID
        /// </summary>
        public int OrderId { get; set; }
        /// <summary>
        /// 返修单号
        /// </summary>
        public string OrderCode { get; set; }
        /// <summary>
        /// 返修日期
        /// </summary>
        public DateTime OrderDt { get; set; }
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int SupplierId { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        public int TotalQuantity { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 返修人
        /// </summary>
        public string OrderUser { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreatedDt { get; set; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime UpdatedDt { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedUser { get; set; }
        /// <summary>
        /// 最后更新人
        /// </summary>
        public string UpdatedUser { get; set; }
        /// <summary>
        /// 是否已对账
        /// </summary>
        public bool? CheckState { get; set; }
        /// <summary>
        /// 对账时间
        /// </summary>
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// 对账员
        /// </summary>
        public string CheckUser { get; set; }
    }
}
