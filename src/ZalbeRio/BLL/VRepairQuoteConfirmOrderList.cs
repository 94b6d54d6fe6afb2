/*
 * Holds one flat record that combines order, customer, warehouse, product, state and warranty
 * fields as public auto-properties. The class has no methods or logic, so values are only stored
 * and read back. Any link between related fields, such as an id and its matching name, holds only
 * if the code that fills the object keeps it.
 */
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Adds only get/set properties to what it inherits from VBaseEntity. Nothing here validates
    /// input, so negative quantities or mismatched ids are accepted as given.
    /// </summary>
    public class VRepairQuoteConfirmOrderList : VBaseEntity
    {
        public string TestContent { get; set; }

        /// <summary>
        /// Nullable, so null (not set) is distinct from zero. Price, a plain decimal, defaults to 0
        /// instead.
        /// </summary>
        public decimal? TotalMoney { get; set; }

        public int OrderId { get; set; }

        public string OrderCode { get; set; }

        /// <summary>
        /// Non-nullable DateTime, so if nothing assigns it, it reads as DateTime.MinValue rather
        /// than null. The same holds for CreatedDt, UpdatedDt, LastUpdatedDt and ReceiveDt.
        /// </summary>
        public DateTime OrderDt { get; set; }

        public string OrderUser { get; set; }

        public DateTime CreatedDt { get; set; }

        public DateTime UpdatedDt { get; set; }

        public string CreatedUser { get; set; }

        public string UpdatedUser { get; set; }

        public string Remark { get; set; }

        public string SerialNumber { get; set; }

        public int StateId { get; set; }

        /// <summary>
        /// Stored independently of StateId and NextStateName, so nothing keeps the ids and names in
        /// step.
        /// </summary>
        public int NextStateId { get; set; }

        public int CustomerId { get; set; }

        public string CustomerName { get; set; }

        public string CustomerUser { get; set; }

        public string CustomerMobile { get; set; }

        public string CustomerAddress { get; set; }

        public int WarehouseId { get; set; }

        public string WarehouseName { get; set; }

        public string ProductGuid { get; set; }

        public int ProductId { get; set; }

        public string ProductName { get; set; }

        public int StockQuantity { get; set; }

        /// <summary>
        /// Quantity, StockQuantity and TotalQuantity are separate ints with no enforced relation,
        /// so Quantity may exceed StockQuantity.
        /// </summary>
        public int Quantity { get; set; }

        public decimal Price { get; set; }

        public int ShopId { get; set; }

        public int GoodType { get; set; }

        public int SendTimes { get; set; }

        public int ReturnTimes { get; set; }

        public bool IsStock { get; set; }

        /// <summary>
        /// BuyDt, SaleDt, ExpirationDate and PlanCompleteDt are nullable, so they can stay null
        /// when no date applies.
        /// </summary>
        public DateTime? BuyDt { get; set; }

        public DateTime? SaleDt { get; set; }

        public string InvoiceNo { get; set; }

        public string BarCode { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public int? CommodityType { get; set; }

        public string WarehouseCode { get; set; }

        public string ContactUser { get; set; }

        public string Mobile { get; set; }

        public string Tel { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Address { get; set; }

        public bool IsDefault { get; set; }

        public bool Enabled { get; set; }

        public int DisplayOrder { get; set; }

        public int TotalQuantity { get; set; }

        public string QQ { get; set; }

        /// <summary>
        /// Nothing checks that this value is at most HPAlarmMaxQuantity.
        /// </summary>
        public int LPAlarmMinQuantity { get; set; }

        public int HPAlarmMaxQuantity { get; set; }

        public int WarehouseTypeId { get; set; }

        public int? AreaId { get; set; }

        public int ProductStateId { get; set; }

        public string StateName { get; set; }

        public bool IsRemind { get; set; }

        public bool IsCancel { get; set; }

        public int LastStateDetailsId { get; set; }

        public DateTime LastUpdatedDt { get; set; }

        public string NextStateName { get; set; }

        public int? ObjectType { get; set; }

        public int? ObjectId { get; set; }

        public DateTime? PlanCompleteDt { get; set; }

        public string CustomerWebType { get; set; }

        public string CustomerWebId { get; set; }

        public int? ShippingCompanyId { get; set; }

        public string ShippingOrderCode { get; set; }

        public int DetailsIndex { get; set; }

        public string ReceiveUser { get; set; }

        public DateTime ReceiveDt { get; set; }

        public int WarrantyId { get; set; }

        public int ServiceLevel { get; set; }

        public int ReceiveModeId { get; set; }

        public string ProductConfig { get; set; }

        public string ProductAddend { get; set; }

        public string ProductProblems { get; set; }

        public string CustomerDetailsRemark { get; set; }

        /// <summary>
        /// Kept apart from WarrantyId, so a changed id does not update this name.
        /// </summary>
        public string WarrantyName { get; set; }

    }
}
