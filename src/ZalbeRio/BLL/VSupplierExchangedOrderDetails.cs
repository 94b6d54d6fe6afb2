using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 供应商返修单明细
    /// </summary>
    public class VSupplierExchangedOrderDetails : VBaseEntity
    {
        /// <summary>
        /// 是否已拒绝
        /// </summary>
        public bool IsReturn { get; set; }

        /// <summary>
        /// 已发送次数
        /// </summary>
        public int SendTimes { get; set; }

        /// <summary>
        /// 明细Id
        /// </summary>
        public int DetailsId { get; set; }
        /// <summary>
        /// 明细序号
        /// </summary>
        public int DetailsIndex { get; set; }
        /// <summary>
        /// 串码
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 返修单号（外键）
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        /// 对账状态
        /// </summary>
        public bool? CheckState { get; set; }

        /// <summary>
        /// 供应商审核人
        /// </summary>
        public string CheckUser { get; set; }
        
        /// <summary>
        /// 对账时间
        /// </summary>
        public DateTime? CheckDt { get; set; }

        /// <summary>
        /// 明细备注
        /// </summary>
        public String DetailsRemark { get; set; }

        /// <summary>
        /// 哪个供应商仓库发出的
        /// </summary>
        public string WarehouseName { get; set; }

        /// <summary>
        /// 下单门店名称
        /// </summary>
        public string ShopName { get; set; }

        /// <summary>
        /// 提醒时间
        /// </summary>
        public DateTime? RemindDt { get; set; }


        #region 仓库库存信息

        /// <summary>
        /// 库存明细Id
        /// </summary>
        public int StockDetailsId { get; set; }
        /// <summary>
        /// 产品货号
        /// </summary>
        public string ProductGuid { get; set; }
        /// <summary>
        /// 商品Id
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public int StockQuantity { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }

        /// <summary>
        /// 进货价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 进货日期
        /// </summary>
        public DateTime? BuyDt { get; set; }
        /// <summary>
        /// 零售日期
        /// </summary>
        public DateTime? SaleDt { get; set; }
        /// <summary>
        /// 入库单号
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        /// 条形码
        /// </summary>
        public string BarCode { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public int ShopId { get; set; }
        /// <summary>
        /// 仓库ID
        /// </summary>
        public int WarehouseId { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreatedDt { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedUser { get; set; }

        /// <summary>
        /// 商品类别
        /// </summary>
        public int GoodType { get; set; }
        #endregion
    }
}
