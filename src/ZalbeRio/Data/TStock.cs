/*
 * Records the quantity and price of one product in one warehouse, with audit timestamps and users
 * and virtual links to the product and warehouse.
 */
using System;

namespace ZalbeRio.Data
{
    public class TStock
    {
        public int StockId { get; set; }
        /// <summary>
        /// This is non-nullable, so each stock row names a product.
        /// </summary>
        public int ProductId { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        public int WarehouseId { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
    
        public virtual TProduct TProduct { get; set; }
        public virtual TWarehouse TWarehouse { get; set; }
    }
}
