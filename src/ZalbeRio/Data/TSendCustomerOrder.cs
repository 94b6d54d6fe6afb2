/*
 * Holds one order that sends items to a customer, with its out and in warehouses, customer contact
 * data, check, deletion and shipping fields. It also links to its customer and to its detail
 * lines. Each detail line points back through its own OrderId and order reference, so the two
 * classes form a one-to-many pair.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TSendCustomerOrder
    {

        public TSendCustomerOrder()
        {
            // Starts with an empty set so detail lines can be added right away without a null
            // check; a HashSet also ignores a second add of the same instance.
            this.TSendCustomerOrderDetails = new HashSet<TSendCustomerOrderDetails>();
        }

        public int OrderId { get; set; }
        public string OrderCode { get; set; }
        public DateTime OrderDt { get; set; }
        public int OutWarehouseId { get; set; }
        public string OutWarehouseName { get; set; }
        public int InWarehouseId { get; set; }
        public string InWarehouseName { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerMobile { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerWebType { get; set; }
        public string CustomerWebId { get; set; }
        public string OrderUser { get; set; }
        /// <summary>
        /// Set directly; nothing in this class keeps it in step with the number of detail lines.
        /// </summary>
        public int TotalQuantity { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public string Remark { get; set; }
        public Nullable<bool> CheckState { get; set; }
        public string CheckUser { get; set; }
        public Nullable<DateTime> CheckDt { get; set; }
        public bool Deleted { get; set; }
        public Nullable<DateTime> DeletedDt { get; set; }
        public string DeletedUser { get; set; }
        public Nullable<int> ShippingCompanyId { get; set; }
        public string ShippingOrderCode { get; set; }

        public virtual TCustomer TCustomer { get; set; }
        public virtual ICollection<TSendCustomerOrderDetails> TSendCustomerOrderDetails { get; set; }
    }
}
