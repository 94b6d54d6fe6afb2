/*
 * Holds one repair quote order as a flat set of properties, joining order header fields with
 * customer, warehouse, audit, check, deletion and product-line details, on top of whatever
 * VBaseEntity supplies; it has no behavior of its own.
 */
using System;

namespace ZalbeRio.BLL
{
    public class VRepairQuoteOrderHeader : VBaseEntity
    {
        public bool IsConfirm { get; set; }
        public int OrderId { get; set; }
        public string OrderCode { get; set; }
        /// <summary>
        /// OrderDt, CreatedDt and UpdatedDt are non-nullable, so if they are never set they read as
        /// DateTime.MinValue rather than having no value.
        /// </summary>
        public DateTime OrderDt { get; set; }
        public string OrderUser { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerAddress { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Nullable, so it can hold null as well as true or false.
        /// </summary>
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CheckDt { get; set; }
        public DateTime? DeletedDt { get; set; }
        public string DeletedUser { get; set; }
        /// <summary>
        /// Nullable, so a missing total stays null instead of reading as zero.
        /// </summary>
        public decimal? TotalMoney { get; set; }
        public string SerialNumber { get; set; }
        public string TestContent { get; set; }
        public string ResolventContent { get; set; }
        public int StateId { get; set; }
        public int NextStateId { get; set; }
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string ProductProblems { get; set; }
        public string DetailRemark { get; set; }
        public int CommodityType { get; set; }
        public DateTime? PlanCompleteDt { get; set; }
    }
}
