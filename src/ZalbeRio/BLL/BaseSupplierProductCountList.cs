using System;
using System.Data.Entity;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供货商退换货商品列表
    /// </summary>
    public class VSupplierExchangedOrderList : VBaseEntity
    {
        /// <summary>
        /// 是否退货 
        /// </summary>
        public bool IsReturn { get; set; }

        /// <summary>
        /// 推送给供应商次数 
        /// </summary>
        public int SendTimes { get; set; }

        /// <summary>
        /// 发货仓库ID 
        /// </summary>
        public int WarehouseId { get; set; }

        /// <summary>
        /// 发货仓库名称 
        /// </summary>
        public string WarehouseName { get; set; }

        /// <summary>
        /// 售后单编号 
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// 售后单号 
        /// </summary>
        public string OrderCode { get; set; }

        /// <summary>
        /// 售后单创建日期 
        /// </summary>
        public DateTime OrderDt { get; set; }

        /// <summary>
        /// 供应商ID 
        /// </summary>
        public int SupplierId { get; set; }

        /// <summary>
        /// 供应商公司名称 
        /// </summary>
        public string SupplierName { get; set; }

        /// <summary>
        /// 供应商联系人姓名 
        /// </summary>
        public string SupplierUser { get; set; }

        /// <summary>
        /// 供应商联系人手机 
        /// </summary>
        public string SupplierMobile { get; set; }

        /// <summary>
        /// 供应商联系地址 
        /// </summary>
        public string SupplierAddress { get; set; }

        /// <summary>
        /// 总售后数量 
        /// </summary>
        public int TotalQuantity { get; set; }

        /// <summary>
        /// 店铺ID 
        /// </summary>
        public int ShopId { get; set; }

        /// <summary>
        /// 录单人 
        /// </summary>
        public string OrderUser { get; set; }

        /// <summary>
        /// 备注 
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 入库日期 
        /// </summary>
        public DateTime CreatedDt { get; set; }

        /// <summary>
        /// 修改时间 
        /// </summary>
        public DateTime UpdatedDt { get; set; }

        /// <summary>
        /// 创建人 
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 修改人 
        /// </summary>
        public string UpdatedUser { get; set; }

        /// <summary>
        /// 审核状态 
        /// </summary>
        public bool? CheckState { get; set; }

        /// <summary>
        /// 审核时间 
        /// </summary>
        public DateTime? CheckDt { get; set; }

        /// <summary>
        /// 审核人 
        /// </summary>
        public string CheckUser { get; set; }

        /// <summary>
        /// 作废时间 
        /// </summary>
        public DateTime? DeletedDt { get; set; }

        /// <summary>
        /// 作废人 
        /// </summary>
        public string DeletedUser { get; set; }

    }
}
