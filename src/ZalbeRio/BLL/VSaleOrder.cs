/*
 * Holds sale order data as two property-only classes derived from VBaseEntity: a header with
 * customer, warehouse, totals and audit fields, and a detail row per product, both carrying an
 * OrderId property. Neither class has logic, so other code fills and reads every value.
 */
using System;
using System.Windows.Forms;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// One product line of an order; the empty constructor leaves every property at its type
    /// default.
    /// </summary>
    public class VSaleOrderDetails : VBaseEntity
    {
        public VSaleOrderDetails()
        {

        }
        public int DetailsId {get; set;}
        public int OrderId {get; set;}
        public int DetailsIndex {get; set;}
        public int ProductId {get; set;}
        public string ProductCode {get; set;}
        public string ProductName {get; set;}
        public string SerialNumber {get; set;}
        public string BarCode {get; set;}
        public string BatchNo {get; set;}
        /// <summary>
        /// A non-nullable date that is never assigned holds DateTime.MinValue, unlike the header's
        /// nullable check and delete dates.
        /// </summary>
        public DateTime ProduceDt {get; set;}
        public DateTime SaleDt {get; set;}
        public DateTime ExpirationDate {get; set;}
        public int Quantity {get; set;}
        public decimal Price {get; set;}
        /// <summary>
        /// Nothing here computes this from Quantity and Price; it keeps whatever is assigned.
        /// </summary>
        public decimal TotalMoney {get; set;}
        public string DetailsRemark {get; set;}
        /// <summary>
        /// Being nullable, this holds three states: null when never set, true or false.
        /// </summary>
        public Boolean? CheckState {get; set;}
    }
    public class VSaleOrderHeader : VBaseEntity
    {
        public VSaleOrderHeader()
        {

        }
        public int OrderId {get; set;}
        public string OrderCode {get; set;}
        public string OrderNO {get; set;}
        public string ShippingOrderCode {get; set;}
        public int CustomerId {get; set;}
        public string CustomerName {get; set;}
        public string CustomerUser {get; set;}
        public string CustomerMobile {get; set;}
        public string CustomerAddress {get; set;}
        public string CustomerWebType {get; set;}        
        public string CustomerWebId {get; set;}
        public int WarehouseId {get; set;}
        public string WarehouseName {get; set;}
        public DateTime OrderDt {get; set;}
        /// <summary>
        /// This class does not sum it from detail rows; it is stored on its own.
        /// </summary>
        public int TotalQuantity {get; set;}
        public decimal TotalMoney {get; set;}        
        public int ShopId {get; set;}
        public string Remark {get; set;}
        public DateTime CreatedDt {get; set;}
        public DateTime UpdatedDt {get; set;}        
        public string CreatedUser {get; set;}
        public string UpdatedUser {get; set;}
        public string OrderUser {get; set;}
        public Boolean? CheckState {get; set;}
        public string CheckUser { get; set; }
        public DateTime? CheckDt { get; set; }        
        /// <summary>
        /// Stays null until assigned, since no code here sets it.
        /// </summary>
        public DateTime? DeletedDt { get; set; }
        public string DeletedUser { get; set; }        
    }
}
