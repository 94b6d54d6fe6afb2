/*
 * Holds a flat set of values as public auto-implemented properties, with no logic, validation or
 * computed members of its own. Nothing keeps properties consistent with each other, so that is up
 * to the code that fills and reads an instance. Unset members keep type defaults: zero, false,
 * Guid.Empty, DateTime.MinValue, and null for strings.
 */
using System;

namespace ZalbeRio.BLL
{
    public class VBXOrderList
    {
        public int OrderReapirType { get; set; }
        public Guid OrderGuid { get; set; }
        /// <summary>
        /// OrderDt, CreatedDt and UpdatedDt are non-nullable, so an unset date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime OrderDt { get; set; }

        public string CustomerName { get; set; }
        public string CustomerUser { get; set; }
        public string CustomerMobile { get; set; }
        public string ProductName { get; set; }
        public string ProductProblems { get; set; }
        /// <summary>
        /// BuyDt is a plain string; no parsing or format check happens here.
        /// </summary>
        public string BuyDt { get; set; }
        public int WarrantyId { get; set; }
        public int Quantity { get; set; }
        public DateTime CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public int SoftwareCustomerId { get; set; }
        public bool IsSyn { get; set; }
        public string MachineID { get; set; }
        public int ServiceType { get; set; }
        public string ServiceTime { get; set; }
        public int AttachCount { get; set; }
        public int CustomerType { get; set; }
        public int ObjectType { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerWebId { get; set; }
        public string Brand { get; set; }
        public string BarCode { get; set; }
        public string Model { get; set; }
        public string BuyCompany { get; set; }
        public string BuyAddress { get; set; }

        public string Remark { get; set; }
        /// <summary>
        /// From here on several members are nullable, so null can mean no value, unlike the
        /// non-nullable members above.
        /// </summary>
        public Guid? UserId { get; set; }
        public DateTime? SynDt { get; set; }
        /// <summary>
        /// LocationX, LocationY and Accuracy can each be null on its own; nothing requires both
        /// coordinates to be set together.
        /// </summary>
        public decimal? LocationX { get; set; }
        public decimal? LocationY { get; set; }

        public decimal? Accuracy { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string Street { get; set; }
        public string StreetNumber { get; set; }

        public string UserAgent { get; set; }

        public int OrderId { get; set; }
        /// <summary>
        /// OrderGuid2 is a string kept apart from the Guid OrderGuid, with no conversion between
        /// them.
        /// </summary>
        public string OrderGuid2 { get; set; }
        public string OrderCode { get; set; }
        public string OrderUser { get; set; }
        public string SerialNumber { get; set; }

        public int StateId { get; set; }

        /// <summary>
        /// NextStateId and StateId are independent; no transition rule is checked.
        /// </summary>
        public int NextStateId { get; set; }

        public string ProductGuid { get; set; }
        public int ProductId { get; set; }
        public int StockQuantity { get; set; }
        public decimal Price { get; set; }

        public int ShopId { get; set; }
        public int WarehouseId { get; set; }

        public bool Deleted { get; set; }
        public int GoodType { get; set; }

        public int SendTimes { get; set; }
        public int ReturnTimes { get; set; }
        /// <summary>
        /// The expanded accessor form behaves like the one-line auto-properties.
        /// </summary>
        public bool IsStock
        {
            get;
            set;
        }

        public DateTime? SaleDt { get; set; }

        public string InvoiceNo { get; set; }
        public DateTime? ExpirationDate { get; set; }

        public int? CommodityType { get; set; }
    }
}
