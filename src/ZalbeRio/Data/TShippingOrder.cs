/*
 * Holds one shipping order: sender and receiver contact data, a money total, check fields,
 * deletion fields, and links to a shipping company plus its detail and status collections. The
 * constructor fills both collections before any caller touches them, and each detail points back
 * to its order through OrderId and its own navigation property.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TShippingOrder
    {
        public TShippingOrder()
        {
            // Both collections start as empty sets rather than null, so items can be added to a
            // new order at once; assigning null later undoes this.
            this.TShippingOrderDetails = new HashSet<TShippingOrderDetails>();
            this.TShippingOrderStatus = new HashSet<TShippingOrderStatus>();
        }
    
        public int OrderId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string OrderCode { get; set; }
        public System.DateTime OrderDt { get; set; }
        public string ShipOrderCode { get; set; }
        public int ObjectType { get; set; }
        public int ReceiveCompanyId { get; set; }
        public string ReceiveCompany { get; set; }
        public string ReceiveUser { get; set; }
        public string ReceiveAddress { get; set; }
        public string ReceiveAreaCode { get; set; }
        public string ReceiveTel { get; set; }
        public int SendCompanyId { get; set; }
        public string SendCompany { get; set; }
        public string SendUser { get; set; }
        public string SendTel { get; set; }
        public string SendAreaCode { get; set; }
        public string SendAddress { get; set; }
        public decimal TotalMoney { get; set; }
        public int ShopId { get; set; }
        public int ProductStream { get; set; }
        /// <summary>
        /// Null is a third value here, separate from true and false, and pairs with the nullable
        /// CheckDt below.
        /// </summary>
        public Nullable<bool> CheckState { get; set; }
        public string CheckUser { get; set; }
        public Nullable<System.DateTime> CheckDt { get; set; }
        public bool IsSend { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Deleted, DeletedDt and DeletedUser only record deletion; nothing in this class removes
        /// the order or filters on the flag.
        /// </summary>
        public bool Deleted { get; set; }
        public Nullable<System.DateTime> DeletedDt { get; set; }
        public string DeletedUser { get; set; }
        public int State { get; set; }
        public System.DateTime ShippingUpdateDt { get; set; }
    
        /// <summary>
        /// These members are virtual, so a derived type can override how the related objects are
        /// supplied.
        /// </summary>
        public virtual TShippingCompany TShippingCompany { get; set; }
        public virtual ICollection<TShippingOrderDetails> TShippingOrderDetails { get; set; }
        public virtual ICollection<TShippingOrderStatus> TShippingOrderStatus { get; set; }
    }
}
