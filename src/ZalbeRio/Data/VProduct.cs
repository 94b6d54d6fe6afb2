/*
 * Adds category and supplier names, optional sale and expiration dates, and an invoice number to
 * the product record.
 */
using System;

namespace ZalbeRio.Data
{
    public class VProduct : TProduct
    {
        public string CategoryName { get; set; }
        public string SupplierName { get; set; }
        /// <summary>
        /// Nullable, so a product can have no sale date.
        /// </summary>
        public DateTime? SaleDt { get; set; }
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// 发票号码（扫描销售单条码时为销售单号）
        /// </summary>
        public string InvoiceNo { get; set; }
    }

}
