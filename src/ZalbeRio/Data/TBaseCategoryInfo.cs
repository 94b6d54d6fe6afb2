/*
 * Holds one category row: its id, module, name, level, parent link, display order and flags, plus
 * collections of the customers, products, shops, suppliers, users and warehouses tied to it.
 */
namespace ZalbeRio.Data
{
    using System.Collections.Generic;

    public class TBaseCategoryInfo
    {
        public TBaseCategoryInfo()
        {
            // Each collection starts as an empty HashSet, so callers can add items at once without
            // a null check; the public setters can still replace them.
            this.TCustomer = new HashSet<TCustomer>();
            this.TCustomer1 = new HashSet<TCustomer>();
            this.TProduct = new HashSet<TProduct>();
            this.TShop = new HashSet<TShop>();
            this.TSupplier = new HashSet<TSupplier>();
            this.TSupplier1 = new HashSet<TSupplier>();
            this.TUser = new HashSet<TUser>();
            this.TWarehouse = new HashSet<TWarehouse>();
        }

        public int CategoryId { get; set; }

        public string ModuleId { get; set; }

        public string CategoryName { get; set; }

        public int Level { get; set; }

        /// <summary>
        /// ParentName is a plain copy kept beside ParentId, and nothing here keeps the two in step.
        /// </summary>
        public string ParentName { get; set; }

        public int ParentId { get; set; }

        public int DisplayOrder { get; set; }

        public bool Enabled { get; set; }

        public bool IsDefault { get; set; }

        public virtual ICollection<TCustomer> TCustomer { get; set; }

        public virtual ICollection<TCustomer> TCustomer1 { get; set; }

        public virtual ICollection<TProduct> TProduct { get; set; }

        public virtual ICollection<TShop> TShop { get; set; }

        public virtual ICollection<TSupplier> TSupplier { get; set; }

        public virtual ICollection<TSupplier> TSupplier1 { get; set; }

        public virtual ICollection<TUser> TUser { get; set; }

        public virtual ICollection<TWarehouse> TWarehouse { get; set; }
    }
}
