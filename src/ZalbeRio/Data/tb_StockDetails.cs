/*
 * Holds one stock record as a plain set of public get/set properties, with no logic, validation or
 * links between fields.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public class TStockDetails
    {
        /// <summary>
        /// String properties start as null until assigned.
        /// </summary>
        public string SerialNumber { get; set; }
        public string ProductGuid { get; set; }
        public int ProductId { get; set; }
        public string ProductName { get; set; }
        public int StockQuantity { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// BuyDt, SaleDt and ExpirationDate are nullable, so readers must handle a missing date.
        /// </summary>
        public Nullable<System.DateTime> BuyDt { get; set; }
        public Nullable<System.DateTime> SaleDt { get; set; }
        public string InvoiceNo { get; set; }
        public string BarCode { get; set; }
        public int ShopId { get; set; }
        public int WarehouseId { get; set; }
        /// <summary>
        /// CreatedDt is not nullable and reads as DateTime.MinValue if never set.
        /// </summary>
        public System.DateTime CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public bool Deleted { get; set; }
        public int GoodType { get; set; }
        public Nullable<System.DateTime> ExpirationDate { get; set; }
        /// <summary>
        /// CommodityType may be null, unlike the int GoodType.
        /// </summary>
        public Nullable<int> CommodityType { get; set; }
        public int SendTimes { get; set; }
        public int ReturnTimes { get; set; }
        public bool IsStock { get; set; }
        public string QCUserName { get; set; }
    }
}
