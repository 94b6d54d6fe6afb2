/*
 * Plain data record for one line of a payment order: product, serial number, amount and flags,
 * with a reference to its TPaymentOrder.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public partial class TPaymentOrderDetails
    {
        public int CId { get; set; }
        public string SerialNumber { get; set; }
        public string ProductGuid { get; set; }
        public int OrderId { get; set; }
        public string ProductName { get; set; }
        public int ObjectType { get; set; }
        public int BusinessType { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public decimal TotalMoney { get; set; }
        public string DetailsRemark { get; set; }
        /// <summary>
        /// Nullable, so besides true and false it may hold null.
        /// </summary>
        public Nullable<bool> CheckState { get; set; }
        public bool Deleted { get; set; }
    
        public virtual TPaymentOrder TPaymentOrder { get; set; }
    }
}
