/*
 * Holds one customer repair order as plain data: customer contact and address, product and
 * purchase details, location values and audit fields, plus two child collections for check orders
 * and image mappings. The only logic is the constructor, which gives both collections an empty
 * set.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    public class TCustomerRepairOrder
    {
        public System.Guid OrderGuid { get; set; }
        public System.DateTime OrderDt { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerWebId { get; set; }
        public string ProductName { get; set; }
        public string Brand { get; set; }
        public string BarCode { get; set; }
        public string Model { get; set; }
        public string ProductProblems { get; set; }
        /// <summary>
        /// BuyDt is kept as a string, not a DateTime, so nothing here checks or parses its format.
        /// </summary>
        public string BuyDt { get; set; }
        public int WarrantyId { get; set; }
        public int Quantity { get; set; }
        public string BuyCompany { get; set; }
        public string BuyAddress { get; set; }
        public string Remark { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        /// <summary>
        /// UserId, SynDt and the three location values are nullable; the other value-type fields
        /// cannot be null and start at defaults such as 0, false or DateTime.MinValue.
        /// </summary>
        public Nullable<System.Guid> UserId { get; set; }
        public int SoftwareCustomerId { get; set; }
        public Nullable<System.DateTime> SynDt { get; set; }
        public bool IsSyn { get; set; }
        public string MachineID { get; set; }
        public int AttachCount { get; set; }
        public int ServiceType { get; set; }
        public string ServiceTime { get; set; }
        public int CustomerType { get; set; }
        public Nullable<decimal> LocationX { get; set; }
        public Nullable<decimal> LocationY { get; set; }
        public Nullable<decimal> Accuracy { get; set; }
        public int ObjectType { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string Street { get; set; }
        public string StreetNumber { get; set; }
        public string UserAgent { get; set; }
        public int OrderReapirType { get; set; }

        public virtual ICollection<TCustomerRepairCheckOrder> TCustomerRepairCheckOrder { get; set; }
        public virtual ICollection<TCustomerRepairOrderImageMapping> TCustomerRepairOrderImageMapping { get; set; }

        public TCustomerRepairOrder()
        {
            // Empty HashSets let callers add to or enumerate a new order without a null check, and
            // adding the same object twice keeps one copy.
            this.TCustomerRepairCheckOrder = new HashSet<TCustomerRepairCheckOrder>();
            this.TCustomerRepairOrderImageMapping = new HashSet<TCustomerRepairOrderImageMapping>();
        }
    }
}
