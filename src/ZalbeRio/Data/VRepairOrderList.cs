using System;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 返修单列表 V表(VRepairOrderList)
    /// </summary>
    public class VRepairOrderList
    {
        /// <summary>
        /// 库存Id
        /// </summary>
        public int StockId { get; set; }
        /// <summary>
        /// 产品ID
        /// </summary>
        public int ProductId { get; set; }
        /// <summary>
        /// 库存数量
        /// </summary>
        public int StockQuantity { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get; set; }
        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// 进货时间
        /// </summary>
        public DateTime? BuyDt { get; set; }
        /// <summary>
        /// 销售时间
        /// </summary>
        public DateTime? SaleDt { get; set; }
        /// <summary>
        /// 条码1
        /// </summary>
        public string BarCode1 { get; set; }
        /// <summary>
        /// 条码2
        /// </summary>
        public string BarCode2 { get; set; }
        /// <summary>
        /// 条码3
        /// </summary>
        public string BarCode3 { get; set; }
        /// <summary>
        /// 发票号
        /// </summary>
        public string InvoiceNo { get; set; }
        /// <summary>
        /// 状态（0、待审 1、已审 2、红冲）
        /// </summary>
        public int State { get; set; }
        /// <summary>
        /// 颜色名称
        /// </summary>
        public string ColorName { get; set; }
        /// <summary>
        /// 颜色ID
        /// </summary>
        public int? ColorId { get; set; }
        /// <summary>
        /// 型号ID
        /// </summary>
        public int? ModelId { get; set; }
        /// <summary>
        /// 型号名称
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public int? BrandId { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 返修单列表 V表(VRepairOrderList)
        /// </summary>
        public VRepairOrderList()
        {

        }
    }
}
