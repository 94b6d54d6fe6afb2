/*
 * Holds one order header with its warehouse, shop, optional supplier, audit users and times,
 * totals, check state and delete state. It also holds the detail lines that point back to it
 * through their OrderId.
 */
using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class TCRKOrder
    {
        public int OrderId { get; set; }
        public int WarehouseId { get; set; }
        public string WarehouseName { get; set; }
        public string OrderCode { get; set; }
        public DateTime OrderDt { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public string OrderGuid { get; set; }
        public string Remark { get; set; }
        public int TotalQuantity { get; set; }
        public decimal TotalMoney { get; set; }
        public string OrderUser { get; set; }
        public int ShopId { get; set; }
        public int CRKType { get; set; }
        public int CRK { get; set; }
        /// <summary>
        /// Nullable, so besides checked true or false an order can have no check result at all.
        /// </summary>
        public bool? CheckState { get; set; }
        public string CheckUser { get; set; }
        public DateTime? CheckDt { get; set; }
        /// <summary>
        /// Deleted is a non-nullable flag, while its time and user are nullable, so they can stay
        /// empty whenever the flag is false.
        /// </summary>
        public bool Deleted { get; set; }
        public DateTime? DeletedDt { get; set; }
        public string DeletedUser { get; set; }
        public int? SupplierId { get; set; }
        public string SupplierName { get; set; }

        public virtual TWarehouse TWarehouse { get; set; }
        public virtual ICollection<TCRKOrderDetails> TCRKOrderDetails { get; set; }

        public TCRKOrder()
        {
            // Starts the details as an empty HashSet so lines can be added at once without a null
            // check; the same detail object added twice is kept only once.
            this.TCRKOrderDetails = new HashSet<TCRKOrderDetails>();
        }
    }
}
