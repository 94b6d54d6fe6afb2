/*
 * Holds one supplier return order as plain properties: the order code and date, the outgoing and
 * incoming warehouses, a copy of the supplier's contact details, a total quantity, audit fields, a
 * check status, deletion marks and shipping data. Its detail lines sit in the
 * TSupplierReturnOrderDetails collection, each linked back through its OrderId and
 * TSupplierReturnOrder reference, while TSupplier points to the supplier record.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    public class TSupplierReturnOrder
    {
        public TSupplierReturnOrder()
        {
            // Starts the detail collection empty so a new order can take lines without a null
            // check, though the public setter can still replace it with null.
            this.TSupplierReturnOrderDetails = new HashSet<TSupplierReturnOrderDetails>();
        }
    
        public int OrderId { get; set; }
        public string OrderCode { get; set; }
        public System.DateTime OrderDt { get; set; }
        public int OutWarehouseId { get; set; }
        public string OutWarehouseName { get; set; }
        public int InWarehouseId { get; set; }
        public string InWarehouseName { get; set; }
        public int SupplierId { get; set; }
        public string SupplierName { get; set; }
        public string SupplierUser { get; set; }
        public string SupplierMobile { get; set; }
        public string SupplierAddress { get; set; }
        public int TotalQuantity { get; set; }
        public string OrderUser { get; set; }
        public string Remark { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        /// <summary>
        /// Nullable, so besides true and false it can also hold no value.
        /// </summary>
        public Nullable<bool> CheckState { get; set; }
        public string CheckUser { get; set; }
        public Nullable<System.DateTime> CheckDt { get; set; }
        public bool Deleted { get; set; }
        public Nullable<System.DateTime> DeletedDt { get; set; }
        public string DeletedUser { get; set; }
        public Nullable<int> ShippingCompanyId { get; set; }
        public string ShippingOrderCode { get; set; }
    
        public virtual TSupplier TSupplier { get; set; }
        public virtual ICollection<TSupplierReturnOrderDetails> TSupplierReturnOrderDetails { get; set; }
    }
}
