/*
 * Holds the header data of a customer return order: order identity, customer, warehouse, shop,
 * audit, check, deletion and shipping fields. Only CustomerWebNo has logic; it is computed from
 * the two customer web fields with "-" passed to StrExt.MergeString.
 */
using System;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{    
    public class VCustomerReturnOrderHeader : VBaseEntity
    {
        /// <summary>
        /// Read-only and computed on every read, never stored, so it always reflects the current
        /// CustomerWebType and CustomerWebId values.
        /// </summary>
        public string CustomerWebNo
        {
            get
            {
                return StrExt.MergeString(CustomerWebType, CustomerWebId, "-");
            }
        }

        public int OrderId { get; set; }
        public string OrderCode { get; set; }
        public DateTime OrderDt { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerMobile { get; set; }
        public int CustomerId { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerWebType { get; set; }
        public string CustomerWebId { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public int ShopId { get; set; }
        public string ShopName { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public int TotalQuantity { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        /// <summary>
        /// Nullable, so the value has three states: null, true and false.
        /// </summary>
        public bool? CheckState { get; set; }
        public DateTime? CheckDt { get; set; }
        public string CheckUser { get; set; }
        public DateTime? DeletedDt { get; set; }
        public string DeletedUser { get; set; }
        /// <summary>
        /// Nullable, so an order can have no shipping company id.
        /// </summary>
        public int? ShippingCompanyId { get; set; }
        public string ShippingCompanyName { get; set; }
        public string ShippingOrderCode { get; set; }
    }
}
