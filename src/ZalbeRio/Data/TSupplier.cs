/*
 * Holds one supplier record: its codes, contact details, audit fields, an enabled flag and a
 * display order, plus navigation links to two category records and to the send and return orders
 * tied to this supplier.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TSupplier
    {
        public TSupplier()
        {
            // Both order collections start as empty sets, so orders can be added right away
            // without a null check, and adding the same instance twice leaves one entry.
            this.TSendSupplierOrder = new HashSet<TSendSupplierOrder>();
            this.TSupplierReturnOrder = new HashSet<TSupplierReturnOrder>();
        }
    
        public int SupplierId { get; set; }
        public string SupplierCode { get; set; }
        public string SupplierName { get; set; }
        public int AreaId { get; set; }
        public int CategoryId { get; set; }
        public string Address { get; set; }
        public string PostNo { get; set; }
        public string ContactUser { get; set; }
        public string QQ { get; set; }
        public string Mobile { get; set; }
        public string Tel { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// TypeId can be null, while AreaId and CategoryId default to 0 when never set.
        /// </summary>
        public Nullable<int> TypeId { get; set; }
        public string TypeName { get; set; }
        public string WebSite { get; set; }
        public string CreatedUser { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public string Remark { get; set; }
        public bool Enabled { get; set; }
        public int DisplayOrder { get; set; }
    
        public virtual TBaseCategoryInfo TBaseCategoryInfo { get; set; }
        public virtual TBaseCategoryInfo TBaseCategoryInfo1 { get; set; }
        public virtual ICollection<TSendSupplierOrder> TSendSupplierOrder { get; set; }
        public virtual ICollection<TSupplierReturnOrder> TSupplierReturnOrder { get; set; }
    }
}
