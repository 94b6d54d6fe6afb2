/*
 * Holds one payment order: its header values (amount, parties, check and deletion fields) and a
 * collection of detail lines that starts empty when the constructor runs.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    public class TPaymentOrder
    {
        public TPaymentOrder()
        {
            // Because the set starts empty, code can add or enumerate details on a new order
            // without a null check.
            this.TPaymentOrderDetails = new HashSet<TPaymentOrderDetails>();
        }
    
        public int OrderId { get; set; }
        public System.DateTime OrderDt { get; set; }
        public string Summary { get; set; }
        public string OrderCode { get; set; }
        public string ObjectName { get; set; }
        public int ObjectId { get; set; }
        public int BusinessType { get; set; }
        public decimal TotalMoney { get; set; }
        public string PayUser { get; set; }
        public string ReceiveUser { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public int ObjectType { get; set; }
        public string Remark { get; set; }
        public string PaymentMode { get; set; }
        /// <summary>
        /// Being nullable, this keeps a null state apart from true and false.
        /// </summary>
        public Nullable<bool> CheckState { get; set; }
        public string CheckUser { get; set; }
        public Nullable<System.DateTime> CheckDt { get; set; }
        public bool Deleted { get; set; }
        public Nullable<System.DateTime> DeletedDt { get; set; }
        public string DeletedUser { get; set; }
    
        /// <summary>
        /// The public setter can replace the initial HashSet, including with null.
        /// </summary>
        public virtual ICollection<TPaymentOrderDetails> TPaymentOrderDetails { get; set; }
    }
}
