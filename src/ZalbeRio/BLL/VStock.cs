/*
 * Carries one stock row: product, warehouse, brand, colour and model data, together with its
 * quantity and unit price.
 */
using System;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    public class VStock
    {
        public VStock()
        {
        }
        public string ProductCode { get; set; }
        public string ProductName { get; set; }
        public string WarehouseName { get; set; }
        public string BrandName { get; set; }
        public string ColorName { get; set; }
        public string ModelName { get; set; }
        /// <summary>
        /// This value is computed on every read rather than stored. For a Price of 12.50 and a
        /// Quantity of 4 it returns 50.00, and a negative Quantity gives a negative total.
        /// </summary>
        public decimal TotalMoney { get { return Price * (decimal)Quantity; } }
        public int StockId { get; set; }
        public int ProductId { get; set; }
        public int Quantity { get; set; }
        public decimal Price { get; set; }
        public int WarehouseId { get; set; }
        public DateTime UpdatedDt { get; set; }
    }
}
