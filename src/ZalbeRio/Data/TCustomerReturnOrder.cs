/*
 * Carries one customer return order as settable properties: header data, audit fields for
 * creation, update, check and deletion, and references to its customer, warehouse and detail
 * lines. Each detail row points back to its order through OrderId and its own order reference.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TCustomerReturnOrder
    {
        public int OrderId { get; set; }
        public string OrderCode { get; set; }
        public System.DateTime OrderDt { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerMobile { get; set; }
        public int CustomerId { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerWebType { get; set; }
        public string CustomerWebId { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Set directly; nothing here recomputes it from the detail collection, so callers must
        /// keep it in step.
        /// </summary>
        public int TotalQuantity { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public Nullable<bool> CheckState { get; set; }
        public string CheckUser { get; set; }
        public Nullable<System.DateTime> CheckDt { get; set; }
        public bool Deleted { get; set; }
        public Nullable<System.DateTime> DeletedDt { get; set; }
        public string DeletedUser { get; set; }
        public Nullable<int> ShippingCompanyId { get; set; }
        public string ShippingOrderCode { get; set; }

        public virtual TCustomer TCustomer { get; set; }
        public virtual TWarehouse TWarehouse { get; set; }
        public virtual ICollection<TCustomerReturnOrderDetails> TCustomerReturnOrderDetails { get; set; }

        public TCustomerReturnOrder()
        {
            // An empty set lets callers add details to a new order without a null check; neither
            // class overrides Equals, so the set only drops the same detail object added twice.
            this.TCustomerReturnOrderDetails = new HashSet<TCustomerReturnOrderDetails>();
        }
    }
}
